// Engine stand-in: Unity's ParticleSystem; a burst lasts its duration. It starts playing on its first
// active frame, as a system that plays on awake does.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public float duration = 1f;
        float startedAt = float.NegativeInfinity;
        bool awoken;

        public void Play()
        {
            startedAt = Time.time;
        }

        public void Stop(bool withChildren = true)
        {
            startedAt = float.NegativeInfinity;
        }

        public bool IsAlive(bool withChildren = true)
        {
            return Time.time - startedAt < duration;
        }

        internal override void Tick()
        {
            if (!awoken)
            {
                awoken = true;
                Play();
            }
        }
    }
}
