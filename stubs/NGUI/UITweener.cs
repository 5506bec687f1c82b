// NGUI stand-in: UITweener, the base of the tweens, with the members the game calls. While enabled, after
// its delay, a tween moves its factor by RealTime.deltaTime / duration each Update and applies the value.
// Once: at the end it stops (enabled = false). Loop starts over.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Style
    {
        Once,
        Loop,
    }

    public Style style = Style.Once;
    public float duration = 1f;
    public float delay;

    float factor;
    float direction = 1f;
    float waited;

    void Update()
    {
        float dt = RealTime.deltaTime;
        if (waited < delay)
        {
            waited += dt;
            if (waited < delay)
                return;
            dt = waited - delay;
        }
        factor += duration > 0f ? direction * dt / duration : direction;
        bool done = false;
        if (style == Style.Once)
        {
            if (direction > 0f ? factor >= 1f : factor <= 0f)
            {
                factor = Mathf.Clamp01(factor);
                done = true;
            }
        }
        else if (factor > 1f || factor < 0f)
            factor -= (float)Math.Floor(factor);
        Apply(factor);
        if (done)
            enabled = false;
    }

    public void Play(bool forward)
    {
        direction = forward ? 1f : -1f;
        enabled = true;
    }

    [Obsolete("Use PlayForward() instead")]
    public void Play()
    {
        Play(true);
    }

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    public void ResetToBeginning()
    {
        factor = direction > 0f ? 0f : 1f;
        waited = 0f;
        Apply(factor);
    }

    protected abstract void Apply(float f);
}
