// NGUI stand-in: EventDelegate, a script and the name of its method to call, as the inspector would set it.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
    public MonoBehaviour target;
    public string methodName;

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
            if (t.GetMethod(methodName, any | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null) != null)
            {
                EngineHost.Call(target, methodName);
                return true;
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
