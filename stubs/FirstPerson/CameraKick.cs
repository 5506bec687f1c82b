// Stand-in for the first-person controller asset's CameraKick (on the main camera): src reads its references to the weapon holder and the player; FPSPlayer kicks this camera's local rotation when the player is hurt, and the camera eases back to its rest rotation under the look.
using UnityEngine;

public class CameraKick : MonoBehaviour
{
    public GameObject weaponObj;
    public GameObject playerObj;
    Quaternion rest;

    void Start()
    {
        rest = transform.localRotation;
    }

    void Update()
    {
        transform.localRotation = Quaternion.Slerp(transform.localRotation, rest, Time.deltaTime * 10);
    }
}
