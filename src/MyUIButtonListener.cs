using UnityEngine;

/// <summary>
/// Hands NGUI's OnClick and OnDrag messages on to delegates.
/// </summary>
public class MyUIButtonListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public VoidDelegate onClick;
    public VectorDelegate onDrag;

    void OnClick()
    {
        if (onClick != null)
            onClick(gameObject);
    }

    void OnDrag(Vector2 delta)
    {
        if (onDrag != null)
            onDrag(gameObject, delta);
    }
}
