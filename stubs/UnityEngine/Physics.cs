// Engine stand-in: Unity's Physics. Raycast tests the enabled, non-trigger colliders of active objects
// on the layers of the mask and returns the nearest hit.
namespace UnityEngine
{
    public static class Physics
    {
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = -1)
        {
            return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = -1)
        {
            hitInfo = new RaycastHit();
            bool found = false;
            foreach (Object o in Object.FindObjectsOfType(typeof(Collider)))
            {
                Collider c = (Collider)o;
                RaycastHit hit;
                if (c.enabled && !c.isTrigger && (layerMask & (1 << c.gameObject.layer)) != 0
                    && c.Raycast(ray, out hit, maxDistance) && (!found || hit.distance < hitInfo.distance))
                {
                    hitInfo = hit;
                    found = true;
                }
            }
            return found;
        }

        public static void IgnoreLayerCollision(int layer1, int layer2)
        {
        }
    }
}
