// NGUI stand-in: TweenScale, tweens the local scale from `from` to `to`.
using UnityEngine;

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public Vector3 value
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    protected override void Apply(float f)
    {
        value = from * (1f - f) + to * f;
    }
}
