// Stand-in for the Unity engine: the player loop, time, input, prefs, resources, and the host-facing EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>What the host program (a test, the example) calls to drive the engine.</summary>
    public static class EngineHost
    {
        /// <summary>Empties the scene and the engine's state (time, input, prefs and their file, loaded resources) and names the active scene.</summary>
        public static void Reset(string scene = "")
        {
            foreach (GameObject g in Engine.objects) g.dead = true;
            Engine.objects.Clear();
            Engine.invokes.Clear(); Engine.coroutines.Clear(); Engine.destroyQueue.Clear();
            Engine.frame = 0; Engine.pendingScene = null; Engine.activeScene = scene;
            Engine.axes.Clear(); Engine.keysDown.Clear();
            Physics.touching.Clear();
            Resources.cache.Clear();
            PlayerPrefs.Clear();
            SceneManager.Clear();
            Random.InitState(0);
        }

        /// <summary>Runs one frame of 1/60 s; FixedUpdate runs at 50 a second, before Update.</summary>
        public static void Frame() { Engine.Frame(); }

        public static void Run(float seconds) { for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Engine.Frame(); }

        /// <summary>Input.GetKeyDown answers true for the key during the next frame.</summary>
        public static void PressKey(KeyCode key) { Engine.keysDown.Add(key); }

        public static void SetAxis(string name, float value) { Engine.axes[name] = value; }
    }

    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(Object obj, double due)> destroyQueue = new List<(Object, double)>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static int frame;
        internal static string activeScene = "", pendingScene;
        internal static bool loadingAsset;
        const double Eps = 1e-4;

        internal static double now { get { return frame / 60.0; } }

        static bool Due(double t) { return now + Eps >= t; }

        internal static IEnumerable<MonoBehaviour> Behaviours(GameObject g)
        {
            return g.GetComponentsInChildren<MonoBehaviour>(true);
        }

        static List<Component> Live()
        {
            return objects.Where(g => !g.dead && g.activeInHierarchy).SelectMany(g => g.components).Where(c => !c.dead && (!(c is Behaviour b) || b.enabled)).ToList();
        }

        internal static void Frame()
        {
            if (pendingScene != null)
            {
                foreach (GameObject g in objects.ToList()) if (g.transform.parent == null) Remove(g);
                activeScene = pendingScene; pendingScene = null;
                SceneManager.Loaded();
            }
            frame++;
            foreach (MonoBehaviour b in Live().OfType<MonoBehaviour>())
                if (!b.started && !b.dead) { b.started = true; Send(b, "Start"); }
            // The fixed steps follow the frame count, not real time. Frame 1 runs none (0 to 0),
            // frame 2 runs one (0 to 1), and every 60 frames run exactly 50. Unity instead runs as
            // many fixed steps as the real elapsed time needs.
            for (int step = (frame - 1) * 5 / 6; step < frame * 5 / 6; step++)
                foreach (MonoBehaviour b in Live().OfType<MonoBehaviour>()) if (b.started && !b.dead) Send(b, "FixedUpdate");
            Physics.Step();
            foreach (Component c in Live())
                if (c is MonoBehaviour b) { if (b.started && !b.dead) Send(b, "Update"); }
                else c.Tick();
            List<(MonoBehaviour target, string method, double due)> due;
            while ((due = invokes.Where(i => Due(i.due)).OrderBy(i => i.due).ToList()).Count > 0)
                foreach (var i in due) { invokes.Remove(i); if (!i.target.dead) Send(i.target, i.method); }
            foreach (Coroutine c in coroutines.ToList()) if (Due(c.resumeAt)) Step(c);
            foreach (MonoBehaviour b in Live().OfType<MonoBehaviour>()) if (b.started && !b.dead) Send(b, "LateUpdate");
            keysDown.Clear();
            foreach (var d in destroyQueue.Where(d => Due(d.due)).ToList()) { destroyQueue.Remove(d); Remove(d.obj); }
        }

        /// <summary>Runs a coroutine to its next yield; WaitForSeconds resumes it after that time, anything else at the next frame.</summary>
        internal static void Step(Coroutine c)
        {
            coroutines.Remove(c);
            if (c.owner.dead || !c.routine.MoveNext()) return;
            c.resumeAt = c.routine.Current is WaitForSeconds w ? now + w.seconds : now + 1 / 60.0;
            coroutines.Add(c);
        }

        /// <summary>Calls a message by name, found on the script's class or its base classes; a one-parameter message gets the argument.</summary>
        internal static object Send(MonoBehaviour b, string name, object arg = null)
        {
            Type type = b.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
                methods[(type, name)] = m;
            }
            if (m == null) return null;
            try { return m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            if (b.enabled) Send(b, "OnEnable");
        }

        internal static void Toggled(MonoBehaviour b, bool was)
        {
            bool isNow = b.isActiveAndEnabled;
            if (isNow && !was) Wake(b);
            if (was && !isNow) Send(b, "OnDisable");
        }

        internal static void Remove(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject g)
            {
                foreach (MonoBehaviour b in Behaviours(g)) if (b.isActiveAndEnabled) Send(b, "OnDisable");
                foreach (Transform t in g.GetComponentsInChildren<Transform>(true)) { t.gameObject.dead = true; objects.Remove(t.gameObject); foreach (Component c in t.gameObject.components) c.dead = true; }
                g.transform.parent?.children.Remove(g.transform);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour b && b.isActiveAndEnabled) Send(b, "OnDisable");
                c.dead = true;
                c.gameObject.components.Remove(c);
            }
            else obj.dead = true;
        }

        internal static T Instantiate<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = Clone(source, null, map);
            copy.name = source.name + "(Clone)";
            if (position.HasValue) { copy.transform.position = position.Value; copy.transform.rotation = rotation.Value; }
            foreach (MonoBehaviour b in copy.GetComponentsInChildren<MonoBehaviour>()) Wake(b);
            return (T)map[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(source.name) { tag = source.tag, activeSelfValue = source.activeSelfValue };
            map[source] = g;
            map[source.transform] = g.transform;
            if (source.transform is RectTransform r)
            {
                g.components[0] = g.transform = new RectTransform { gameObject = g, anchoredPosition = r.anchoredPosition };
            }
            if (parent != null) g.transform.parent = parent;
            g.transform.localPosition = source.transform.localPosition;
            g.transform.localRotation = source.transform.localRotation;
            g.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.Skip(1).Where(c => !c.dead))
            {
                var cc = (Component)c.Copy();
                cc.gameObject = g;
                cc.Cloned();
                g.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in source.transform.children.ToList()) Clone(child.gameObject, g.transform, map);
            return g;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Grows by exactly 1/60 for each frame, however long the frame really took, where Unity
        /// measures elapsed time.
        /// </summary>
        public static float time { get { return (float)Engine.now; } }
        /// <summary>
        /// Fixed at 1/60 even inside FixedUpdate, where Unity returns the fixed step of 0.02 s.
        /// </summary>
        public static float deltaTime { get { return 1f / 60f; } }
    }

    public enum KeyCode { None = 0, Escape = 27, Space = 32 }

    public static class Input
    {
        /// <summary>
        /// An axis that was never set reads 0 and never smooths, where Unity throws for an axis
        /// that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) { return Engine.axes.TryGetValue(axisName, out float v) ? v : 0f; }
        public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }
    }

    /// <summary>Nothing is drawn: there is no renderer.</summary>
    public static class Debug
    {
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public static class Application
    {
        /// <summary>There is no browser page: the script is printed.</summary>
        public static void ExternalEval(string script) { Console.WriteLine("ExternalEval: " + script); }
    }

    /// <summary>Kept as key=value lines in a plain text file, so a save survives a restart.</summary>
    public static class PlayerPrefs
    {
        internal static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
                return values;
            }
        }

        internal static void Clear() { values = new Dictionary<string, int>(); File.Delete(path); }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static int GetInt(string key, int defaultValue = 0) { return Values.TryGetValue(key, out int v) ? v : defaultValue; }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            // Each SetInt rewrites the whole file at once, where Unity writes on Save or on quit.
            File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value));
        }
    }

    /// <summary>
    /// Loads Resources/&lt;name&gt;.prefab beside the build: one object a line, indented two spaces a level, as
    /// "name | tag | Component, Component field=value"; a loaded prefab is an asset, outside the scene.
    /// </summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, GameObject> cache = new Dictionary<string, GameObject>();

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (!cache.TryGetValue(path, out GameObject root))
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
                cache[path] = root = File.Exists(file) ? Parse(File.ReadAllLines(file)) : null;
            }
            return systemTypeInstance.IsInstanceOfType(root) ? root : null;
        }

        static GameObject Parse(string[] lines)
        {
            var stack = new List<GameObject>();
            Engine.loadingAsset = true;
            try
            {
                foreach (string line in lines.Where(l => l.Trim().Length > 0 && !l.TrimStart().StartsWith("#")))
                {
                    int depth = (line.Length - line.TrimStart().Length) / 2;
                    string[] parts = line.Split('|').Select(p => p.Trim()).ToArray();
                    var g = new GameObject(parts[0]);
                    if (parts.Length > 1 && parts[1].Length > 0) g.tag = parts[1];
                    if (depth > 0) g.transform.parent = stack[depth - 1].transform;
                    stack.RemoveRange(depth, stack.Count - depth);
                    stack.Add(g);
                    if (parts.Length > 2)
                        foreach (string[] words in parts[2].Split(',').Select(s => s.Trim().Split(' ')))
                        {
                            Component c = g.AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(words[0]) ?? a.GetType("UnityEngine." + words[0])).First(t => t != null));
                            foreach (string[] kv in words.Skip(1).Select(w => w.Split('=')))
                            {
                                MemberInfo m = c.GetType().GetMember(kv[0]).First();
                                if (m is FieldInfo f) f.SetValue(c, Convert.ChangeType(kv[1], f.FieldType));
                                else ((PropertyInfo)m).SetValue(c, Convert.ChangeType(kv[1], ((PropertyInfo)m).PropertyType));
                            }
                        }
                }
            }
            finally { Engine.loadingAsset = false; }
            return stack.FirstOrDefault();
        }
    }
}
