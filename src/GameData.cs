using UnityEngine;

/// <summary>
/// Static game data. Other areas add their members in partial files.
/// </summary>
public partial class GameData
{
    private static Renderer back;

    /// <summary>The background: a "Background" object with a Renderer and its Material, made on first use.</summary>
    public static Renderer Back
    {
        get
        {
            if (back == null)
            {
                back = new GameObject("Background").AddComponent<Renderer>();
                back.sharedMaterial = new Material(Shader.Find("Unlit/Texture"));
            }
            return back;
        }
    }
}
