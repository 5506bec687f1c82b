// Stand-in for the first-person controller asset's ammo pickup: the reticle field FPSPlayer reads.
using UnityEngine;

public class AmmoPickup : MonoBehaviour
{
    public Texture2D ammoPickupReticle;
}
