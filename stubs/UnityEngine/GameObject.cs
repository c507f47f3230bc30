// Stand-in for UnityEngine's GameObject (engine not rebuilt; nothing is drawn): components, active flags, Find, messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        [EngineState] internal readonly List<Component> components = new List<Component>();
        [EngineState] internal bool activeSelfFlag = true;
        [EngineState] internal int sceneHandle;
        // Stands for missing scene/prefab content: asked for a component it lacks, it adds a fresh one.
        [EngineState] internal bool placeholder;
        // The root of a scene the builder made (the object of the scene's controller).
        [EngineState] internal bool sceneRoot;
        // An asset (a loaded prefab): outside every scene, never active, no life cycle.
        [EngineState] internal bool isAsset;
        readonly RectTransform rectTransform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (var t in components) AddComponent(t);
        }
        internal GameObject(string name, bool raw)
        {
            this.name = name;
            sceneHandle = SceneManagement.SceneManager.ActiveHandle;
            rectTransform = (RectTransform)CreateComponentRaw(typeof(RectTransform));
            EngineHost.Register(this);
        }

        public Transform transform { get { return rectTransform; } }
        public GameObject gameObject { get { return this; } }
        public int layer { get; set; }
        public string tag { get; set; } = "Untagged";

        public bool activeSelf { get { return activeSelfFlag; } }
        public bool activeInHierarchy
        {
            get
            {
                if (isAsset || destroyed) return false;
                for (Transform t = transform; t != null; t = t.parentTransform)
                    if (!t.gameObject.activeSelfFlag || t.gameObject.isAsset) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelfFlag == value) return;
            var before = Lifecycle.Snapshot(this);
            activeSelfFlag = value;
            Lifecycle.Apply(before);
        }

        internal Component CreateComponentRaw(Type type)
        {
            var c = (Component)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
            c.go = this;
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor != null) ctor.Invoke(c, null);
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type)) return transform;
            foreach (var req in RequireComponent.Of(type))
                if (GetComponentNoAdd(req) == null) AddComponent(req);
            var c = CreateComponentRaw(type);
            if (activeInHierarchy) Lifecycle.Activate(c);
            return c;
        }

        internal Component GetComponentNoAdd(Type type)
        {
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        // The component of type T, added when missing (a helper the game calls on GameObject and Component).
        public T GetOrAddComponent<T>() where T : Component { return (T)GetComponentNoAdd(typeof(T)) ?? AddComponent<T>(); }
        // True once the object has been destroyed (reference still held, compares equal to null).
        public bool IsDestroyed() { return destroyed; }
        public Component GetComponent(Type type)
        {
            var c = GetComponentNoAdd(type);
            if (c == null && placeholder && !destroyed && StandIn(type) != null)
                c = SceneBuilder.AddFilled(this, StandIn(type));
            return c;
        }
        // The component a placeholder adds when asked for a type it lacks: a layout element stands
        // for a view sized by its content; none for a scene's controller, which stands only at its
        // scene's root.
        static Type StandIn(Type type)
        {
            if (type == typeof(UI.ILayoutElement)) return typeof(UI.VerticalLayoutGroup);
            bool made = typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface && !type.ContainsGenericParameters;
            return made && !EngineHost.Scenes.ContainsValue(type) ? type : null;
        }
        // What a placeholder holding none stands for in its children: one on a child of its own, as
        // a prefab holds it (a card's badge, a row's claim button beside the row's own button).
        Component StandInChild(Type type)
        {
            if (destroyed || StandIn(type) == null) return null;
            var child = new GameObject(type.Name) { placeholder = true };
            child.transform.SetParent(transform, false);
            return child.GetComponent(type);
        }
        public T[] GetComponents<T>() { return components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray(); }

        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            foreach (var go in Descendants(includeInactive))
            {
                var c = go.GetComponentNoAdd(type);
                if (c != null) return c;
            }
            // A placeholder stands for content that would hold it: it adds one on a child.
            if (placeholder && (includeInactive || activeInHierarchy)) return StandInChild(type);
            return null;
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = Descendants(includeInactive).SelectMany(g => g.components).Where(c => !c.destroyed && c is T).Cast<T>().ToArray();
            // A placeholder holding none stands for content that would hold one, as for GetComponentInChildren;
            // a scene's root gives only what is there (a modal holds no picker it never made), as in Unity.
            if (found.Length == 0 && placeholder && !sceneRoot && (includeInactive || activeInHierarchy) && StandInChild(typeof(T)) is T added) return new[] { added };
            return found;
        }

        public T GetComponentInParent<T>() { return GetComponentInParent<T>(false); }
        public T GetComponentInParent<T>(bool includeInactive)
        {
            foreach (var go in Ancestors())
            {
                if (!includeInactive && !go.activeInHierarchy) continue;
                var c = go.GetComponentNoAdd(typeof(T));
                if (c != null) return (T)(object)c;
            }
            return default(T);
        }
        public T[] GetComponentsInParent<T>() { return GetComponentsInParent<T>(false); }
        public T[] GetComponentsInParent<T>(bool includeInactive)
        {
            return Ancestors().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.components)
                .Where(c => !c.destroyed && c is T).Cast<T>().ToArray();
        }

        internal IEnumerable<GameObject> Ancestors()
        {
            for (Transform t = transform; t != null; t = t.parentTransform) yield return t.gameObject;
        }

        // Depth first, self first; inactive objects (and their children) skipped unless asked.
        internal IEnumerable<GameObject> Descendants(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (var child in transform.children.ToList())
                foreach (var g in child.gameObject.Descendants(includeInactive)) yield return g;
        }

        public static GameObject Find(string name)
        {
            foreach (var go in EngineHost.LiveObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (name.Contains('/'))
                {
                    string path = name.TrimStart('/');
                    var parts = path.Split('/');
                    if (go.name != parts[parts.Length - 1]) continue;
                    Transform t = go.transform;
                    bool ok = true;
                    for (int i = parts.Length - 2; i >= 0 && ok; i--)
                    {
                        t = t.parentTransform;
                        ok = t != null && t.name == parts[i];
                    }
                    if (ok && name.StartsWith("/") && t.parentTransform != null) ok = false;
                    if (ok) return go;
                }
                else if (go.name == name) return go;
            }
            return null;
        }

        public void SendMessage(string methodName, object value)
        {
            if (!Lifecycle.SendMessageTo(this, methodName, value)) Debug.LogWarning("SendMessage " + methodName + " has no receiver!");
        }
        public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null); }
        public void BroadcastMessage(string methodName, object parameter)
        {
            bool any = false;
            foreach (var go in Descendants(false).ToList()) any |= Lifecycle.SendMessageTo(go, methodName, parameter);
            if (!any) Debug.LogWarning("BroadcastMessage " + methodName + " has no receiver!");
        }
    }
}
