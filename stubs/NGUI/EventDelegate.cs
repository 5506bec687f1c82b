// NGUI stand-in: EventDelegate, a script and the name of its method to call, as the inspector would set it;
// a method that takes an argument gets it from a parameter (an object and the name of its property).
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
    public class Parameter
    {
        public Object obj;
        public string field;

        public Parameter(Object obj, string field)
        {
            this.obj = obj;
            this.field = field;
        }

        public object value
        {
            get { return obj.GetType().GetProperty(this.field).GetValue(obj, null); }
        }
    }

    public MonoBehaviour target;
    public string methodName;
    public Parameter[] parameters = new Parameter[0];

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        this.target = target;
        this.methodName = methodName;
    }

    bool Valid
    {
        get { return target != null && !string.IsNullOrEmpty(methodName); }
    }

    public bool Execute()
    {
        if (!Valid)
            return false;
        const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        for (System.Type t = target.GetType(); t != null; t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(any | BindingFlags.DeclaredOnly))
            {
                if (m.Name == methodName && m.GetParameters().Length == parameters.Length)
                {
                    EngineHost.Call(target, methodName, parameters.Length > 0 ? parameters[0].value : null);
                    return true;
                }
            }
        }
        Debug.LogError("EventDelegate: " + target.GetType().Name + " has no method " + methodName + "()");
        return false;
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
            return;
        foreach (EventDelegate d in list.ToArray())
            if (d != null)
                d.Execute();
    }
}
