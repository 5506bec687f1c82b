// Engine stand-in: Unity's Rigidbody; a force changes its velocity, which moves it each frame.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;
        public bool freezeRotation;

        public void AddForce(Vector3 force)
        {
            velocity += force / mass * Time.fixedDeltaTime;
        }

        internal override void Tick()
        {
            transform.position += velocity * Time.deltaTime;
        }
    }
}
