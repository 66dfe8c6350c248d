// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUILayout), written for this project.
// Nothing is drawn: each control adds a line to GUILayout.Drawn, which the frame loop clears at the
// start of a frame and the host prints. No button is ever pressed.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUI
    {
        public static Color contentColor { get; set; } = Color.white;
    }

    public sealed class GUILayoutOption
    {
        internal GUILayoutOption() { }
    }

    public class GUILayout
    {
        /// <summary>Stand-in only: the controls drawn in the current frame, e.g. "Label: text".</summary>
        public static readonly List<string> Drawn = new List<string>();

        /// <summary>Stand-in only: called by the frame loop before OnGUI runs.</summary>
        internal static void BeginFrame() { Drawn.Clear(); }

        public static string TextField(string text, params GUILayoutOption[] options) { Drawn.Add("TextField: " + text); return text; }
        public static void Label(string text, params GUILayoutOption[] options) { Drawn.Add("Label: " + text); }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            Drawn.Add("Button: " + text);
            return false;
        }

        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
    }
}
