// Engine stand-in: Unity's Time. Each frame is a fixed 1/30 s, so runs repeat exactly.
namespace UnityEngine
{
    public static class Time
    {
        static float scale = 1f;
        static double now, real;

        /// <summary>
        /// These are writable fields here, while Unity's time, deltaTime, smoothDeltaTime,
        /// realtimeSinceStartup and frameCount are read-only.
        /// </summary>
        public static float time;
        public static float deltaTime = EngineHost.FrameTime;
        public static float smoothDeltaTime = EngineHost.FrameTime;
        public static float fixedDeltaTime = EngineHost.FrameTime;
        public static float realtimeSinceStartup;
        public static int frameCount;

        public static float timeScale
        {
            get { return scale; }
            set
            {
                scale = value;
                deltaTime = smoothDeltaTime = EngineHost.FrameTime * value;
            }
        }

        internal static void Advance(float step)
        {
            now += (double)step * scale;
            real += step;
            time = (float)now;
            realtimeSinceStartup = (float)real;
            frameCount++;
        }
    }
}
