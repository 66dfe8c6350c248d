// Stand-in for the Unity engine's object model, written for this project: objects with fake
// null, the component lifecycle (Awake, OnEnable, Start, Update, OnGUI, OnDisable,
// OnDestroy called by name), coroutines, Instantiate, and the frame loop the host calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    public class Object
    {
        [NonSerialized] internal bool destroyed;
        [NonSerialized] string objName = "";

        public virtual string name { get { return objName; } set { objName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn)
                return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && destroyed; }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        /// <summary>
        /// Destruction happens at once here, and any OnDisable and OnDestroy run inside this call.
        /// Unity instead delays the actual destruction until after the current Update loop, so code
        /// reading the object later in the same frame finds it already gone here.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (IsNull(obj))
                return;
            GameObject go = obj as GameObject;
            Component c = obj as Component;
            if (go != null)
                go.DestroyTree();
            else if (c != null)
                c.gameObject.RemoveComponent(c);
            else
                obj.destroyed = true;
        }
        public static void Destroy(Object obj, float t) { EngineLoop.Later(t, () => Destroy(obj)); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, parent); }
        static Object Clone(Object original, Transform parent)
        {
            GameObject src = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = Cloner.CloneTree(src, map);
            copy.name = src.name + "(Clone)";
            copy.Attach(parent);
            return map[original];
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go == null ? null : go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
    }

    public class Behaviour : Component
    {
        [SerializeField] bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                    return;
                m_Enabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb != null && go != null && go.activeInHierarchy && mb.awoken)
                {
                    if (value)
                        Lifecycle.Enable(mb);
                    else
                        Lifecycle.Disable(mb);
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started, enableCalled;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            EngineLoop.coroutines.Add(co);
            co.Step();
            return co;
        }
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal List<Component> components = new List<Component>();
        [NonSerialized] internal bool building;
        [NonSerialized] internal bool asset;
        [NonSerialized] bool active = true;
        [NonSerialized] Transform tf;
        public int layer;

        public GameObject(string name) : this(name, false)
        {
            lock (EngineLoop.roots) EngineLoop.roots.Add(this);
        }
        internal GameObject(string name, bool building)
        {
            this.name = name;
            this.building = building;
            tf = new Transform();
            tf.go = this;
            components.Add(tf);
        }

        public Transform transform { get { return tf; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || building || asset || !active)
                    return false;
                return tf.parent == null || tf.parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            bool was = activeInHierarchy;
            active = value;
            bool now = activeInHierarchy;
            if (was != now)
                Lifecycle.Transition(this, now);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T && !c.destroyed)
                    return (T)(object)c;
            return default(T);
        }
        public Component GetComponent(Type t)
        {
            foreach (Component c in components)
                if (t.IsInstanceOfType(c) && !c.destroyed)
                    return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in components)
                if (c is T && !c.destroyed)
                    list.Add((T)(object)c);
            return list.ToArray();
        }
        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>(false);
            return all.Length > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(this, list, includeInactive);
            return list.ToArray();
        }
        static void Collect<T>(GameObject g, List<T> list, bool includeInactive)
        {
            if (!includeInactive && !g.activeSelf)
                return;
            list.AddRange(g.GetComponents<T>());
            foreach (Transform c in g.tf.children.ToArray())
                Collect(c.gameObject, list, includeInactive);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type t)
        {
            var c = (Component)Activator.CreateInstance(t, true);
            c.go = this;
            components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null && activeInHierarchy)
                Lifecycle.Awaken(mb);
            return c;
        }

        internal void RemoveComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                if (mb.enableCalled)
                    Lifecycle.Disable(mb);
                if (mb.awoken)
                    Lifecycle.Call(mb, "OnDestroy");
            }
            c.destroyed = true;
            components.Remove(c);
        }

        internal void DestroyTree()
        {
            if (activeInHierarchy)
                Lifecycle.Transition(this, false);
            MarkDestroyed(this);
            if (tf.parent != null)
                tf.parent.children.Remove(tf);
            else
                lock (EngineLoop.roots) EngineLoop.roots.Remove(this);
        }
        static void MarkDestroyed(GameObject g)
        {
            foreach (Transform c in g.tf.children.ToArray())
                MarkDestroyed(c.gameObject);
            foreach (Component c in g.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb.awoken)
                    Lifecycle.Call(mb, "OnDestroy");
                c.destroyed = true;
            }
            g.destroyed = true;
        }

        /// <summary>Puts a built (cloned or loaded) tree into the scene and wakes it.</summary>
        internal void Attach(Transform parent)
        {
            SetBuilding(this, false);
            tf.parentT = parent;
            if (parent != null)
                parent.children.Add(tf);
            else
                lock (EngineLoop.roots) EngineLoop.roots.Add(this);
            if (activeInHierarchy)
                Lifecycle.Transition(this, true);
        }
        internal static void SetBuilding(GameObject g, bool value)
        {
            g.building = value;
            foreach (Transform c in g.tf.children)
                SetBuilding(c.gameObject, value);
        }

        /// <summary>
        /// A name containing a slash is compared whole against each object's name here, unlike
        /// Unity, which treats it as a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject root in EngineLoop.RootsNow())
            {
                if (!root.activeInHierarchy)
                    continue;
                GameObject found = FindName(root, name);
                if (found != null)
                    return found;
            }
            return null;
        }
        static GameObject FindName(GameObject g, string name)
        {
            if (!g.activeSelf)
                return null;
            if (g.name == name)
                return g;
            foreach (Transform c in g.tf.children.ToArray())
            {
                GameObject found = FindName(c.gameObject, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// A message that no component takes is dropped silently here, unlike Unity, whose default
        /// of requiring a receiver logs an error.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && !c.destroyed)
                    Lifecycle.Call((MonoBehaviour)c, methodName, value);
        }
    }

    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform parentT;
        [NonSerialized] internal List<Transform> children = new List<Transform>();
        [NonSerialized] Vector3 localPos, localRot;
        [NonSerialized] Vector3 localScl = Vector3.one;

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Vector3 localScale { get { return localScl; } set { localScl = value; } }
        public Vector3 localEulerAngles { get { return localRot; } set { localRot = value; } }
        /// <summary>
        /// Position and lossyScale combine only the parents' offsets and scales, and
        /// localEulerAngles are never applied, unlike Unity, where a parent's rotation also turns
        /// the child's offset. Example: parent at (10,0,0) with lossy scale (2,2,2) and child local
        /// (1,0,0) gives position (12,0,0). When setting, an axis with zero parent scale gets local
        /// 0.
        /// </summary>
        public Vector3 lossyScale { get { return parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl); } }
        public Vector3 position
        {
            get { return parentT == null ? localPos : parentT.position + Vector3.Scale(parentT.lossyScale, localPos); }
            set
            {
                if (parentT == null) { localPos = value; return; }
                Vector3 s = parentT.lossyScale, d = value - parentT.position;
                localPos = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
            }
        }

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }
        public Transform root { get { return parentT == null ? this : parentT.root; } }
        public int childCount { get { return children.Count; } }

        /// <summary>
        /// With worldPositionStays only the world position is restored; local scale and rotation
        /// stay as they were, unlike Unity, which also adjusts them so the world scale and rotation
        /// are kept.
        /// </summary>
        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            GameObject g = gameObject;
            bool was = g.activeInHierarchy;
            Vector3 world = position;
            if (parentT != null)
                parentT.children.Remove(this);
            else
                lock (EngineLoop.roots) EngineLoop.roots.Remove(g);
            parentT = p;
            if (p != null)
                p.children.Add(this);
            else if (!g.building && !g.asset)
                lock (EngineLoop.roots) EngineLoop.roots.Add(g);
            if (worldPositionStays)
                position = world;
            bool now = g.activeInHierarchy;
            if (was != now)
                Lifecycle.Transition(g, now);
        }

        public Transform GetChild(int index) { return children[index]; }

        /// <summary>Finds a child by name or by a slash path, inactive children included.</summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.children)
                    if (c.gameObject.name == part && !c.destroyed) { next = c; break; }
                if (next == null)
                    return null;
                t = next;
            }
            return t;
        }
        [Obsolete("FindChild has been deprecated. Use Find instead")]
        public Transform FindChild(string name) { return Find(name); }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }

    public class Time
    {
        /// <summary>
        /// realtimeSinceStartup counts from when this class's static fields are initialized, not
        /// from the start of the program as in Unity.
        /// </summary>
        static readonly Stopwatch clock = Stopwatch.StartNew();
        public static float time { get; internal set; }
        /// <summary>A fixed step: 1/32 s (exact in binary).</summary>
        public static float deltaTime { get { return 1f / 32f; } }
        /// <summary>The same step: timeScale is always 1 here.</summary>
        public static float unscaledDeltaTime { get { return deltaTime; } }
        internal static int frameCount;
        public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }
    }

    public class YieldInstruction { }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>
    /// Unity's CustomYieldInstruction also implements IEnumerator; this one has only keepWaiting,
    /// so it can be yielded from a coroutine but not iterated.
    /// </summary>
    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal bool done, endOfFrame;
        CustomYieldInstruction waitOn;
        float waitUntil = -1;
        int lastStep;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        /// <summary>Runs the routine up to its next yield and notes what it waits for.</summary>
        internal void Step()
        {
            lastStep = Time.frameCount;
            waitOn = null;
            waitUntil = -1;
            endOfFrame = false;
            try
            {
                done = !routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                done = true;
            }
            if (done)
                return;
            object y = routine.Current;
            // Any other yielded value, a Coroutine included, just resumes the routine on the next
            // frame, unlike Unity, where yielding a coroutine waits until that coroutine finishes.
            if (y is CustomYieldInstruction)
                waitOn = (CustomYieldInstruction)y;
            else if (y is WaitForSeconds)
                waitUntil = Time.time + ((WaitForSeconds)y).seconds;
            else if (y is WaitForEndOfFrame)
                endOfFrame = true;
        }

        internal bool Ready()
        {
            if (endOfFrame || lastStep >= Time.frameCount)
                return false;
            if (waitOn != null)
                return !waitOn.keepWaiting;
            return Time.time >= waitUntil;
        }
    }

    /// <summary>Calls the engine's magic methods by name, as Unity does.</summary>
    internal static class Lifecycle
    {
        static readonly Dictionary<string, MethodInfo> cache = new Dictionary<string, MethodInfo>();

        internal static MethodInfo Find(Type type, string name, Type arg)
        {
            string key = type.FullName + ":" + name + ":" + arg;
            MethodInfo m;
            lock (cache)
            {
                if (cache.TryGetValue(key, out m))
                    return m;
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo cand in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        if (cand.Name != name)
                            continue;
                        ParameterInfo[] ps = cand.GetParameters();
                        if (arg == null ? ps.Length == 0 : ps.Length == 1 && (arg == typeof(object) || ps[0].ParameterType.IsAssignableFrom(arg)))
                        {
                            m = cand;
                            break;
                        }
                    }
                }
                cache[key] = m;
            }
            return m;
        }

        /// <summary>Calls a method with no argument, or with one when value is given (or one that the method takes as null).</summary>
        internal static void Call(MonoBehaviour mb, string name, object value = null)
        {
            MethodInfo m = Find(mb.GetType(), name, value == null ? null : value.GetType());
            object[] args = null;
            if (m == null && value == null)
            {
                m = Find(mb.GetType(), name, typeof(object));
                args = new object[] { null };
            }
            else if (value != null)
                args = new[] { value };
            if (m == null)
                return;
            try
            {
                m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        internal static void Awaken(MonoBehaviour mb)
        {
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            if (mb.enabled && !mb.enableCalled && !mb.destroyed && mb.gameObject.activeInHierarchy)
                Enable(mb);
        }

        internal static void Enable(MonoBehaviour mb)
        {
            mb.enableCalled = true;
            Call(mb, "OnEnable");
        }

        /// <summary>
        /// Disabling ends all of the behaviour's coroutines, even when only enabled is set to
        /// false, unlike Unity, which keeps coroutines running on a disabled behaviour and stops
        /// them only when its game object is deactivated or it is destroyed.
        /// </summary>
        internal static void Disable(MonoBehaviour mb)
        {
            mb.enableCalled = false;
            foreach (Coroutine co in EngineLoop.coroutines)
                if (co.owner == mb)
                    co.done = true;
            Call(mb, "OnDisable");
        }

        /// <summary>Wakes or sends to sleep a subtree whose activeInHierarchy changed.</summary>
        internal static void Transition(GameObject g, bool active)
        {
            foreach (Component c in g.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.destroyed)
                    continue;
                if (active)
                {
                    if (g.activeInHierarchy)
                        Awaken(mb);
                }
                else if (mb.enableCalled)
                    Disable(mb);
            }
            foreach (Transform t in g.transform.children.ToArray())
                if (t.gameObject.activeSelf)
                    Transition(t.gameObject, active);
        }
    }

    /// <summary>Deep copy of a hierarchy with Unity's serialization rules.</summary>
    internal static class Cloner
    {
        internal static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject dst = Build(src, map);
            foreach (KeyValuePair<Object, Object> pair in new List<KeyValuePair<Object, Object>>(map))
                if (pair.Key is Component && !(pair.Key is Transform))
                    CopyFields(pair.Key, pair.Value, map, 0);
            return dst;
        }

        static GameObject Build(GameObject src, Dictionary<Object, Object> map)
        {
            var dst = new GameObject(src.name, true);
            dst.layer = src.layer;
            if (!src.activeSelf)
                dst.SetActive(false);
            dst.transform.localPosition = src.transform.localPosition;
            dst.transform.localScale = src.transform.localScale;
            dst.transform.localEulerAngles = src.transform.localEulerAngles;
            map[src] = dst;
            map[src.transform] = dst.transform;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed)
                    continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.go = dst;
                dst.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in src.transform.children)
            {
                GameObject cc = Build(child.gameObject, map);
                cc.transform.parentT = dst.transform;
                dst.transform.children.Add(cc.transform);
            }
            return dst;
        }

        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (Type t = type; t != null && t != typeof(object) && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (f.IsNotSerialized || f.IsInitOnly || typeof(Delegate).IsAssignableFrom(f.FieldType))
                        continue;
                    if (f.IsPublic || f.IsDefined(typeof(SerializeField), false))
                        yield return f;
                }
        }

        static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in SerializedFields(src.GetType()))
            {
                bool ok;
                object v = Copy(f.GetValue(src), f.FieldType, map, depth, out ok);
                if (ok)
                    f.SetValue(dst, v);
            }
        }

        static object Copy(object v, Type type, Dictionary<Object, Object> map, int depth, out bool ok)
        {
            ok = true;
            if (v == null)
                return null;
            Object o = v as Object;
            if (o != null)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Type vt = v.GetType();
            if (vt.IsValueType || v is string)
                return v;
            if (depth > 7)
            {
                ok = false;
                return null;
            }
            if (vt.IsArray)
            {
                var a = (Array)v;
                Array copy = Array.CreateInstance(vt.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                    copy.SetValue(Copy(a.GetValue(i), vt.GetElementType(), map, depth + 1, out ok), i);
                ok = true;
                return copy;
            }
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(vt);
                foreach (object item in (IList)v)
                    list.Add(Copy(item, vt.GetGenericArguments()[0], map, depth + 1, out ok));
                ok = true;
                return list;
            }
            if (vt.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(vt))
            {
                object copy = Activator.CreateInstance(vt, true);
                CopyFields(v, copy, map, depth + 1);
                return copy;
            }
            ok = false;
            return null;
        }
    }

    /// <summary>The frame loop of the stand-in: the host (or a test) calls Frame() once a frame.</summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<float, Action>> later = new List<KeyValuePair<float, Action>>();
        static string resourcesPath;

        public static IList<GameObject> Roots { get { return roots.AsReadOnly(); } }

        /// <summary>A copy of the roots, under their lock: a worker thread can make an object (a lazily made one) meanwhile.</summary>
        internal static GameObject[] RootsNow() { lock (roots) return roots.ToArray(); }

        public static string ResourcesPath
        {
            get
            {
                if (resourcesPath == null)
                {
                    string env = Environment.GetEnvironmentVariable("GAME_RESOURCES");
                    resourcesPath = !string.IsNullOrEmpty(env) ? env : Search(System.IO.Directory.GetCurrentDirectory()) ?? Search(AppDomain.CurrentDomain.BaseDirectory);
                }
                return resourcesPath;
            }
            set { resourcesPath = value; }
        }

        static string Search(string dir)
        {
            for (; dir != null; dir = System.IO.Path.GetDirectoryName(dir))
            {
                string p = System.IO.Path.Combine(dir, "Resources");
                if (System.IO.Directory.Exists(p))
                    return p;
            }
            return null;
        }

        internal static void Later(float seconds, Action action)
        {
            later.Add(new KeyValuePair<float, Action>(Time.time + seconds, action));
        }

        public static void Frames(int n)
        {
            for (int i = 0; i < n; i++)
                Frame();
        }

        public static void Frame()
        {
            Time.frameCount++;
            if (Time.frameCount > 1)
                Time.time += Time.deltaTime;
            GUILayout.BeginFrame();

            var live = new List<MonoBehaviour>();
            foreach (GameObject root in RootsNow())
                Gather(root, live);

            foreach (MonoBehaviour mb in live)
                if (!mb.started && Alive(mb))
                {
                    mb.started = true;
                    Lifecycle.Call(mb, "Start");
                }
            // Only Start, Update and OnGUI are called each frame, with OnGUI called once. Unity
            // also runs FixedUpdate and LateUpdate, and calls OnGUI several times a frame, once
            // for each GUI event.
            Pass(live, "Update");

            foreach (KeyValuePair<float, Action> item in later.ToArray())
                if (item.Key <= Time.time)
                {
                    later.Remove(item);
                    item.Value();
                }

            Resume(false);
            Pass(live, "OnGUI");
            Resume(true);
            coroutines.RemoveAll(c => c.done);
        }

        static void Gather(GameObject g, List<MonoBehaviour> live)
        {
            if (!g.activeInHierarchy)
                return;
            foreach (Component c in g.components)
                if (c is MonoBehaviour)
                    live.Add((MonoBehaviour)c);
            foreach (Transform t in g.transform.children)
                Gather(t.gameObject, live);
        }

        static bool Alive(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
        }

        static void Pass(List<MonoBehaviour> live, string method)
        {
            foreach (MonoBehaviour mb in live)
                if (mb.started && Alive(mb))
                    Lifecycle.Call(mb, method);
        }

        static void Resume(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done)
                    continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
                {
                    co.done = true;
                    continue;
                }
                if (endOfFrame ? co.endOfFrame : co.Ready())
                    co.Step();
            }
        }

        /// <summary>Destroys the whole scene and starts time again (a new scene, or a new test).</summary>
        public static void Reset()
        {
            // Under the lock throughout, so that an object made meanwhile on another thread comes into the new scene.
            lock (roots)
            {
                foreach (GameObject g in roots.ToArray())
                    Object.Destroy(g);
                roots.Clear();
            }
            coroutines.Clear();
            later.Clear();
            Time.time = 0;
            Time.frameCount = 0;
        }
    }
}
