// Engine stand-in: Instantiate's deep copy. References inside the copy point into the copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class Cloner
    {
        internal static Object Copy(Object original)
        {
            Object copy = original.ShallowCopy();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        internal static GameObject CopyTree(GameObject source)
        {
            Dictionary<object, object> map = new Dictionary<object, object>();
            GameObject root = CopyObject(source, null, map);
            root.name = source.name + "(Clone)";
            foreach (object copy in map.Values)
                if (copy is Component && !(copy is Transform))
                    Remap(copy, map);
            return root;
        }

        static GameObject CopyObject(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            GameObject go = new GameObject(source.name);
            go.tag = source.tag;
            go.layer = source.layer;
            go.self = source.self;
            go.transform.parent = parent;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            map[source] = go;
            map[source.transform] = go.transform;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed)
                    continue;
                // Every field is copied, private unserialized ones included, which Unity's
                // Instantiate would leave at their defaults.
                Component copy = (Component)c.ShallowCopy();
                copy.owner = go;
                MonoBehaviour mb = copy as MonoBehaviour;
                if (mb != null)
                {
                    mb.awoken = false;
                    mb.started = false;
                }
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children.ToArray())
                CopyObject(child.gameObject, go.transform, map);
            return go;
        }

        static void Remap(object copy, Dictionary<object, object> map)
        {
            // Only direct Object fields, one-dimensional arrays of references and generic lists
            // are remapped; references inside nested serializable classes keep pointing at the
            // original, whereas Unity remaps those too.
            for (Type t = copy.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = f.GetValue(copy);
                    if (value is Object)
                        f.SetValue(copy, Mapped(value, map));
                    else if (value is Array)
                    {
                        Array a = (Array)((Array)value).Clone();
                        if (a.Rank == 1 && !a.GetType().GetElementType().IsValueType)
                            for (int i = 0; i < a.Length; i++)
                                a.SetValue(Mapped(a.GetValue(i), map), i);
                        f.SetValue(copy, a);
                    }
                    else if (value is IList && value.GetType().IsGenericType)
                    {
                        IList list = (IList)Activator.CreateInstance(value.GetType());
                        foreach (object item in (IList)value)
                            list.Add(Mapped(item, map));
                        f.SetValue(copy, list);
                    }
                }
            }
        }

        static object Mapped(object value, Dictionary<object, object> map)
        {
            object copy;
            return value != null && map.TryGetValue(value, out copy) ? copy : value;
        }
    }
}
