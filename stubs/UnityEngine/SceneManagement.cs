// Stand-in for UnityEngine.SceneManagement: there are no scene files; a scene is built from EngineHost.Scenes (name -> root MonoBehaviour) with placeholder content.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene : IEquatable<Scene>
    {
        readonly int m_Handle;
        internal Scene(int handle) { m_Handle = handle; }
        public GameObject[] GetRootGameObjects()
        {
            int h = m_Handle;
            return EngineHost.LiveObjects().Where(g => g.transform.parentTransform == null && g.sceneHandle == h).ToArray();
        }
        public bool Equals(Scene other) { return m_Handle == other.m_Handle; }
        public override bool Equals(object o) { return o is Scene s && Equals(s); }
        public override int GetHashCode() { return m_Handle; }
        public static bool operator ==(Scene a, Scene b) { return a.m_Handle == b.m_Handle; }
        public static bool operator !=(Scene a, Scene b) { return a.m_Handle != b.m_Handle; }
    }

    public static class SceneManager
    {
        internal const int DontDestroyHandle = -2;
        const int FirstHandle = 1;
        internal static int ActiveHandle = FirstHandle;
        static int nextHandle = FirstHandle + 1;
        // Loaded scenes in load order: handle -> name. The first is the empty scene the player starts in.
        static readonly List<KeyValuePair<int, string>> loaded = new List<KeyValuePair<int, string>> { new KeyValuePair<int, string>(FirstHandle, "") };
        static readonly List<Pending> pending = new List<Pending>();

        sealed class Pending
        {
            internal string name;
            internal LoadSceneMode mode;
            internal AsyncOperation op;
        }

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        public static Scene GetActiveScene() { return new Scene(ActiveHandle); }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { pending.Add(new Pending { name = sceneName, mode = mode }); }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(EngineHost.Scenes.Keys.ElementAt(sceneBuildIndex)); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var op = new AsyncOperation();
            pending.Add(new Pending { name = sceneName, mode = mode, op = op });
            return op;
        }

        // Called at the start of each frame: performs the loads asked for, in order
        // (a load whose allowSceneActivation is off waits, holding back those after it).
        internal static void ProcessPending()
        {
            while (pending.Count > 0)
            {
                var p = pending[0];
                if (p.op != null && !p.op.allowSceneActivation) return;
                pending.RemoveAt(0);
                Load(p.name, p.mode);
                p.op?.Finish();
            }
        }

        static void Load(string name, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (var kv in loaded.ToList()) Unload(kv.Key);
            }
            int handle = nextHandle++;
            loaded.Add(new KeyValuePair<int, string>(handle, name));
            var old = GetActiveScene();
            if (mode == LoadSceneMode.Single) ActiveHandle = handle;
            if (EngineHost.Scenes.TryGetValue(name, out var rootType) && rootType != null)
                SceneBuilder.Build(name, rootType, handle);
            sceneLoaded?.Invoke(new Scene(handle), mode);
            if (mode == LoadSceneMode.Single) activeSceneChanged?.Invoke(old, new Scene(handle));
        }

        static void Unload(int handle)
        {
            var scene = new Scene(handle);
            foreach (var root in scene.GetRootGameObjects()) EngineHost.DestroyNow(root);
            loaded.RemoveAll(kv => kv.Key == handle);
            if (ActiveHandle == handle) ActiveHandle = loaded.Count > 0 ? loaded[0].Key : FirstHandle;
            sceneUnloaded?.Invoke(scene);
        }

        internal static void Reset()
        {
            pending.Clear();
            loaded.Clear();
            loaded.Add(new KeyValuePair<int, string>(FirstHandle, ""));
            ActiveHandle = FirstHandle;
            nextHandle = FirstHandle + 1;
        }
    }
}

namespace UnityEngine
{
    // Makes the placeholder content that stands for missing scene and prefab content: serialized
    // references (public and [SerializeField] fields of a Component type or GameObject; on a stand-in
    // component, its public settable properties of such types) get fresh child objects of the
    // declared type, recursively; a type already on the path is not made again; lists and arrays
    // are empty (never null).
    static class SceneBuilder
    {
        const int MaxObjects = 20000;

        internal static void Build(string name, Type rootType, int handle)
        {
            var root = new GameObject(name) { placeholder = true, sceneRoot = true };
            root.activeSelfFlag = false;
            root.sceneHandle = handle;
            Stretch(root.transform as RectTransform);
            var comp = root.CreateComponentRaw(rootType);
            int budget = MaxObjects;
            Fill(comp, new HashSet<Type> { rootType }, ref budget);
            root.SetActive(true);
        }

