// Engine stand-in: Unity's ParticleSystem; a burst lasts its duration.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public float duration = 1f;
        float startedAt = float.NegativeInfinity;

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
    }
}
