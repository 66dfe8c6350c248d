// Replacement for the NGUI UI plug-in's helpers (NGUITools, NGUIText, NGUIMath), written for this project.
using UnityEngine;

public static class NGUITools
{
    /// <summary>Instantiates prefab under parent at local position zero and scale one, on the parent's layer.</summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab, parent == null ? null : parent.transform);
        if (parent != null)
        {
            Transform t = go.transform;
            t.localPosition = Vector3.zero;
            t.localEulerAngles = Vector3.zero;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    /// <summary>The first T on go or on one of its parents.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null)
            return null;
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T comp = t.gameObject.GetComponent<T>();
            if (comp != null)
                return comp;
        }
        return null;
    }

    public static T AddMissingComponent<T>(this GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        return comp != null ? comp : go.AddComponent<T>();
    }
}

public static class NGUIText
{
    /// <summary>The text in NGUI's colour markup: "[RRGGBB]text[-]".</summary>
    public static string EncodeColor(string text, Color c)
    {
        Color32 c32 = c;
        return "[" + c32.r.ToString("X2") + c32.g.ToString("X2") + c32.b.ToString("X2") + "]" + text + "[-]";
    }
}

public static class NGUIMath
{
    /// <summary>
    /// The box around the active, enabled widgets under content (itself included), in relativeTo's local
    /// space. A widget spans width x height centred on its position (NGUI's default centre pivot).
    /// </summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>();
        Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
        Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
        Vector3 origin = relativeTo.position, inv = Inverse(relativeTo.lossyScale);
        foreach (UIWidget w in widgets)
        {
            if (!w.enabled)
                continue;
            Vector3 scale = w.transform.lossyScale, pos = w.transform.position;
            Vector3 half = new Vector3(w.width * 0.5f, w.height * 0.5f, 0);
            foreach (Vector3 corner in new[] { pos - Vector3.Scale(scale, half), pos + Vector3.Scale(scale, half) })
            {
                Vector3 p = Vector3.Scale(inv, corner - origin);
                min = new Vector3(System.Math.Min(min.x, p.x), System.Math.Min(min.y, p.y), System.Math.Min(min.z, p.z));
                max = new Vector3(System.Math.Max(max.x, p.x), System.Math.Max(max.y, p.y), System.Math.Max(max.z, p.z));
            }
        }
        if (min.x > max.x)
            return new Bounds(Vector3.zero, Vector3.zero);
        return new Bounds((min + max) * 0.5f, max - min);
    }

    static Vector3 Inverse(Vector3 s)
    {
        return new Vector3(s.x == 0 ? 0 : 1 / s.x, s.y == 0 ? 0 : 1 / s.y, s.z == 0 ? 0 : 1 / s.z);
    }
}
