// Engine stand-in: Unity's RaycastHit.
namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point;
        public Vector3 normal;
        public float distance;
        /// <summary>
        /// A writable field here; in Unity, collider is a read-only property.
        /// </summary>
        public Collider collider;
    }
}
