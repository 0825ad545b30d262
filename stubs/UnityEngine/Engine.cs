// Stand-in for the Unity player loop, its clock and scene loading. Not a Unity class: the host
// (example/) and the tests drive the game through it: they register a builder per scene, load
// one, run frames and send messages, as the engine and its event system would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The clock here moves exactly 0.02 s each frame, so deltaTime is always 0.02; in Unity
        /// deltaTime is the real time the last frame took and varies from frame to frame.
        /// </summary>
        public static float time { get { return (float)Engine.now; } }
        public static float deltaTime { get { return Engine.Step_; } }
        public static float fixedDeltaTime { get { return Engine.Step_; } }
    }

    public static class Engine
    {
        // One frame is one fixed step of 0.02 s of the stand-in's own clock.
        internal const float Step_ = 0.02f;
        internal static long frame;
        internal static double now { get { return frame * (double)Step_; } }
        internal static bool building;
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static string pendingScene;

        public static string sceneName { get; private set; }
        public static bool quitRequested { get; internal set; }

        internal class Invocation
        {
            internal MonoBehaviour owner;
            internal string method;
            internal double at;
            internal float repeat;
        }

        internal static void Register(GameObject go) { objects.Add(go); }
        internal static void Unregister(GameObject go) { objects.Remove(go); }

        public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed && !o.isAsset).ToArray(); } }

        // The first active object of that name, in the order the objects were made.
        public static GameObject Find(string name) { return Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        public static void LoadScene(string name)
        {
            pendingScene = null;
            foreach (GameObject go in Objects.Where(o => o.transform.parent == null)) go.DestroyAll();
            coroutines.Clear();
            invokes.Clear();
            sceneName = name;
            building = true;
            try { scenes[name](); }
            finally { building = false; }
            foreach (GameObject go in Objects)
                foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
                    if (!b.awoken) b.Awaken();
        }

        public static void Run(float seconds)
        {
            long frames = (long)Math.Round(seconds / Step_);
            for (long i = 0; i < frames && !quitRequested; i++) Frame();
        }

        public static void Frame()
        {
            frame++;
            List<MonoBehaviour> live = Objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.awoken && b.enabled).ToList();
            // Exactly one FixedUpdate and one physics step run per frame here; Unity runs as many,
            // zero or more, as it needs to keep pace with fixedDeltaTime.
            foreach (MonoBehaviour b in live) if (b.started) Message(b, "FixedUpdate");
            Physics.Simulate();
            Resume(c => c.waiting is WaitForFixedUpdate);
            foreach (MonoBehaviour b in live)
            {
                if (!b.started && !b.destroyed) { b.started = true; Message(b, "Start"); }
            }
            foreach (MonoBehaviour b in live) if (!b.destroyed && b.enabled && b.gameObject.activeInHierarchy) Message(b, "Update");
            Resume(c => c.waiting == null || (c.waiting is WaitForSeconds && now + 1e-6 >= c.until));
            foreach (Invocation i in invokes.Where(i => now + 1e-6 >= i.at).ToArray())
            {
                if (i.repeat >= 0) i.at += i.repeat; else invokes.Remove(i);
                if (!i.owner.destroyed) Message(i.owner, i.method);
            }
            Input.EndFrame();
            if (pendingScene != null) LoadScene(pendingScene);
        }

        static void Resume(Func<Coroutine, bool> ready)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (c.frame < frame && coroutines.Contains(c) && ready(c)) Step(c);
        }

        internal static void Step(Coroutine c)
        {
            if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); return; }
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Debug.LogError(e); more = false; }
            if (!more) { coroutines.Remove(c); return; }
            c.waiting = c.routine.Current;
            c.frame = frame;
            WaitForSeconds wait = c.waiting as WaitForSeconds;
            if (wait != null) c.until = now + wait.seconds;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invokes.Add(new Invocation { owner = owner, method = method, at = now + time, repeat = repeat });
        }

        static MethodInfo Find(Type type, string name, int args)
        {
            string key = type.FullName + "." + name + "/" + args;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
            methods[key] = found;
            return found;
        }

        internal static void Message(MonoBehaviour b, string name) { Call(b, name, null, 0); }

        static object Call(MonoBehaviour b, string name, object arg, int args)
        {
            MethodInfo m = Find(b.GetType(), name, args);
            if (m == null) return null;
            object[] values = args == 0 ? null : new[] { Convert(arg, m.GetParameters()[0].ParameterType) };
            try { return m.Invoke(b, values); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); return null; }
        }

        static object Convert(object arg, Type type)
        {
            if (arg == null || type.IsInstanceOfType(arg)) return arg;
            if (arg is Vector2 && type == typeof(Vector3)) { Vector2 v = (Vector2)arg; return new Vector3(v.x, v.y, 0); }
            if (type.IsEnum) return Enum.Parse(type, arg.ToString(), true);
            return System.Convert.ChangeType(arg, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        // SendMessage: calls the method on every behaviour of the object; gives what the last one
        // returned.
        public static object Send(GameObject go, string name, object arg)
        {
            object result = null;
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
            {
                if (b.destroyed) continue;
                object r = Call(b, name, arg, arg == null ? 0 : 1);
                if (r != null) result = r;
            }
            return result;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Unity loads the scene at the end of the frame; so does the stand-in's frame loop.
        public static void LoadScene(string sceneName) { Engine.pendingScene = sceneName; }
    }
}
