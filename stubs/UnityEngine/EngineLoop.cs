// Stand-in for Unity's player loop: Awake/Start/Update order, Invoke, coroutines and deferred
// Destroy, driven one frame at a time by the host (host/) and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class EngineLoop
    {
        /// <summary>
        /// Each frame adds this fixed 0.02 seconds to the clock that Invoke uses, whereas Unity
        /// advances its time by the real length of each frame.
        /// </summary>
        private const float FrameTime = 0.02f;

        private sealed class PendingInvoke
        {
            public MonoBehaviour target;
            public MethodInfo method;
            public double due;
            public int frame;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Object> toDestroy = new List<Object>();
        private static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();
        private static int frame;
        private static double time;
        private static long coroutineCount;

        /// <summary>Empties the scene and all engine state.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects)
            {
                if (!g.InScene) continue;
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
            objects.Clear();
            behaviours.Clear();
            invokes.Clear();
            foreach (Coroutine c in coroutines) c.done = true;
            coroutines.Clear();
            toDestroy.Clear();
            frame = 0;
            time = 0;
            WWW.ResetNetwork();
            Input.Reset();
            PlayerPrefs.Reset();
            Screen.fullScreen = true;
        }

        /// <summary>True while Awake/Start, invokes, coroutines, requests, destroys or fed input are pending.</summary>
        public static bool Busy
        {
            get
            {
                if (invokes.Count > 0 || coroutines.Count > 0 || toDestroy.Count > 0 || WWW.InFlight > 0 || Input.Pending) return true;
                foreach (MonoBehaviour mb in behaviours)
                    if ((!mb.awoken || (!mb.started && mb.enabled)) && mb.go.Live) return true;
                return false;
            }
        }

        /// <summary>Runs frames until nothing is pending; returns how many frames ran.</summary>
        public static int RunUntilIdle(int maxFrames = 20000)
        {
            int n = 0;
            while (n < maxFrames && Busy)
            {
                RunFrame();
                n++;
                if (WWW.InFlight > 0) Thread.Sleep(1);
            }
            return n;
        }

        public static void RunFrame()
        {
            // Awake for everything live, looping so objects made in Awake are awoken before any Start.
            bool any = true;
            // Awake runs at the start of the next frame after a script is added or instantiated,
            // while Unity calls it at once, inside AddComponent or Instantiate, when the object is
            // active.
            while (any)
            {
                any = false;
                foreach (MonoBehaviour mb in behaviours.ToArray())
                {
                    if (mb.awoken || mb.destroyed || !mb.go.Live) continue;
                    mb.awoken = true;
                    any = true;
                    CallLifecycle(mb, "Awake");
                }
            }

            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                if (!mb.awoken || mb.started || !mb.enabled || mb.destroyed || !mb.go.Live) continue;
                mb.started = true;
                CallLifecycle(mb, "Start");
            }

            foreach (MonoBehaviour mb in behaviours.ToArray())
            {
                // This loop calls only Awake, Start and Update; Unity also calls OnEnable,
                // OnDisable, LateUpdate, FixedUpdate and OnDestroy.
                if (mb.started && mb.enabled && !mb.destroyed && mb.go.Live) CallLifecycle(mb, "Update");
            }

            RunInvokes();
            RunCoroutines();
            RunDestroys();
            Input.EndFrame();
            frame++;
            time += FrameTime;
        }

        internal static void Register(GameObject g) { objects.Add(g); }

        internal static void Register(Component c)
        {
            if (c is MonoBehaviour mb) behaviours.Add(mb);
        }

        internal static GameObject FindActive(string name)
        {
            foreach (GameObject g in objects)
                if (g.name == name && g.Live) return g;
            return null;
        }

        // ---- calls by name ----

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (methodCache.TryGetValue((type, name), out MethodInfo cached)) return cached;
            MethodInfo found = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                                    null, Type.EmptyTypes, null);
            }
            methodCache[(type, name)] = found;
            return found;
        }

        /// <summary>Calls a parameterless method; an exception is logged and goes no further.</summary>
        internal static void SafeCall(MonoBehaviour target, MethodInfo method)
        {
            try
            {
                object result = method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
                if (result is IEnumerator routine) StartCoroutine(target, routine);
            }
            catch (Exception e)
            {
                Debug.Log(e);
            }
        }

        private static void CallLifecycle(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m != null) SafeCall(mb, m);
        }

        /// <summary>Animation events: calls the method on every script of the object, as SendMessage does.</summary>
        internal static void SendEvent(GameObject g, string functionName)
        {
            bool received = false;
            foreach (Component c in g.components.ToArray())
            {
                if (!(c is MonoBehaviour mb)) continue;
                MethodInfo m = FindMethod(mb.GetType(), functionName);
                if (m == null) continue;
                received = true;
                SafeCall(mb, m);
            }
            if (!received) Debug.Log("AnimationEvent '" + functionName + "' on '" + g.name + "' has no receiver");
        }

        internal static void ScheduleInvoke(MonoBehaviour target, string methodName, float delay)
        {
            MethodInfo m = FindMethod(target.GetType(), methodName);
            if (m == null)
            {
                Debug.Log("Trying to Invoke method: " + target.GetType().Name + "." + methodName + " couldn't be called.");
                return;
            }
            invokes.Add(new PendingInvoke { target = target, method = m, due = time + delay, frame = frame });
        }

        private static void RunInvokes()
        {
            List<PendingInvoke> due = invokes.Where(i => i.frame < frame && i.due <= time + 1e-6).OrderBy(i => i.due).ToList();
            foreach (PendingInvoke i in due)
            {
                invokes.Remove(i);
                if (!i.target.destroyed) SafeCall(i.target, i.method);
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new ArgumentNullException(nameof(routine));
            if (!owner.go.activeInHierarchy)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + owner.go.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = owner, order = coroutineCount++ };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        /// <summary>Runs the coroutine to its next yield; nested IEnumerators run inline.</summary>
        private static void Step(Coroutine co)
        {
            while (true)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.Log(e);
                    Finish(co);
                    return;
                }
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                if (top.Current is IEnumerator inner) { co.stack.Push(inner); continue; }
                co.waitingFor = top.Current;
                co.waitFrame = frame;
                return;
            }
        }

        private static void Finish(Coroutine co)
        {
            co.done = true;
            coroutines.Remove(co);
        }

        private static bool Ready(Coroutine co)
        {
            if (co.waitFrame >= frame) return false;
            if (co.waitingFor is WWW www) return www.isDone;
            if (co.waitingFor is Coroutine other) return other.done;
            // Any other yielded value, a wait instruction included, resumes on the next frame
            // here, whereas Unity holds WaitForSeconds for its duration and WaitForEndOfFrame
            // until the end of the same frame.
            return true;
        }

        private static void RunCoroutines()
        {
            // Plain yields first, in start order, then those waiting on requests, in request order.
            List<Coroutine> ready = coroutines.Where(Ready)
                .OrderBy(c => c.waitingFor is WWW ? 1 : 0)
                .ThenBy(c => c.waitingFor is WWW w ? w.sequence : c.order)
                .ToList();
            foreach (Coroutine co in ready)
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.go.Live) { Finish(co); continue; }
                Step(co);
            }
        }

        internal static void StopCoroutinesUnder(GameObject root)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                for (Transform t = co.owner.go.transform; t != null; t = t.parentTransform)
                {
                    if (t == root.transform) { Finish(co); break; }
                }
            }
        }

        // ---- destroy ----

        internal static void ScheduleDestroy(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject g && !g.InScene) return;
            if (obj is Component c && !c.go.InScene) return;
            toDestroy.Add(obj);
        }

        private static void RunDestroys()
        {
            if (toDestroy.Count == 0) return;
            Object[] batch = toDestroy.ToArray();
            toDestroy.Clear();
            foreach (Object obj in batch)
            {
                if (obj.destroyed) continue;
                if (obj is GameObject g)
                {
                    g.transform.Attach(null);
                    MarkDestroyed(g);
                }
                else if (obj is Transform)
                {
                    Debug.Log("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                }
                else if (obj is Component c)
                {
                    c.destroyed = true;
                    c.go.components.Remove(c);
                }
                else
                {
                    obj.destroyed = true;
                }
            }
            objects.RemoveAll(g => g.destroyed);
            behaviours.RemoveAll(b => b.destroyed);
            invokes.RemoveAll(i => i.target.destroyed);
            foreach (Coroutine co in coroutines.ToArray())
                if (co.owner.destroyed) Finish(co);
        }

        private static void MarkDestroyed(GameObject g)
        {
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
            foreach (Transform child in g.transform.children) MarkDestroyed(child.go);
        }
    }
}
