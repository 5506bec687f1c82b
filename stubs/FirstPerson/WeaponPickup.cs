// Stand-in for the first-person controller asset's weapon pickup: the fields FPSPlayer reads to choose the pickup reticle.
using UnityEngine;

public class WeaponPickup : MonoBehaviour
{
    public int weaponNumber;
    public Texture2D weaponPickupReticle;
    public bool removeOnUse;
}
