// The host example: does Unity's part for the game. It starts the scene's start object
// (Driver), runs frames, passes the user's input and prints the screen as text.
// Commands, one a line, from a file given as the first argument or from stdin:
//   frames N | wait SECONDS | dump [PATH] | click PATH | drag PATH DX DY | type PATH TEXT |
//   submit PATH | select PATH ITEM | send OBJECT METHOD [ARG] |
//   call TYPE.METHOD [ARGS] | touches N | quit
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Reads commands, runs each against the live scene, and writes to output an echo of each command,
/// then its results or an error message.
/// </summary>
public class Host
{
    readonly TextWriter output;
    /// <summary>
    /// Only Stop sets this. Main checks it both to stop reading lines and to skip a second Stop
    /// once input runs out.
    /// </summary>
    bool quit;

    public Host(TextWriter output)
    {
        this.output = output;
    }

    public static int Main(string[] args)
    {
        // Echo is on only when GAME_LOG is exactly "1". An unset variable or any other value
        // leaves it off.
        Debug.Echo = Environment.GetEnvironmentVariable("GAME_LOG") == "1";
        // The first argument names a command file. Without one, commands are read from standard
        // input until it ends.
        TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        var host = new Host(Console.Out);
        host.Start();
        string line;
        while (!host.quit && (line = input.ReadLine()) != null)
            host.Execute(line);
        // If input ends without a quit command, Stop still runs here, so OnApplicationQuit reaches
        // the objects either way.
        if (!host.quit)
            host.Stop();
        return 0;
    }

    /// <summary>Loads the start object, as the scene does, and runs the first frame.</summary>
    public void Start()
    {
        // Each device call is echoed as "device: Method(a, b)". Each argument goes through Show,
        // so textures and byte arrays appear by size rather than content.
        AndroidDevice.OnCall += (method, args) => output.WriteLine("device: " + method + "(" + string.Join(", ", args.Select(Show)) + ")");
        new GameObject("Driver").AddComponent<Driver>();
        // One frame runs right after Driver is added, before the first command is read.
        EngineLoop.Frame();
    }

    /// <summary>Tells every object the application quits (so the network threads end).</summary>
    public void Stop()
    {
        // Roots are copied to an array before the loop, so handlers may change the root list
        // without breaking it. Passing true to GetComponentsInChildren means inactive children get
        // the message too.
        foreach (GameObject root in EngineLoop.Roots.ToArray())
            foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
                t.gameObject.SendMessage("OnApplicationQuit");
        quit = true;
    }

    public void Execute(string line)
    {
        line = line.Trim();
        // Blank lines and lines starting with # are skipped without an echo.
        if (line.Length == 0 || line.StartsWith("#"))
            return;
        output.WriteLine("> " + line);
        // This splits only at the first space, so the rest keeps its spaces. For example, "type UI
        // Root/Name Bob" gives "type" and "UI Root/Name Bob".
        string[] words = line.Split(new[] { ' ' }, 2);
        string rest = words.Length > 1 ? words[1] : "";
        try
        {
            Run(words[0], rest);
        }
        catch (Exception e)
        {
            // Any exception in a command is printed as "error: message", and the loop moves on to
            // the next line.
            output.WriteLine("error: " + e.Message);
        }
    }

    void Run(string command, string rest)
    {
        switch (command)
        {
            case "frames":
                EngineLoop.Frames(int.Parse(rest));
                break;
            case "wait":
                Wait(float.Parse(rest));
                break;
            case "dump":
                Dump(rest);
                break;
            case "click":
                // A false result is reported as not active, but the frame still runs.
                if (!UICamera.Click(Find(rest)))
                    output.WriteLine("not active: " + rest);
                EngineLoop.Frame();
                break;
            case "drag":
                {
                    // The last two words are DX and DY and everything before them is the path, so
                    // the path may hold spaces. For example, "UI Root/List 0 -120" gives "UI
                    // Root/List", "0" and "-120".
                    string[] p = SplitLast(rest, 2);
                    GameObject go = Find(p[0]);
                    UICamera.Drag(go, new Vector2(float.Parse(p[1]), float.Parse(p[2])));
                    // A frame runs after the drag and another after the release, so each step is
                    // handled in its own frame.
                    EngineLoop.Frame();
                    UICamera.Release();
                    EngineLoop.Frame();
                    break;
                }
            case "type":
                {
                    // SplitPath is used here because both the path and the text may contain
                    // spaces.
                    string[] p = SplitPath(rest);
                    Find(p[0]).GetComponent<UIInput>().value = p[1];
                    EngineLoop.Frame();
                    break;
                }
            case "submit":
                Find(rest).GetComponent<UIInput>().Submit();
                EngineLoop.Frame();
                break;
            case "select":
                {
                    string[] p = SplitPath(rest);
                    Find(p[0]).GetComponent<UIPopupList>().value = p[1];
                    EngineLoop.Frame();
                    break;
                }
            case "send":
                {
                    // Splitting into at most three parts lets the argument keep its spaces. The
                    // object is found by name through GameObject.Find, not by slash path. A
                    // missing argument sends "".
                    string[] p = rest.Split(new[] { ' ' }, 3);
                    GameObject go = GameObject.Find(p[0]);
                    if (go == null)
                        throw new Exception("no object " + p[0]);
                    go.SendMessage(p[1], p.Length > 2 ? p[2] : "");
                    EngineLoop.Frame();
                    break;
                }
            case "call":
                Call(rest);
                EngineLoop.Frame();
                break;
            case "touches":
                // No frame runs here. The new count is first seen by the next command that runs
                // frames.
                Input.touchCount = int.Parse(rest);
                break;
            case "quit":
                Stop();
                break;
            default:
                throw new Exception("unknown command " + command);
        }
    }

