// Stand-in for the Unity engine's player loop (engine not rebuilt): the host's entry to run frames, and the object registry.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineHost
    {
        // Scene name -> the MonoBehaviour at that scene's root (filled by the host).
        public static Dictionary<string, Type> Scenes { get; } = new Dictionary<string, Type>();
        // Folder of the PlayerPrefs file.
        public static string PrefsFolder { get; set; } = ".";
        // Set by Application.Quit.
        public static bool QuitRequested { get; set; }

        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();

        internal static void Register(GameObject go) { objects.Add(go); }

        // Scene objects that exist (not assets, not destroyed), in creation order.
        internal static List<GameObject> LiveObjects() { return objects.Where(g => !g.destroyed && !g.isAsset).ToList(); }

        // Runs frames until done() holds or maxFrames have run; returns done().
        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            for (int i = 0; i < maxFrames && !done(); i++) RunFrame();
            return done();
        }

        // One frame: time advances, pending scene loads happen, Start, Update, coroutines, LateUpdate,
        // end-of-frame coroutines, then the destroys queued during the frame.
        public static void RunFrame()
        {
            // While HTTP requests run, a frame also lets a little real time pass.
            if (HttpExchange.AnyInFlight) System.Threading.Thread.Sleep(2);
            Time.Advance();
            SceneManagement.SceneManager.ProcessPending();

            foreach (var b in ActiveBehaviours())
                if (!b.started && b.isActiveAndEnabled && !b.destroyed) Lifecycle.RunStart(b);
            foreach (var b in ActiveBehaviours())
                if (b.started && b.isActiveAndEnabled && !b.destroyed) Lifecycle.Message(b, "Update");
            Coroutines.StepAll(false);
            foreach (var b in ActiveBehaviours())
                if (b.started && b.isActiveAndEnabled && !b.destroyed) Lifecycle.Message(b, "LateUpdate");
            UI.LayoutPass.RunAll();
            Coroutines.StepAll(true);
            ProcessDestroys();
        }

        // Enabled behaviours on active objects, parents before children, roots in creation order.
        static List<MonoBehaviour> ActiveBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (var go in ActiveRoots()) Collect(go, list);
            return list;
        }

        internal static List<GameObject> ActiveRoots()
        {
            var roots = new List<GameObject>();
            foreach (var go in objects)
                if (!go.destroyed && !go.isAsset && go.activeSelfFlag && go.transform.parentTransform == null) roots.Add(go);
            return roots;
        }

        static void Collect(GameObject go, List<MonoBehaviour> list)
        {
            foreach (var c in go.components)
                if (c is MonoBehaviour b && b.enabled && !b.destroyed) list.Add(b);
            foreach (var child in go.transform.children)
                if (child.gameObject.activeSelfFlag && !child.gameObject.destroyed) Collect(child.gameObject, list);
        }

        // Destroys every object, clears coroutines, scenes and time (for tests).
        public static void Reset()
        {
            foreach (var go in objects.ToList())
                if (!go.destroyed && go.transform.parentTransform == null) DestroyNow(go);
            objects.Clear();
            destroyQueue.Clear();
            Coroutines.Clear();
            Time.Reset();
            Screen.Reset();
            SceneManagement.SceneManager.Reset();
            QuitRequested = false;
            PlayerPrefs.Reload();
        }

        internal static void QueueDestroy(Object obj, float delay)
        {
            if (obj.destroyQueued && delay <= 0f) { destroyQueue.RemoveAll(e => ReferenceEquals(e.obj, obj)); }
            obj.destroyQueued = true;
            destroyQueue.Add((obj, Time.time + delay));
        }

        // Destroys what is due, including what OnDestroy handlers destroy in turn.
        static void ProcessDestroys()
        {
            while (true)
            {
                var due = destroyQueue.Where(e => e.at <= Time.time).ToList();
                if (due.Count == 0) return;
                destroyQueue.RemoveAll(e => e.at <= Time.time);
                foreach (var e in due) if (!e.obj.destroyed) DestroyNow(e.obj);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                var all = go.Descendants(true).ToList();
                foreach (var g in all)
                    if (g.activeInHierarchy)
                        foreach (var c in g.components.ToList())
                            if (c is MonoBehaviour b) { Lifecycle.Disable(b); }
                foreach (var g in all)
                    foreach (var c in g.components.ToList())
                        if (c is MonoBehaviour b)
                        {
                            Coroutines.Stop(b, co => true);
                            if (b.awoken) Lifecycle.Message(b, "OnDestroy");
                        }
                var p = go.transform.parentTransform;
                if (p != null) { p.children.Remove(go.transform); go.transform.parentTransform = null; }
                foreach (var g in all)
                {
                    foreach (var c in g.components) c.destroyed = true;
                    g.destroyed = true;
                    objects.Remove(g);
                }
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            }
            else if (obj is Component comp)
            {
                if (comp is MonoBehaviour b)
                {
                    if (comp.gameObject.activeInHierarchy) Lifecycle.Disable(b);
                    Coroutines.Stop(b, co => true);
                    if (b.awoken) Lifecycle.Message(b, "OnDestroy");
                }
                comp.gameObject.components.Remove(comp);
                comp.destroyed = true;
            }
            else obj.destroyed = true;
        }
    }
}
