// Engine stand-in: Unity's CharacterController, an upright capsule taken as its bounding box; Move moves
// the object without collisions and it stands on the ground.
namespace UnityEngine
{
    public class CharacterController : Collider
    {
        public float height = 2f;
        public float radius = 0.5f;
        public Vector3 center;
        public bool isGrounded = true;

        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            return CollisionFlags.None;
        }

        internal override bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            return RaycastBox(ray, center, new Vector3(radius * 2f, height, radius * 2f), out hit, maxDistance);
        }
    }
}
