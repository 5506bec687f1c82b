// NGUI stand-in: UISlider, the members the game calls; sliderValue is the old name of value.
using System;

public class UISlider : UIProgressBar
{
    [Obsolete("Use 'value' instead")]
    public float sliderValue
    {
        get { return value; }
        set { this.value = value; }
    }
}
