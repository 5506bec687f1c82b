// NGUI stand-in: UIButton, the members the game calls. On the OnClick message it runs its onClick
// delegates with current set to this button.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick()
    {
        if (!enabled)
            return;
        UIButton before = current;
        current = this;
        try
        {
            EventDelegate.Execute(onClick);
        }
        finally
        {
            current = before;
        }
    }
}
