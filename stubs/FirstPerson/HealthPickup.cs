// Stand-in for the first-person controller asset's health pickup: the reticle field FPSPlayer reads.
using UnityEngine;

public class HealthPickup : MonoBehaviour
{
    public Texture2D healthPickupReticle;
}