        static void Stretch(RectTransform rt)
        {
            rt.anchorMin = Vector2.zero;
            rt.anchorMax = Vector2.one;
            rt.sizeDelta = Vector2.zero;
            rt.anchoredPosition = Vector2.zero;
        }

        // A fresh component of type on a placeholder: its references filled before it wakes.
        internal static Component AddFilled(GameObject go, Type type)
        {
            foreach (var req in RequireComponent.Of(type))
                if (go.GetComponentNoAdd(req) == null) AddFilled(go, req);
            var c = go.CreateComponentRaw(type);
            int budget = MaxObjects;
            Fill(c, new HashSet<Type> { type }, ref budget);
            // It stands for one the content held from its making: on an object that has been
            // active (a behaviour on it has woken), it wakes now even if the object is inactive.
            if (go.activeInHierarchy || go.components.Exists(o => o is MonoBehaviour mb && mb.awoken)) Lifecycle.Activate(c);
            return c;
        }

        static bool IsReferenceType(Type t)
        {
            return t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters);
        }

        static void Fill(Component c, HashSet<Type> path, ref int budget)
        {
            var type = c.GetType();
            // A placeholder Animation stands for one that holds its (blank) clip.
            if (c is Animation anim && anim.clip == null) anim.clip = new AnimationClip { name = c.name };
            // A placeholder SpriteRenderer stands for one that shows its (blank) sprite.
            if (c is SpriteRenderer sr && sr.sprite == null) sr.sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0f, 0f, 1f, 1f), Vector2.zero);
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                if (t.Assembly == typeof(Object).Assembly)
                {
                    foreach (var p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    {
                        if (!p.CanWrite || !p.CanRead || p.GetSetMethod() == null || p.GetIndexParameters().Length > 0 || !IsReferenceType(p.PropertyType)) continue;
                        if (p.GetValue(c) is Object existing && existing != null) continue;
                        var made = Make(c, p.Name, p.PropertyType, path, ref budget);
                        if (made != null) p.SetValue(c, made);
                    }
                    continue;
                }
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Serialized arrays (one-dimensional: the engine keeps no other) and lists are never null in loaded content: empty ones.
                    if (!f.IsInitOnly && CloneHelper.IsSerialized(f) && f.GetValue(c) == null && ((f.FieldType.IsArray && f.FieldType.GetArrayRank() == 1) ||
                        (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>))))
                    {
                        f.SetValue(c, f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : Activator.CreateInstance(f.FieldType));
                        continue;
                    }
                    if (f.IsInitOnly || !CloneHelper.IsSerialized(f) || !IsReferenceType(f.FieldType)) continue;
                    if (f.GetValue(c) is Object existing && existing != null) continue;
                    var made = Make(c, f.Name, f.FieldType, path, ref budget);
                    if (made != null) f.SetValue(c, made);
                }
            }
        }

        static Object Make(Component owner, string name, Type type, HashSet<Type> path, ref int budget)
        {
            if (path.Contains(type) || budget <= 0) return null;
            budget--;
            var child = new GameObject(name) { placeholder = true };
            child.transform.parentTransform = owner.transform;
            owner.transform.children.Add(child.transform);
            Stretch(child.transform as RectTransform);
            if (type == typeof(GameObject)) return Element(child);
            if (typeof(Transform).IsAssignableFrom(type)) return child.transform;
            path.Add(type);
            foreach (var req in RequireComponent.Of(type))
                if (child.GetComponentNoAdd(req) == null && !typeof(Transform).IsAssignableFrom(req))
                {
                    var rcomp = child.CreateComponentRaw(req);
                    Fill(rcomp, path, ref budget);
                }
            var comp = child.CreateComponentRaw(type);
            Fill(comp, path, ref budget);
            path.Remove(type);
            if (child.transform.children.All(t => ((RectTransform)t).anchorMax.y == 0.5f)) Element(child);
            return comp;
        }

        // A placeholder holding nothing of its own, or only such elements (a row of texts and
        // images), stands for one element (a row, a divider, a button): as wide as its parent and as
        // high as a new UI element (100), so that a table of such rows shows more than one on a
        // screen. One holding a panel, or made for a RectTransform (a panel, a content area), fills its parent.
        static GameObject Element(GameObject go)
        {
            var rt = (RectTransform)go.transform;
            rt.anchorMin = new Vector2(0f, 0.5f);
            rt.anchorMax = new Vector2(1f, 0.5f);
            rt.sizeDelta = new Vector2(0f, 100f);
            return go;
        }
    }
}
