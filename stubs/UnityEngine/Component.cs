// Stand-in for UnityEngine's Component, Behaviour and MonoBehaviour (engine not rebuilt): life cycle, coroutines, Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        [EngineState] internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go?.transform; } }
        public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T GetOrAddComponent<T>() where T : Component { return go.GetOrAddComponent<T>(); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
        public T[] GetComponentsInParent<T>() { return go.GetComponentsInParent<T>(); }

        public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }
    }

    public class Behaviour : Component
    {
        bool m_Enabled = true;
        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (this is MonoBehaviour mb && go != null && go.activeInHierarchy && mb.awoken && !destroyed)
                {
                    if (value) Lifecycle.Enable(mb); else Lifecycle.Disable(mb);
                }
            }
        }
        public bool isActiveAndEnabled { get { return m_Enabled && go != null && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        [EngineState] internal bool awoken, started, onEnableCalled;
        [EngineState] internal readonly List<Coroutine> running = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (go == null || !go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return Coroutines.Start(this, routine);
        }
        // Starts routine; hands back null when there is none or it already ended within its first
        // step (nothing to wait for).
        public Coroutine StartCoroutine_FastNull(IEnumerator routine)
        {
            if (routine == null) return null;
            Coroutine co = StartCoroutine(routine);
            return co != null && co.done ? null : co;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) Coroutines.Stop(this, c => c == routine); }
        public void StopCoroutine(IEnumerator routine) { if (routine != null) Coroutines.Stop(this, c => c.root == routine); }
        public void StopAllCoroutines() { Coroutines.Stop(this, c => true); }

        public void Invoke(string methodName, float time) { Coroutines.Start(this, InvokeRoutine(methodName, time)); }

        IEnumerator InvokeRoutine(string methodName, float time)
        {
            if (time > 0f) yield return new WaitForSeconds(time);
            var m = Lifecycle.FindMethod(GetType(), methodName, 0);
            if (m == null) { Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called."); yield break; }
            Lifecycle.Call(this, m);
        }
    }

    // Calls the engine's messages (Awake, OnEnable, Start, Update, ...) on behaviours, by name, as the engine does.
    static class Lifecycle
    {
        static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            lock (cache)
            {
                if (cache.TryGetValue((type, name, argCount), out var m)) return m;
                for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length == argCount && !mi.ContainsGenericParameters);
                    if (m != null) break;
                }
                cache[(type, name, argCount)] = m;
                return m;
            }
        }

        internal static object Call(MonoBehaviour b, MethodInfo m, object arg = null)
        {
            try { return m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { Debug.LogException(e); }
            return null;
        }

        internal static object Message(MonoBehaviour b, string name)
        {
            var m = FindMethod(b.GetType(), name, 0);
            return m == null ? null : Call(b, m);
        }

        internal static bool SendMessageTo(GameObject go, string name, object arg)
        {
            bool any = false;
            foreach (var c in go.components.ToList())
            {
                if (!(c is MonoBehaviour b) || b.destroyed) continue;
                var m = arg != null ? FindMethod(b.GetType(), name, 1) : null;
                m = m ?? FindMethod(b.GetType(), name, 0) ?? FindMethod(b.GetType(), name, 1);
                if (m == null) continue;
                any = true;
                Call(b, m, arg);
            }
            return any;
        }

        internal static void Activate(Component c)
        {
            if (!(c is MonoBehaviour b) || c.destroyed) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Message(b, "Awake");
            }
            if (b.enabled && !b.destroyed && b.go.activeInHierarchy) Enable(b);
        }

        internal static void Enable(MonoBehaviour b)
        {
            if (b.onEnableCalled) return;
            b.onEnableCalled = true;
            Message(b, "OnEnable");
        }

        internal static void Disable(MonoBehaviour b)
        {
            if (!b.onEnableCalled) return;
            b.onEnableCalled = false;
            Message(b, "OnDisable");
        }

        internal static void RunStart(MonoBehaviour b)
        {
            b.started = true;
            var r = Message(b, "Start");
            if (r is IEnumerator e) Coroutines.Start(b, e);
        }

        // The active-in-hierarchy state of every object under go, before a change.
        internal static List<(GameObject, bool)> Snapshot(GameObject go)
        {
            return go.Descendants(true).Select(g => (g, g.activeInHierarchy)).ToList();
        }

        // Calls Awake/OnEnable on what became active and OnDisable on what became inactive
        // (whose coroutines stop), parents first.
        internal static void Apply(List<(GameObject, bool)> before)
        {
            foreach (var (g, was) in before)
            {
                if (g.destroyed) continue;
                bool now = g.activeInHierarchy;
                if (now == was) continue;
                foreach (var c in g.components.ToList())
                {
                    if (!(c is MonoBehaviour b) || b.destroyed) continue;
                    if (now)
                    {
                        if (!g.activeInHierarchy) break;
                        Activate(b);
                    }
                    else
                    {
                        Disable(b);
                        Coroutines.Stop(b, co => true);
                    }
                }
            }
        }
    }
}
