// Stand-in for the first-person controller asset's PlayerWeapons: the weapon slots (weaponOrder), the slot held at the start (firstWeapon, which the scene gives and which is asked at Start) and a plain weapon switch.
using System.Collections;
using UnityEngine;

public class PlayerWeapons : MonoBehaviour
{
    public GameObject[] weaponOrder;
    public int currentWeapon;
    public int totalWeapons;
    public int maxWeapons;
    public bool switching;
    public System.Func<int> firstWeapon;

    void Start()
    {
        StartCoroutine(SelectWeapon(firstWeapon()));
    }

    // Makes slot `index` the current weapon: its object is shown and the other slots' objects are hidden.
    public IEnumerator SelectWeapon(int index)
    {
        switching = true;
        if (weaponOrder != null)
        {
            for (int i = 0; i < weaponOrder.Length; i++)
            {
                if (weaponOrder[i] != null)
                    weaponOrder[i].SetActive(i == index);
            }
        }
        currentWeapon = index;
        switching = false;
        yield break;
    }
}
