using UnityEngine;

/// <summary>
/// Static game data.
/// </summary>
public class GameData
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

    public static Color[] ZhanDuiFrontColor =
    {
        new Color(1, 1, 1), new Color(1, 0, 0), new Color(0, 1, 0), new Color(0, 0, 1),
        new Color(1, 1, 0), new Color(0, 1, 1), new Color(1, 0, 1), new Color(0, 0, 0),
    };

    public static Color[] ZhanDuiBackColor =
    {
        new Color(0, 0, 0), new Color(1, 1, 1), new Color(0.5f, 0.5f, 0.5f), new Color(0.5f, 0, 0),
        new Color(0, 0.5f, 0), new Color(0, 0, 0.5f), new Color(0.5f, 0.5f, 0), new Color(0, 0.5f, 0.5f),
    };

    /// <summary>Whether the build's channel (Umeng's channel id, the UMENG_CHANNEL setting) is channel.</summary>
    public static bool IsSelectChannel(string channel)
    {
        return Umeng.Analytics.ChannelId == channel;
    }
}
