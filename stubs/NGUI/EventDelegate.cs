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

    /// <summary>Calls the delegate, or the target's method when there is one.</summary>
    void Execute()
    {
        if (call != null)
        {
            call();
            return;
        }
        if (target == null || string.IsNullOrEmpty(methodName))
            return;
        MethodInfo m = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
        if (m == null)
        {
            Debug.LogError("EventDelegate: " + target.GetType().Name + " has no public method " + methodName + "()");
            return;
        }
        try
        {
            m.Invoke(target, null);
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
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
