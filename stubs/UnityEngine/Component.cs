// Engine stand-in: Unity's Component, the members the game calls.

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return owner.transform; }
        }

        public override string name
        {
            get { return owner.name; }
            set { owner.name = value; }
        }

        /// <summary>
        /// Not a Unity member: EngineHost calls it once a frame on each undestroyed component of an
        /// active object, Behaviours only while enabled, and CharacterController overrides it for
        /// its trigger checks.
        /// </summary>
        internal virtual void Tick()
        {
        }

        public T GetComponent<T>() where T : class
        {
            return owner.GetComponent<T>();
        }

        public Component GetComponent(string type)
        {
            return owner.GetComponent(type);
        }

        public T[] GetComponents<T>() where T : class
        {
            return owner.GetComponents<T>();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            return owner.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>() where T : class
        {
            return owner.GetComponentsInChildren<T>(false);
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            owner.SendMessage(methodName, value, options);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            owner.SendMessage(methodName, null, options);
        }

        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            owner.SendMessageUpwards(methodName, value, options);
        }

        public void SendMessageUpwards(string methodName, SendMessageOptions options)
        {
            owner.SendMessageUpwards(methodName, null, options);
        }

        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            owner.BroadcastMessage(methodName, value, options);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            owner.BroadcastMessage(methodName, null, options);
        }

        public Animation animation { get { return owner.animation; } }
        public Rigidbody rigidbody { get { return owner.rigidbody; } }
        public Camera camera { get { return owner.camera; } }
        public GUITexture guiTexture { get { return owner.guiTexture; } }
        public GUIText guiText { get { return owner.guiText; } }
        public ParticleSystem particleSystem { get { return owner.particleSystem; } }
    }
}
