// NGUI stand-in: RealTime, time that Time.timeScale does not slow: the engine's fixed frame step.
using UnityEngine;

public static class RealTime
{
    public static float deltaTime
    {
        get { return EngineHost.FrameTime; }
    }
}
