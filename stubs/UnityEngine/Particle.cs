// Engine stand-in: Unity's legacy Particle.
namespace UnityEngine
{
    public struct Particle
    {
        public Vector3 position;
    }
}
