// Engine stand-in: Unity's legacy ParticleEmitter, holding no particles.
namespace UnityEngine
{
    public class ParticleEmitter : Component
    {
        public Particle[] particles = new Particle[0];
    }
}
