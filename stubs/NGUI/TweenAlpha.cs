// NGUI stand-in: TweenAlpha, tweens the alpha of the widget (or else the panel) on its GameObject.
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    UIWidget widget;
    UIPanel panel;

    void Find()
    {
        if (widget == null)
            widget = GetComponent<UIWidget>();
        if (widget == null && panel == null)
            panel = GetComponent<UIPanel>();
    }

    public float value
    {
        get
        {
            Find();
            return widget != null ? widget.alpha : panel != null ? panel.alpha : 1f;
        }
        set
        {
            Find();
            if (widget != null)
                widget.alpha = value;
            else if (panel != null)
                panel.alpha = value;
        }
    }

    protected override void Apply(float f)
    {
        value = Mathf.Lerp(from, to, f);
    }
}
