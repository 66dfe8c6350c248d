using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A prefab's important children, listed in the inspector by index.
/// </summary>
public class UIReference : MonoBehaviour
{
    public List<GameObject> ObjectList = new List<GameObject>();

    public T Get<T>(int index) where T : Component
    {
        return ObjectList[index].GetComponent<T>();
    }
}
