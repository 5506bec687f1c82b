// Engine stand-in: Unity's BoxCollider.
namespace UnityEngine
{
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            return RaycastBox(ray, center, size, out hit, maxDistance);
        }
    }
}
