// Engine stand-in: Unity's GameObject (components, activity, tags, messages), the members the game calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keep;
        internal bool self = true;
        string objTag = "Untagged";

        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            Transform t = new Transform();
            t.owner = this;
            components.Add(t);
            EngineHost.Register(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public string tag
        {
            get { return objTag; }
            set { objTag = value; }
        }

        public bool activeSelf
        {
            get { return self; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed)
                    return false;
                Transform p = transform.parent;
                return self && (p == null || p.gameObject.activeInHierarchy);
            }
        }

        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (self == value)
                return;
            List<GameObject> before = EngineHost.ActiveTree(this);
            self = value;
            EngineHost.ActivityChanged(this, before);
        }

        public void SetActiveRecursively(bool value)
        {
            List<GameObject> before = EngineHost.ActiveTree(this);
            foreach (Transform t in transform.Tree())
                t.gameObject.self = value;
            EngineHost.ActivityChanged(this, before);
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.owner = this;
            components.Add(c);
            EngineHost.Added(c);
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(string className)
        {
            return AddComponent(EngineHost.FindType(className));
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T && !c.destroyed)
                    return c as T;
            return null;
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in components)
                if (c.GetType().Name == type && !c.destroyed)
                    return c;
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
                if (c is T && !c.destroyed)
                    found.Add(c as T);
            return found.ToArray();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            T[] found = GetComponentsInChildren<T>(false);
            return found.Length > 0 ? found[0] : null;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : class
        {
            List<T> found = new List<T>();
            foreach (Transform t in transform.Tree())
                if (includeInactive || t.gameObject.activeInHierarchy)
                    found.AddRange(t.gameObject.GetComponents<T>());
            return found.ToArray();
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            if (!EngineHost.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            for (Transform t = transform; t != null; t = t.parent)
                received |= EngineHost.Send(t.gameObject, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (Transform t in transform.Tree())
                received |= EngineHost.Send(t.gameObject, methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split(new char[] { '/' }, 2);
                GameObject root = Find(parts[0]);
                Transform t = root != null ? root.transform.Find(parts[1]) : null;
                return t != null ? t.gameObject : null;
            }
            foreach (GameObject go in EngineHost.Objects)
                if (go.name == name && go.activeInHierarchy)
                    return go;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] found = FindGameObjectsWithTag(tag);
            return found.Length > 0 ? found[0] : null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in EngineHost.Objects)
                if (go.objTag == tag && go.activeInHierarchy)
                    found.Add(go);
            return found.ToArray();
        }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
    }
}
