/*
 * Displays an on-screen log panel when EnabelTool is set. Start hooks Unity's log callback, and
 * HandleLog folds each message into a dictionary keyed by its formatted text. OnGUI then draws the
 * entries, colored by type, with a clear button. Each handled message is also saved to PlayerPrefs
 * for the next session. Separately, holding five touches for over 120 frames toggles an FpsTool
 * component.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameLogTool : MonoBehaviour
{
    public class LogInfo
    {
        public LogType type = LogType.Log;
        public string Text = string.Empty;
        public int Count = 1;

        public LogInfo() { }
        public LogInfo(string text,LogType typ) { Text = text; type = typ; }
    }

    public bool EnabelTool = false;
    private Dictionary<string, LogInfo> LogDic;

    Vector2 scrollPosition;
    bool inited = false;
    /// <summary>
    /// Counts frames with exactly five touches; it is not reset when fingers lift, so frames add up
    /// across separate holds.
    /// </summary>
    int count = 0;

    void Awake()
    {
        // Awake runs before Start, so logging stays off unless Start turns it back on for an
        // enabled tool.
        Debuger.EnableLog = false;
    }

    void Start () 
    {
        if(EnabelTool && !inited)
        {
            Debuger.EnableLog = true;
            LogDic = new Dictionary<string, LogInfo>();
            Application.RegisterLogCallback(HandleLog);
            inited = true;

            string lastlog = PlayerPrefs.GetString("LastDebug", string.Empty);
            // Seeds the panel with the message the previous session stored, shown as a warning
            // entry.
            LogDic.Add(lastlog, new LogInfo(lastlog, LogType.Warning));
        }
    }

    void Update()
    {

        if (Input.touchCount == 5)
        {
            if (count > 120)
            {
                count = 0;
                if (this.gameObject.GetComponent<FpsTool>() == null)
                    this.gameObject.AddComponent<FpsTool>();
                else
                    Object.Destroy(this.gameObject.GetComponent<FpsTool>());

                if (null != MessageBoxUIPanel.instance)
                    MessageBoxUIPanel.instance.Close();
            }
            ++count;
        }
    }

    void OnGUI()
    {
        if (EnabelTool && inited)
            ProcessLog();
    }

    void HandleLog(string logString, string stackTrace, LogType type)
    {
        string log = "{0}:{1}";
        if (type == LogType.Error)
        {
            // Only plain errors carry the stack trace, so the same error text from two call sites
            // gives two entries; exceptions keep only the message.
            log = string.Format(log, type, (logString + '\n' + stackTrace));
        }
        else
        {
            log = string.Format(log, type, logString);
        }

        // Overwritten on every message, so only the newest one, prefixed with Last, survives to
        // the next Start.
        PlayerPrefs.SetString("LastDebug", "Last" + log);


        // Repeated identical text bumps Count instead of adding a row: two Debug.LogWarning("x")
        // calls give one key "Warning:x" with Count 2.
        if (LogDic.ContainsKey(log))
        {
            LogDic[log].Count++;
        }
        else
        {
            LogDic.Add(log, new LogInfo(log, type));
        }

        CheckLog();
    }

    void ProcessLog()
    {
        GUILayout.BeginArea(new Rect(0, 0, Screen.width * 0.5f, Screen.height));
        scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(Screen.width * 0.5f), GUILayout.Height(Screen.height));

        var enumerator = LogDic.GetEnumerator();

        while (enumerator.MoveNext())
        {            
            switch (enumerator.Current.Value.type)
            {
                case LogType.Log:
                    GUI.contentColor = Color.black;
                break;
                case LogType.Warning:
                    GUI.contentColor = Color.yellow;
                break;
                case LogType.Error:
                case LogType.Exception:
                    GUI.contentColor = Color.red;
                break;
                default:
                    GUI.contentColor = Color.white;
                break;
            }

			GUILayout.Label(enumerator.Current.Key + "--- Count=" + enumerator.Current.Value.Count );
        }

        // The button is handled after the loop, so clearing never changes the dictionary while it
        // is being enumerated.
        if(GUILayout.Button("清除"))
        {
            CleanLog();
        }
        GUILayout.EndScrollView();
        GUILayout.EndArea();
    }

    void CheckLog()
    {

    }

    void CleanLog()
    {
        LogDic.Clear();
    }
}
