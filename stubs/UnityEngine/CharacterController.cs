// Engine stand-in: Unity's CharacterController, an upright capsule taken as its bounding box; Move moves
// the object without collisions and it stands on the ground. Each frame a trigger box that its position
// enters, stays in or leaves gets OnTriggerEnter, OnTriggerStay or OnTriggerExit with this collider.
using System.Collections.Generic;

namespace UnityEngine
{
    public class CharacterController : Collider
    {
        public float height = 2f;
        public float radius = 0.5f;
        public Vector3 center;
        public bool isGrounded = true;
        readonly List<Collider> inside = new List<Collider>();

        public CollisionFlags Move(Vector3 motion)
        {
            transform.position += motion;
            return CollisionFlags.None;
        }

        internal override bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            return RaycastBox(ray, center, new Vector3(radius * 2f, height, radius * 2f), out hit, maxDistance);
        }
    
        internal override void Tick()
        {
            inside.RemoveAll(c => c.destroyed || !c.gameObject.activeInHierarchy);
            foreach (BoxCollider box in FindObjectsOfType<BoxCollider>())
            {
                if (!box.isTrigger)
                    continue;
                Vector3 p = box.transform.InverseTransformPoint(transform.position) - box.center;
                bool within = box.enabled && Mathf.Abs(p.x) <= box.size.x * 0.5f && Mathf.Abs(p.y) <= box.size.y * 0.5f
                    && Mathf.Abs(p.z) <= box.size.z * 0.5f;
                if (within && !inside.Contains(box))
                {
                    inside.Add(box);
                    box.gameObject.SendMessage("OnTriggerEnter", this, SendMessageOptions.DontRequireReceiver);
                }
                else if (within)
                    box.gameObject.SendMessage("OnTriggerStay", this, SendMessageOptions.DontRequireReceiver);
                else if (inside.Remove(box))
                    box.gameObject.SendMessage("OnTriggerExit", this, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
