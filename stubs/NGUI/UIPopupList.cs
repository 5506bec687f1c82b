// NGUI stand-in: UIPopupList, the members the game calls. Setting a new value runs onChange with
// current set to this list. Nothing pops up.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
    public static UIPopupList current;

    public List<string> items = new List<string>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    string mValue;

    public string value
    {
        get { return mValue; }
        set
        {
            if (mValue == value)
                return;
            mValue = value;
            UIPopupList before = current;
            current = this;
            try
            {
                EventDelegate.Execute(onChange);
            }
            finally
            {
                current = before;
            }
        }
    }
}
