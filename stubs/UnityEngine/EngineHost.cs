// Engine stand-in: what the Unity player does around the scripts. It keeps the scene's objects,
// calls the lifecycle methods by reflection, runs the frame loop with a fixed step, coroutines and
// Invoke, destroys at the end of the frame and loads the scenes that the start registers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>
        /// Every frame advances Time by exactly this much, however long the frame takes, unlike
        /// Unity's variable frame time; Run(1) gives 30 frames.
        /// </summary>
        public const float FrameTime = 1f / 30f;

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
        static readonly List<Component> pending = new List<Component>();
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static int building;
        static AsyncOperation loading;
        static int levelToLoad = -1;

        class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float at;
            public float repeat;
        }

        // The project's script execution order: these scripts' Start runs before the others' in a frame.
        public static readonly List<Type> StartFirst = new List<Type>();

        public static IList<GameObject> Objects
        {
            get { return objects.AsReadOnly(); }
        }

        public static void RegisterScene(string name, Action build)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        internal static int SceneIndex(string name)
        {
            int i = scenes.FindIndex(s => s.Key == name);
            if (i < 0)
                Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
            return i;
        }

        public static void LoadScene(string name)
        {
            Load(SceneIndex(name));
        }

        internal static void RequestLoad(int index)
        {
            if (index >= 0 && index < scenes.Count)
                levelToLoad = index;
        }

        internal static AsyncOperation RequestLoadAsync(int index)
        {
            AsyncOperation op = new AsyncOperation { level = index };
            if (index >= 0 && index < scenes.Count)
                loading = op;
            return op;
        }

        static void Load(int index)
        {
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !go.keep)
                    DestroyNow(go);
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index].Key;
            Build(scenes[index].Value);
        }

        // Builds objects as a scene does: Awake and OnEnable run once all of them exist and are wired.
        public static void Build(Action build)
        {
            building++;
            try
            {
                build();
            }
            finally
            {
                building--;
            }
            if (building > 0)
                return;
            Component[] added = pending.ToArray();
            pending.Clear();
            foreach (Component c in added)
                Placeholders.Fill(c);
            foreach (Component c in added)
                if (!c.destroyed && c.owner.activeInHierarchy)
                    Wake(c);
        }

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static void Added(Component c)
        {
            if (building > 0)
            {
                pending.Add(c);
                return;
            }
            Placeholders.Fill(c);
            if (c.owner.activeInHierarchy)
                Wake(c);
        }

        static void Wake(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null)
                return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            if (mb.enabled && mb.owner.activeInHierarchy)
                Call(mb, "OnEnable");
        }

        internal static Type FindType(string className)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(className) ?? a.GetType("UnityEngine." + className);
                if (t != null && typeof(Component).IsAssignableFrom(t))
                    return t;
            }
            throw new ArgumentException("Can't add component because class '" + className + "' doesn't exist!");
        }

        internal static List<GameObject> ActiveTree(GameObject go)
        {
            List<GameObject> active = new List<GameObject>();
            foreach (Transform t in go.transform.Tree())
                if (t.gameObject.activeInHierarchy)
                    active.Add(t.gameObject);
            return active;
        }

        internal static void ActivityChanged(GameObject go, List<GameObject> before)
        {
            foreach (Transform t in go.transform.Tree())
            {
                GameObject g = t.gameObject;
                bool was = before.Contains(g);
                if (was == g.activeInHierarchy)
                    continue;
                foreach (Component c in g.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || mb.destroyed)
                        continue;
                    if (!was)
                        Wake(mb);
                    else
                    {
                        if (mb.enabled)
                            Call(mb, "OnDisable");
                        StopCoroutines(mb, null);
                    }
                }
            }
        }

        static MethodInfo Method(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo m;
            if (methods.TryGetValue(key, out m))
                return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (candidate.Name == name && candidate.GetParameters().Length <= 1 && (m == null || candidate.GetParameters().Length > 0))
                        m = candidate;
            }
            methods[key] = m;
            return m;
        }

        // Calls a script's method by name as Unity's messages do; returns what it returns.
        public static object Call(Component c, string name, object value = null)
        {
            MethodInfo m = Method(c.GetType(), name);
            if (m == null)
                return null;
            try
            {
                object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
                object result = m.Invoke(c, args);
                if (result is IEnumerator && c is MonoBehaviour && m.ReturnType == typeof(IEnumerator) && (name == "Start" || name == "Awake"))
                    StartCoroutine((MonoBehaviour)c, (IEnumerator)result, name);
                return result;
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal static bool Send(GameObject go, string name, object value)
        {
            if (!go.activeInHierarchy)
                return false;
            bool received = false;
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour && !c.destroyed && Method(c.GetType(), name) != null)
                {
                    received = true;
                    Call(c, name, value);
                }
            }
            return received;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            if (routine == null)
            {
                co.done = true;
                return co;
            }
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, string methodName)
        {
            foreach (Coroutine co in coroutines)
                if (co.owner == (object)owner && (methodName == null || co.methodName == methodName))
                    co.done = true;
        }

        static void Step(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext())
                {
                    co.done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                co.done = true;
                Debug.LogException(e);
                return;
            }
            co.waitFor = co.routine.Current;
            WaitForSeconds w = co.waitFor as WaitForSeconds;
            if (w != null)
                co.resumeAt = Time.time + w.seconds;
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            object w = co.waitFor;
            if (w is WaitForEndOfFrame)
                return endOfFrame;
            if (endOfFrame)
                return false;
            if (w is WaitForSeconds)
                return Time.time >= co.resumeAt;
            if (w is WWW)
                return ((WWW)w).isDone;
            if (w is AsyncOperation)
                return ((AsyncOperation)w).isDone;
            if (w is Coroutine)
                return ((Coroutine)w).done;
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToArray())
                if (!co.done && co.owner && Ready(co, endOfFrame))
                    Step(co);
            coroutines.RemoveAll(co => co.done || !co.owner);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invocations.Add(new Invocation { owner = owner, method = method, at = Time.time + time, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            invocations.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return invocations.Exists(i => i.owner == (object)owner && i.method == method);
        }

        static void RunInvocations()
        {
            foreach (Invocation i in invocations.ToArray())
            {
                if (!invocations.Contains(i) || Time.time < i.at)
                    continue;
                if (i.repeat > 0)
                    i.at += i.repeat;
                else
                    invocations.Remove(i);
                if (i.owner)
                    Call(i.owner, i.method);
            }
            invocations.RemoveAll(i => !i.owner);
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj.pendingDestroy)
                return;
            obj.pendingDestroy = true;
            doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
                return;
            GameObject go = obj as GameObject;
            Component comp = obj as Component;
            if (go == null && comp == null)
            {
                obj.destroyed = true;
                return;
            }
            // Destroying a Transform here takes its whole GameObject down, whereas Unity refuses
            // to destroy a Transform and logs an error instead.
            if (comp is Transform)
            {
                DestroyNow(comp.owner);
                return;
            }
            List<Component> dying = new List<Component>();
            if (go != null)
                foreach (Transform t in go.transform.Tree())
                    dying.AddRange(t.gameObject.components);
            else
                dying.Add(comp);
            foreach (Component c in dying)
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb.awoken)
                {
                    if (mb.enabled && mb.owner.activeInHierarchy)
                        Call(mb, "OnDisable");
                    Call(mb, "OnDestroy");
                }
            }
            foreach (Component c in dying)
                c.destroyed = true;
            if (go != null)
            {
                foreach (Transform t in go.transform.Tree())
                {
                    t.gameObject.destroyed = true;
                    objects.Remove(t.gameObject);
                }
                if (go.transform.parent != null)
                    go.transform.parent.children.Remove(go.transform);
            }
            else
                comp.owner.components.Remove(comp);
        }

        static void RunDestroys()
        {
            foreach (KeyValuePair<Object, float> d in doomed.ToArray())
            {
                if (Time.time + 0.0001f < d.Value)
                    continue;
                doomed.Remove(d);
                DestroyNow(d.Key);
            }
        }

        // One frame of the player loop.
        public static void Frame()
        {
            List<MonoBehaviour> live = Live();
            // Only Start follows StartFirst; FixedUpdate, Update and the later calls run in object
            // order, whereas Unity's script execution order orders those too.
            List<MonoBehaviour> first = live.FindAll(mb => StartFirst.Contains(mb.GetType()));
            first.AddRange(live.FindAll(mb => !StartFirst.Contains(mb.GetType())));
            foreach (MonoBehaviour mb in first)
            {
                if (!mb.started && mb.awoken)
                {
                    mb.started = true;
                    Call(mb, "Start");
                }
            }
            // FixedUpdate runs exactly once a frame, just before Update, whereas Unity runs it
            // zero or more times a frame at its own fixed step.
            foreach (MonoBehaviour mb in Live())
                if (mb.started)
                    Call(mb, "FixedUpdate");
            foreach (MonoBehaviour mb in Live())
                if (mb.started)
                    Call(mb, "Update");
            // Collider is not a Behaviour here, so a CharacterController whose enabled field is
            // false still runs its trigger checks, whereas a disabled collider in Unity gets no
            // trigger messages.
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (!c.destroyed && (!(c is Behaviour) || ((Behaviour)c).enabled))
                            c.Tick();
            RunInvocations();
            RunCoroutines(false);
            foreach (MonoBehaviour mb in Live())
                if (mb.started)
                    Call(mb, "LateUpdate");
            foreach (MonoBehaviour mb in Live())
                if (mb.started)
                    Call(mb, "OnGUI");
            GUI.EndFrame();
            RunCoroutines(true);
            RunDestroys();
            Input.EndFrame();
            Time.Advance(FrameTime);
            Loading();
        }

        static void Loading()
        {
            if (loading != null)
            {
                // Progress climbs 0.3 a frame to a cap of 0.9, so a request made during frame 1
                // loads at the end of frame 3 if allowSceneActivation is true by then; Unity's
                // progress follows the actual load instead.
                loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
                if (loading.progress >= 0.9f && loading.allowSceneActivation)
                {
                    AsyncOperation op = loading;
                    loading = null;
                    Load(op.level);
                    op.progress = 1f;
                    op.isDone = true;
                }
            }
            if (levelToLoad >= 0)
            {
                int level = levelToLoad;
                levelToLoad = -1;
                Load(level);
            }
        }

        static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.activeInHierarchy)
                    continue;
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.enabled && !mb.destroyed)
                        live.Add(mb);
                }
            }
            return live;
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameTime);
            for (int i = 0; i < frames; i++)
                Frame();
        }

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original == null)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
                return Cloner.Copy(original);
            GameObject copy = Cloner.CopyTree(source);
            if (position.HasValue)
            {
                copy.transform.position = position.Value;
                copy.transform.rotation = rotation.Value;
            }
            else
            {
                copy.transform.position = source.transform.position;
                copy.transform.rotation = source.transform.rotation;
            }
            copy.transform.localScale = source.transform.lossyScale;
            foreach (Transform t in copy.transform.Tree())
                foreach (Component c in t.gameObject.components.ToArray())
                    if (c.owner.activeInHierarchy && !c.destroyed)
                        Wake(c);
            if (original is GameObject)
                return copy;
            return copy.components[source.components.IndexOf((Component)original)];
        }
    }
}
