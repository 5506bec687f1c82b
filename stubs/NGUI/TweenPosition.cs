// NGUI stand-in: TweenPosition, tweens the local position from `from` to `to`.
using UnityEngine;

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Vector3 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    protected override void Apply(float f)
    {
        value = from * (1f - f) + to * f;
    }
}
