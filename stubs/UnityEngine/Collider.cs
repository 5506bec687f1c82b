// Engine stand-in: Unity's Collider; Physics.Raycast tests the ray against its shape.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        /// <summary>
        /// A collider type without its own override is never hit by a ray here, while in Unity
        /// every collider shape can be.
        /// </summary>
        internal virtual bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            return false;
        }

        // The slab test against a box given in this collider's local space.
        internal bool RaycastBox(Ray ray, Vector3 center, Vector3 size, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit();
            Vector3 o = transform.InverseTransformPoint(ray.origin) - center;
            Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - center - o;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            int axis = 0;
            for (int i = 0; i < 3; i++)
            {
                float half = size[i] * 0.5f;
                if (Mathf.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < -half || o[i] > half)
                        return false;
                    continue;
                }
                float t1 = (-half - o[i]) / d[i], t2 = (half - o[i]) / d[i];
                if (t1 > t2)
                {
                    float t = t1; t1 = t2; t2 = t;
                }
                if (t1 > near)
                {
                    near = t1;
                    axis = i;
                }
                far = Mathf.Min(far, t2);
                if (near > far)
                    return false;
            }
            // A ray that starts inside the box does not hit it.
            if (near < 0 || near > maxDistance)
                return false;
            Vector3 normal = Vector3.zero;
            normal[axis] = d[axis] > 0 ? -1f : 1f;
            hit.distance = near;
            hit.point = ray.origin + ray.direction * near;
            hit.normal = transform.TransformDirection(normal).normalized;
            hit.collider = this;
            return true;
        }
    }
}
