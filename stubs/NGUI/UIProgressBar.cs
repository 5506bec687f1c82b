// NGUI stand-in: UIProgressBar, the members the game calls. value stays within 0..1; a change runs
// onChange with current set to this bar.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
    public static UIProgressBar current;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (v == mValue)
                return;
            mValue = v;
            UIProgressBar before = current;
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
