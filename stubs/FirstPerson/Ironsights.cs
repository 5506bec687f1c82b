// Stand-in for the first-person controller asset's Ironsights: the reload flag and the zoom mode src reads, and the zoom: while FPSPlayer's zoomed is set the main camera's field of view moves to the held weapon's zoomFOV (the weapon holder is CameraKick's), and back to its own after.
using UnityEngine;

public class Ironsights : MonoBehaviour
{
    public enum zoomType
    {
        hold,
        toggle,
        both
    }

    public zoomType zoomMode;
    public bool reloading;
    float normalFOV;
    Component player;
    System.Reflection.FieldInfo zoomed;
    PlayerWeapons weapons;

    // FPSPlayer is the game's, out of this assembly's sight: its zoomed is read by name.
    void Start()
    {
        normalFOV = Camera.main.fieldOfView;
        player = GetComponent("FPSPlayer");
        zoomed = player.GetType().GetField("zoomed");
        weapons = Camera.main.GetComponent<CameraKick>().weaponObj.GetComponent<PlayerWeapons>();
    }

    void Update()
    {
        float fov = (bool)zoomed.GetValue(player) ? weapons.weaponOrder[weapons.currentWeapon].GetComponent<WeaponBehavior>().zoomFOV : normalFOV;
        Camera.main.fieldOfView = Mathf.MoveTowards(Camera.main.fieldOfView, fov, Time.deltaTime * 200);
    }
}
