// Stand-in for the first-person controller asset's CameraKick (on the main camera): src only reads its references to the weapon holder and the player.
using UnityEngine;

public class CameraKick : MonoBehaviour
{
    public GameObject weaponObj;
    public GameObject playerObj;
}
