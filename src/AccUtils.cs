using UnityEngine;

/// <summary>
/// Effect helpers.
/// </summary>
public class AccUtils
{
    /// <summary>A new instance of effect prefab name under parent at its origin, or null when there is none.</summary>
    public static GameObject LoadEffect(string name, Transform parent)
    {
        GameObject go = ResManager.GetGameObj(name);
        if (go != null)
        {
            go.transform.SetParent(parent, false);
            go.transform.localPosition = Vector3.zero;
        }
        return go;
    }
}