    /// <summary>Runs frames for SECONDS of real time, one frame a time step.</summary>
    void Wait(float seconds)
    {
        // The deadline is wall-clock time, and each frame is followed by a sleep of deltaTime in
        // milliseconds. With deltaTime 0.02, "wait 1" sleeps 20 ms per frame, about 50 frames, or
        // fewer if frames themselves take time.
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (DateTime.Now < end)
        {
            EngineLoop.Frame();
            System.Threading.Thread.Sleep((int)(Time.deltaTime * 1000));
        }
    }

    /// <summary>A slash path from a root object, e.g. "UI Root/GameName/StartButton".</summary>
    public static GameObject Find(string path)
    {
        // The path is split only at the first slash. The head must match a root's name, and
        // Transform.Find resolves the remaining slashes. If several roots share that name, the
        // first one where the rest resolves wins.
        string[] parts = path.Trim().Split(new[] { '/' }, 2);
        foreach (GameObject root in EngineLoop.Roots)
            if (root.name == parts[0])
            {
                Transform t = parts.Length > 1 ? root.transform.Find(parts[1]) : root.transform;
                if (t != null)
                    return t.gameObject;
            }
        throw new Exception("no object " + path);
    }

    /// <summary>Splits "PATH WORDS" where PATH may hold spaces: the longest prefix that is an object.</summary>
    static string[] SplitPath(string rest)
    {
        // Cut points are tried from the full length back toward the start, at each space, so the
        // longest prefix that Find accepts wins. For "A/B C hello" where "A/B C" exists, the full
        // text fails first. At i=5 the prefix "A/B C" matches, leaving the text "hello".
        for (int i = rest.Length; i > 0; i--)
            if (i == rest.Length || rest[i] == ' ')
            {
                string path = rest.Substring(0, i);
                try
                {
                    Find(path);
                    return new[] { path, i < rest.Length ? rest.Substring(i + 1) : "" };
                }
                catch (Exception)
                {
                }
            }
        throw new Exception("no object in " + rest);
    }

    static string[] SplitLast(string rest, int count)
    {
        string[] words = rest.Split(' ');
        // The last count words are kept separate, and the words before them are joined back with
        // single spaces to form the first element.
        var result = new List<string> { string.Join(" ", words.Take(words.Length - count)) };
        result.AddRange(words.Skip(words.Length - count));
        return result.ToArray();
    }

    void Dump(string path)
    {
        var sb = new StringBuilder();
        // An empty path dumps every root. Lines recorded in GUILayout.Drawn are appended after the
        // tree.
        if (path.Length > 0)
            DumpTree(Find(path), 0, sb);
        else
            foreach (GameObject root in EngineLoop.Roots)
                DumpTree(root, 0, sb);
        foreach (string text in GUILayout.Drawn)
            sb.AppendLine("GUI: " + text);
        output.Write(sb.ToString());
    }

    static void DumpTree(GameObject go, int depth, StringBuilder sb)
    {
        // An inactive object is left out together with its whole subtree, even active children.
        if (!go.activeSelf)
            return;
        // Each depth level indents by two spaces. Label, sprite, texture, input and popup details
        // follow on the same line in that fixed order.
        sb.Append(new string(' ', depth * 2)).Append(go.name);
        UILabel label = go.GetComponent<UILabel>();
        if (label != null)
            sb.Append(" label=\"").Append(label.text).Append('"');
        UISprite sprite = go.GetComponent<UISprite>();
        if (sprite != null)
            sb.Append(" sprite=").Append(sprite.spriteName);
        UITexture tex = go.GetComponent<UITexture>();
        if (tex != null && tex.mainTexture != null)
            sb.Append(" texture=").Append(tex.mainTexture.name).Append(' ').Append(tex.mainTexture.width).Append('x').Append(tex.mainTexture.height);
        UIInput input = go.GetComponent<UIInput>();
        if (input != null)
            sb.Append(" input=\"").Append(input.value).Append('"');
        UIPopupList popup = go.GetComponent<UIPopupList>();
        if (popup != null)
            sb.Append(" items=[").Append(string.Join(", ", popup.items)).Append("] value=").Append(popup.value);
        sb.AppendLine();
        foreach (Transform child in go.transform)
            DumpTree(child.gameObject, depth + 1, sb);
    }

