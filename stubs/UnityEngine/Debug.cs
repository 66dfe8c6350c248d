// Stand-in for the Unity engine's logging and Application facts, written for this project:
// the program runs as an Android player (not the editor), and Debug lines reach the callback
// registered with Application.RegisterLogCallback.
using System;
using System.IO;

namespace UnityEngine
{
    public enum LogType { Error = 0, Warning = 2, Log = 3, Exception = 4 }
    public enum RuntimePlatform { Android = 11 }
    public enum NetworkReachability { ReachableViaLocalAreaNetwork = 2 }
    public enum SystemLanguage { English = 10 }

    public class Debug
    {
        /// <summary>Set by the host to echo every line on the console.</summary>
        public static bool Echo;

        public static void Log(object message) { Write(message, LogType.Log); }
        public static void LogWarning(object message) { Write(message, LogType.Warning); }
        public static void LogError(object message) { Write(message, LogType.Error); }
        public static void LogException(Exception e) { Write(e.GetType().Name + ": " + e.Message, LogType.Exception, e.StackTrace); }

        static void Write(object message, LogType type, string stack = "")
        {
            string text = message == null ? "Null" : message.ToString();
            if (Echo)
                Console.Error.WriteLine("[" + type + "] " + text);
            Application.LogCallback cb = Application.logCallback;
            if (cb != null)
                cb(text, stack ?? "", type);
        }
    }

    public class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        internal static LogCallback logCallback;

        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return false; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
        public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }

        /// <summary>The data folder: GAME_DATA_DIR, else ./data.</summary>
        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Directory.GetCurrentDirectory(), "data");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static string temporaryCachePath
        {
            get
            {
                string dir = Path.Combine(persistentDataPath, "cache");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        [Obsolete("Use Application.logMessageReceived")]
        public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }
    }
}
