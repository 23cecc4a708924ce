/*
 * Stand-in for the Unity engine's player loop (Unity itself is not here). The start program and
 * the tests drive it: they register the scene builder, then run frames on a virtual clock. One
 * frame runs Start, Update, the per-frame hooks (UniRx, LeanTween), coroutines, end-of-frame
 * coroutines, pending destroys and a pending scene load, in that order. Host lines (what a player
 * would see or hear) are printed and kept in Lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Host
    {
        /// Builds the named scene's objects; false for a scene the build does not hold.
        public static Func<string, bool> SceneBuilder;
        public static Func<string, bool> HasScene = name => true;
        public static event Action OnFrame;
        public static readonly List<string> Lines = new List<string>();
        public static bool Echo = true;
        public static string ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
        public static string CurrentScene;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Behaviour> pendingStart = new List<Behaviour>();
        internal static readonly List<CoroutineState> coroutines = new List<CoroutineState>();
        internal static readonly List<(Object obj, float at)> pendingDestroy = new List<(Object, float)>();
        internal static string pendingScene;
        internal static bool building;

        /// Marks a scene or placeholder object: it carries the engine's own components.
        public static void MarkPlaceholder(GameObject go) { go.placeholder = true; }
        /// Every live object, shown or hidden, in creation order.
        public static GameObject[] AllObjects => objects.FindAll(o => !o.destroyed).ToArray();
        public static Component[] ComponentsOf(GameObject go) => go.components.ToArray();

        public static void Print(string line)
        {
            Lines.Add(line);
            if (Echo) Console.WriteLine(line);
        }

        /// Forgets every object, coroutine and clock reading: a fresh start of the player.
        public static void Reset()
        {
            foreach (var go in objects.ToArray()) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
            objects.Clear(); pendingStart.Clear(); coroutines.Clear(); pendingDestroy.Clear();
            pendingScene = null; CurrentScene = null; Lines.Clear();
            Time.time = 0; Time.frameCount = 0;
            Random.InitState(0);
            ResetStatics?.Invoke();
        }

        /// Stand-ins that keep static state (timers, tweens, touch handlers) clear it here.
        public static event Action ResetStatics;

        public static void LoadScene(string name)
        {
            pendingScene = null;
            foreach (var go in objects.ToArray())
                if (go.transform.root.gameObject.dontDestroy == false && !go.destroyed) go.DestroyNow();
            objects.RemoveAll(o => o.destroyed);
            building = true;
            bool ok;
            try { ok = SceneBuilder != null && SceneBuilder(name); }
            finally { building = false; }
            CurrentScene = name;
            Print("[scene] " + name);
            foreach (var go in objects.ToArray())
                if (!go.destroyed && go.activeInHierarchy) go.Activate();
        }

        public static void Frame()
        {
            Time.frameCount++;
            Time.time += Time.deltaTime;
            foreach (var b in pendingStart.ToArray())
            {
                if (!b || !b.isActiveAndEnabled || b.started) continue;
                pendingStart.Remove(b);
                b.started = true;
                b.Call("Start");
            }
            foreach (var go in objects.ToArray())
                foreach (var c in go.components.ToArray())
                    if (c is Behaviour b && b && b.started && b.isActiveAndEnabled) b.Call("Update");
            OnFrame?.Invoke();
            RunCoroutines(false);
            RunCoroutines(true);
            foreach (var d in pendingDestroy.ToArray())
                if (d.at <= Time.time)
                {
                    pendingDestroy.Remove(d);
                    if (d.obj) d.obj.DestroyNow();
                }
            objects.RemoveAll(o => o.destroyed);
            if (pendingScene != null) LoadScene(pendingScene);
        }

        public static void Wait(float seconds)
        {
            float end = Time.time + seconds - Time.deltaTime / 2;
            do Frame(); while (Time.time < end);
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var c in coroutines.ToArray())
            {
                if (c.done) { coroutines.Remove(c); continue; }
                if (!c.owner || !c.owner.gameObject.activeInHierarchy) { c.done = true; coroutines.Remove(c); continue; }
                if (c.endOfFrame != endOfFrame) continue;
                if (c.startedFrame == Time.frameCount && !endOfFrame) continue;
                if (c.waitUntil > Time.time + 1e-4f) continue;
                if (c.waitFor != null && !c.waitFor.done) continue;
                Step(c);
                if (c.done) coroutines.Remove(c);
            }
        }

        internal static void Step(CoroutineState c)
        {
            c.endOfFrame = false; c.waitUntil = 0; c.waitFor = null;
            while (c.stack.Count > 0)
            {
                var top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); c.done = true; return; }
                if (!more) { c.stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
                if (y is WaitForSeconds w) c.waitUntil = Time.time + w.seconds;
                else if (y is WaitForEndOfFrame) c.endOfFrame = true;
                else if (y is Coroutine other) c.waitFor = other.state;
                c.startedFrame = Time.frameCount;
                return;
            }
            c.done = true;
        }
    }

    public sealed class Coroutine
    {
        internal CoroutineState state;
    }

    internal class CoroutineState
    {
        public MonoBehaviour owner;
        public Stack<IEnumerator> stack = new Stack<IEnumerator>();
        public float waitUntil;
        public bool endOfFrame;
        public CoroutineState waitFor;
        public int startedFrame;
        public bool done;
    }
}
