// NGUI stand-in: UIGrid, the members the game calls. Reposition lines the active children up in one row,
// in child order, a cell (200 units) apart.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    const float cell = 200f;

    public bool repositionNow;

    void Update()
    {
        if (repositionNow)
            Reposition();
    }

    public void Reposition()
    {
        repositionNow = false;
        int i = 0;
        for (int c = 0; c < transform.childCount; c++)
        {
            Transform t = transform.GetChild(c);
            if (!t.gameObject.activeSelf)
                continue;
            t.localPosition = new Vector3(i * cell, 0f, t.localPosition.z);
            i++;
        }
    }
}