    /// <summary>
    /// Calls a public static method, or TYPE.MEMBER.METHOD: a method of the object in a static field
    /// or property (e.g. DXLoad.instance.SelectPhoto); arguments are parsed to the parameter types.
    /// </summary>
    void Call(string rest)
    {
        // Empty entries are dropped, so no argument can contain a space. The first word is split
        // at its last dot: "A.B.C" gives type "A.B" and method "C".
        string[] words = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        int dot = words[0].LastIndexOf('.');
        string typeName = words[0].Substring(0, dot), methodName = words[0].Substring(dot + 1);
        Type type = FindType(typeName);
        object target = null;
        // If "A.B" is not a type, B is tried as a public static property, then a field, of type A.
        // Its value becomes the target and its runtime type is searched. For
        // DXLoad.instance.SelectPhoto, DXLoad.instance is read.
        if (type == null && typeName.Contains("."))
        {
            Type owner = FindType(typeName.Substring(0, typeName.LastIndexOf('.')));
            string member = typeName.Substring(typeName.LastIndexOf('.') + 1);
            PropertyInfo p = owner == null ? null : owner.GetProperty(member, BindingFlags.Public | BindingFlags.Static);
            FieldInfo f = owner == null ? null : owner.GetField(member, BindingFlags.Public | BindingFlags.Static);
            target = p != null ? p.GetValue(null) : f != null ? f.GetValue(null) : null;
            if (target != null)
                type = target.GetType();
        }
        if (type == null)
            throw new Exception("no type " + typeName);
        string[] args = words.Skip(1).ToArray();
        // Static methods are searched without a target and instance methods with one. The first
        // method GetMethods returns with the right name wins if its required parameters number no
        // more than the given arguments and its total parameters no fewer.
        MethodInfo method = type.GetMethods(BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance))
            .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Count(p => !p.IsOptional) <= args.Length && m.GetParameters().Length >= args.Length);
        if (method == null)
            throw new Exception("no method " + rest);
        ParameterInfo[] ps = method.GetParameters();
        var values = new object[ps.Length];
        for (int i = 0; i < ps.Length; i++)
            values[i] = i < args.Length ? Parse(args[i], ps[i].ParameterType) : ps[i].DefaultValue;
        object result = method.Invoke(target, values);
        // Only non-void results are printed, after "= ".
        if (method.ReturnType != typeof(void))
            output.WriteLine("= " + result);
    }

    static Type FindType(string name)
    {
        // Every loaded assembly is searched, so the name must include any namespace, as in
        // "Config.ConfigObj.IconConfig". The first match is used.
        return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
    }

    /// <summary>
    /// A text as a parameter type; a config-table row is given by its id (the table's static Get);
    /// a callback (any text) prints what it is called with.
    /// </summary>
    object Parse(string text, Type type)
    {
        // The word null gives null only for reference types. For a value type it falls through to
        // normal parsing.
        if (text == "null" && !type.IsValueType)
            return null;
        // For a delegate parameter the text is ignored. The Print overload with the same parameter
        // count is bound to this Host, made generic over the delegate's parameter types where it
        // has any. First throws when no overload has that count, since only 0, 1 and 2 exist.
        if (typeof(Delegate).IsAssignableFrom(type))
        {
            Type[] ps = type.GetMethod("Invoke").GetParameters().Select(p => p.ParameterType).ToArray();
            MethodInfo print = typeof(Host).GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(m => m.Name == "Print" && m.GetParameters().Length == ps.Length);
            return Delegate.CreateDelegate(type, this, ps.Length == 0 ? print : print.MakeGenericMethod(ps));
        }
        if (type == typeof(string))
            return text;
        if (type.IsEnum)
            return Enum.Parse(type, text);
        if (type.IsPrimitive)
            return Convert.ChangeType(text, type);
        // For any other type, a public static Get(int) is tried before Get(string). For example,
        // an IconConfig parameter given "5" becomes IconConfig.Get(5), while a GameConfig
        // parameter passes the text to GameConfig.Get.
        MethodInfo get = type.GetMethod("Get", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(int) }, null)
            ?? type.GetMethod("Get", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);
        if (get != null)
            return get.Invoke(null, new object[] { get.GetParameters()[0].ParameterType == typeof(int) ? (object)int.Parse(text) : text });
        throw new Exception("cannot pass " + text + " as " + type.Name);
    }

    /// <summary>
    /// Parse finds these overloads by reflection, looking for the name Print on non-public instance
    /// methods and matching the parameter count. Renaming them or changing their access breaks
    /// callbacks.
    /// </summary>
    void Print() { output.WriteLine("callback"); }
    void Print<A>(A a) { output.WriteLine("callback: " + Show(a)); }
    void Print<A, B>(A a, B b) { output.WriteLine("callback: " + Show(a) + ", " + Show(b)); }

    /// <summary>A value as text: a texture by name and size, bytes by count.</summary>
    static string Show(object o)
    {
        Texture t = o as Texture;
        if (t != null)
            return "texture " + t.name + " " + t.width + "x" + t.height;
        byte[] b = o as byte[];
        if (b != null)
            return b.Length + " bytes";
        // The invariant culture makes numbers print the same in any locale, so 1.5f prints "1.5".
        return o == null ? "null" : Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture);
    }
}
