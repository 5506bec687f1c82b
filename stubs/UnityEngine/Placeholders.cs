// Engine stand-in: what a scene would fill in the inspector. A script's null public field (or a null slot
// of a sized array) of an engine or outside type gets a blank placeholder: a child object named after the
// field (the child of that name that the start made, if there is one), or a blank asset. Fields of
// the game's own classes are left to the start.
using System;
using System.Reflection;

namespace UnityEngine
{
    static class Placeholders
    {
        static readonly Assembly stubs = typeof(Object).Assembly;

        internal static void Fill(Component c)
        {
            if (c.GetType().Assembly == stubs || c.destroyed)
                return;
            for (Type t = c.GetType(); t != null && t.Assembly != stubs; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!f.IsPublic || f.IsDefined(typeof(HideInInspector), false))
                        continue;
                    if (f.FieldType.IsArray)
                    {
                        Array a = (Array)f.GetValue(c);
                        Type e = f.FieldType.GetElementType();
                        if (a != null && a.Rank == 1 && Fillable(e))
                            for (int i = 0; i < a.Length; i++)
                                if (a.GetValue(i) == null)
                                    a.SetValue(Make(c, e, f.Name + i), i);
                    }
                    else if (Fillable(f.FieldType) && (Object)f.GetValue(c) == null)
                        f.SetValue(c, Make(c, f.FieldType, f.Name));
                }
            }
        }

        static bool Fillable(Type type)
        {
            return typeof(Object).IsAssignableFrom(type) && type.Assembly == stubs && !type.IsAbstract
                && type != typeof(Object) && type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour);
        }

        static Object Make(Component c, Type type, string name)
        {
            if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
            {
                Object asset = (Object)Activator.CreateInstance(type);
                asset.name = name;
                return asset;
            }
            Transform t = c.transform.Find(name);
            GameObject go = t != null ? t.gameObject : new GameObject(name);
            go.transform.parent = c.transform;
            if (t == null)
                go.transform.localPosition = Vector3.zero;
            if (type == typeof(GameObject))
                return go;
            if (type == typeof(Transform))
                return go.transform;
            return go.GetComponent(type.Name) ?? go.AddComponent(type);
        }
    }
}
