// Stand-in for Unity (UnityEngine): behaviours, coroutines and the frame loop on a simulated clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// The routine runs to its first yield at once, as in Unity. Here it also starts on an
        /// inactive object, where Unity refuses and logs an error; the next Frame then drops it.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = this, routine = routine };
            if (Engine.Advance(c)) Engine.routines.Add(c);
            return c;
        }

        public void StopCoroutine(Coroutine routine) => Engine.routines.Remove(routine);

        public void StopAllCoroutines() => Engine.routines.RemoveAll(r => r.owner == this);

        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        internal void Call(string method)
        {
            if (!messages.TryGetValue((GetType(), method), out MethodInfo m))
                messages[(GetType(), method)] = m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (m == null) return;
            try { m.Invoke(this, null); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frame;
        internal double wakeAt;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitUntil
    {
        internal readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    /// <summary>
    /// The host's side of the stand-in: the loaded objects, the build list the player registers and
    /// one frame at a time on a simulated clock.
    /// </summary>
    public static class Engine
    {
        public const float deltaTime = 0.02f;
        public static readonly Dictionary<int, Action> buildList = new Dictionary<int, Action>();
        public static Action<int> sceneLoaded;

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static int pendingScene = -1;
        static List<MonoBehaviour> unawake;
        static int frame;
        static double scaledTime;

        public static IReadOnlyList<GameObject> Roots => roots;

        public static bool Busy => routines.Count > 0 || pendingScene >= 0 || behaviours.Exists(b => !b.started && Runs(b));

        static bool Runs(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

        internal static void Added(MonoBehaviour b)
        {
            behaviours.Add(b);
            if (unawake != null) unawake.Add(b);
            else if (b.gameObject.activeInHierarchy) b.Call("Awake");
        }

        internal static bool Advance(Coroutine c)
        {
            try
            {
                if (!c.routine.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                return false;
            }
            c.frame = frame;
            if (c.routine.Current is WaitForSeconds wait) c.wakeAt = scaledTime + wait.seconds;
            return true;
        }

        static bool Ready(Coroutine c) => c.frame < frame && c.routine.Current switch
        {
            WaitForSeconds _ => scaledTime >= c.wakeAt - 1e-6,
            WaitUntil until => until.predicate(),
            _ => true,
        };

        /// <summary>Runs one frame: Start, Update, the coroutines, then a pending scene load.</summary>
        public static void Frame()
        {
            frame++;
            scaledTime += deltaTime * Time.timeScale;
            behaviours.RemoveAll(b => b.destroyed);
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.started && Runs(b) && !b.destroyed) { b.started = true; b.Call("Start"); }
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.started && Runs(b) && !b.destroyed) b.Call("Update");
            foreach (Coroutine c in routines.ToArray())
            {
                if (!routines.Contains(c)) continue;
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) routines.Remove(c);
                else if (Ready(c) && !Advance(c)) routines.Remove(c);
            }
            if (pendingScene >= 0) Load();
        }

        static void Load()
        {
            int index = pendingScene;
            pendingScene = -1;
            foreach (GameObject root in roots.ToArray())
                if (!root.kept) Object.Destroy(root);
            routines.RemoveAll(r => r.owner.destroyed);
            BuildScene(buildList[index]);
            sceneLoaded?.Invoke(index);
        }

        /// <summary>Lays out a scene, then wakes its behaviours once all their fields are set.</summary>
        static void BuildScene(Action layout)
        {
            unawake = new List<MonoBehaviour>();
            layout();
            List<MonoBehaviour> woken = unawake;
            unawake = null;
            foreach (MonoBehaviour b in woken)
                if (!b.destroyed && b.gameObject.activeInHierarchy) b.Call("Awake");
        }

        /// <summary>Destroys every object, kept ones too, for a new game.</summary>
        public static void Reset()
        {
            foreach (GameObject root in roots.ToArray()) Object.Destroy(root);
            behaviours.Clear();
            routines.Clear();
            pendingScene = -1;
            Time.timeScale = 1f;
        }
    }
}
