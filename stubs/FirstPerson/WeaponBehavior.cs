// Stand-in for the first-person controller asset's WeaponBehavior: the per-weapon state fields src reads and writes; the game does the shooting itself.
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
    public GameObject weaponMesh;
    public int ammo;
    public int bulletsLeft;
    public int bulletsPerClip;
    public int bulletsToReload;
    public float reloadLastStartTime;
    public float reloadLastTime;
    public bool lastReload;
    public int projectileCount = 1;
    public bool semiAuto;
    public float meleeSwingDelay;
    public bool unarmed;
    public bool canZoom;
    public float zoomFOV = 60f;
    public bool showAimingCrosshair;
    public bool haveWeapon;
    public bool dropWillDupe;
    public bool addsToTotalWeaps;

    // Called after clips are bought; the clip count lives in the game's own weapon data, which this assembly cannot see, so nothing is done here.
    public void SetAmmo()
    {
    }
}
