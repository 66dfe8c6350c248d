// Replacement for the NGUI UI plug-in's EventDelegate, written for this project: an entry of a
// callback list, either a code delegate or (from a prefab file) a target component and the name of
// one of its public methods without parameters, called by reflection.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

[Serializable]
public class EventDelegate
{
    public delegate void Callback();

    public MonoBehaviour target;
    public string methodName;
    [NonSerialized] Callback call;

    public EventDelegate() { }
    public EventDelegate(Callback call) { this.call = call; }
    public EventDelegate(MonoBehaviour target, string methodName)
    {
        this.target = target;
        this.methodName = methodName;
    }

    /// <summary>Calls the delegate; false when there is nothing to call.</summary>
    public bool Execute()
    {
        if (call != null)
        {
            call();
            return true;
        }
        if (target == null || string.IsNullOrEmpty(methodName))
            return false;
        MethodInfo m = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
        if (m == null)
        {
            Debug.LogError("EventDelegate: " + target.GetType().Name + " has no public method " + methodName + "()");
            return false;
        }
        try
        {
            m.Invoke(target, null);
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
        return true;
    }

    /// <summary>Calls every entry of the list (a copy, so entries may add or remove others).</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
            return;
        foreach (EventDelegate d in list.ToArray())
            if (d != null)
                d.Execute();
    }
}
