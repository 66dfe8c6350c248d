using UnityEngine;

/// <summary>
/// Asset loader over Resources/: textures, prefabs and text assets by name.
/// </summary>
public class ResManager
{
    /// <summary>The asset name of type T, or null.</summary>
    public static T GetResouse<T>(string name) where T : Object
    {
        return Resources.Load<T>(name);
    }

    /// <summary>A new instance of prefab name (named name, not "name(Clone)"), or null when there is none.</summary>
    public static GameObject GetGameObj(string name)
    {
        GameObject prefab = Resources.Load<GameObject>(name);
        if (prefab == null)
            return null;
        GameObject go = Object.Instantiate(prefab);
        go.name = name;
        return go;
    }

    public static void Unload()
    {
        Resources.UnloadUnusedAssets();
    }
}
