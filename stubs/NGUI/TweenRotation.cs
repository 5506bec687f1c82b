// NGUI stand-in: TweenRotation, tweens the local rotation between the Euler angles `from` and `to`.
using UnityEngine;

public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public Quaternion value
    {
        get { return transform.localRotation; }
        set { transform.localRotation = value; }
    }

    protected override void Apply(float f)
    {
        value = Quaternion.Euler(from * (1f - f) + to * f);
    }
}
