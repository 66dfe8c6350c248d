using UnityEngine;

/// <summary>
/// The game's logger: every line goes to Debug.Log while EnableLog is on.
/// </summary>
public class Debuger
{
    public static bool EnableLog = true;

    public static void Log(object message)
    {
        if (EnableLog)
            Debug.Log(message);
    }

    public static void LogWarning(object message)
    {
        if (EnableLog)
            Debug.LogWarning(message);
    }

    public static void LogError(object message)
    {
        if (EnableLog)
            Debug.LogError(message);
    }

    public static string EscapeURL(string s)
    {
        return System.Uri.EscapeDataString(s);
    }
}
