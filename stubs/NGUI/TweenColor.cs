// NGUI stand-in: TweenColor, tweens the colour of the widget on its GameObject.
using UnityEngine;

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    UIWidget widget;

    public Color value
    {
        get
        {
            if (widget == null)
                widget = GetComponent<UIWidget>();
            // Only UIWidget here; NGUI also tints lights, materials, sprite renderers.
            return widget != null ? widget.color : Color.white;
        }
        set
        {
            if (widget == null)
                widget = GetComponent<UIWidget>();
            if (widget != null)
                widget.color = value;
        }
    }

    protected override void Apply(float f)
    {
        value = Color.Lerp(from, to, f);
    }
}
