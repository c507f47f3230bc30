// Stand-in for UnityEngine's Object (engine not rebuilt): names, destroyed-is-null equality, Instantiate, Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        internal int instanceId = System.Threading.Interlocked.Increment(ref nextId);
        internal bool destroyed;
        internal bool destroyQueued;
        string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object other)
        {
            if (other == null) return IsNull(this);
            return other is Object o && this == o;
        }
        public override int GetHashCode() { return instanceId; }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineHost.QueueDestroy(obj, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go == null) return;
            go.transform.root.gameObject.sceneHandle = SceneManagement.SceneManager.DontDestroyHandle;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (var go in EngineHost.LiveObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsAssignableFrom(typeof(GameObject))) { found.Add(go); continue; }
                foreach (var c in go.components)
                    if (type.IsInstanceOfType(c) && !c.destroyed) found.Add(c);
            }
            return found.ToArray();
        }

        // Instantiate: clones a GameObject (or the GameObject of a Component) with its children and
        // components; references into the original hierarchy point into the clone.
        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, parent); }

        static Object Clone(Object original, Transform parent)
        {
            if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                // A plain asset (Sprite, Material, ScriptableObject...): a shallow copy.
                var copy = (Object)CloneHelper.MemberwiseCopy(original);
                copy.instanceId = System.Threading.Interlocked.Increment(ref nextId);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CloneHelper.CloneTree(srcGo, map);
            clone.name = srcGo.name + "(Clone)";
            bool wantActive = srcGo.activeSelf;
            clone.activeSelfFlag = false;
            clone.sceneHandle = SceneManagement.SceneManager.ActiveHandle;
            if (parent != null) clone.transform.SetParent(parent, false);
            clone.SetActive(wantActive);
            return map[original];
        }
    }

    static class CloneHelper
    {
        static readonly MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
        internal static object MemberwiseCopy(object o) { return memberwise.Invoke(o, null); }

        internal static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var pairs = new List<(Component, Component)>();
            GameObject root = MakeShell(src, map, pairs);
            foreach (var (from, to) in pairs) CopyFields(from, to, map);
            return root;
        }

        static GameObject MakeShell(GameObject src, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            var go = new GameObject(src.name, true);
            go.layer = src.layer;
            go.tag = src.tag;
            go.placeholder = src.placeholder;
            go.activeSelfFlag = src.activeSelfFlag;
            map[src] = go;
            foreach (var c in src.components)
            {
                Component nc;
                if (c is Transform) nc = go.transform;
                else nc = go.CreateComponentRaw(c.GetType());
                map[c] = nc;
                pairs.Add((c, nc));
            }
            foreach (Transform child in src.transform.children.ToList())
            {
                var childGo = MakeShell(child.gameObject, map, pairs);
                childGo.transform.parentTransform = go.transform;
                go.transform.children.Add(childGo.transform);
            }
            return go;
        }

        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        // Fields that Unity would copy: every field of a stand-in component (its serialized state),
        // and the serialized fields (public or [SerializeField], not [NonSerialized]) of game components.
        internal static FieldInfo[] CopiedFields(Type t)
        {
            lock (fieldCache)
            {
                if (fieldCache.TryGetValue(t, out var f)) return f;
                var list = new List<FieldInfo>();
                for (var ty = t; ty != null && ty != typeof(Component) && ty != typeof(Object) && ty != typeof(object); ty = ty.BaseType)
                {
                    bool engineType = ty.Assembly == typeof(Object).Assembly;
                    foreach (var fi in ty.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (fi.IsInitOnly && !engineType) continue;
                        if (engineType && fi.IsDefined(typeof(EngineStateAttribute))) continue;
                        if (!engineType && !IsSerialized(fi)) continue;
                        list.Add(fi);
                    }
                }
                f = list.ToArray();
                fieldCache[t] = f;
                return f;
            }
        }

        internal static bool IsSerialized(FieldInfo fi)
        {
            if (fi.IsStatic || fi.IsNotSerialized) return false;
            // Any field type counts here. Unity serializes only fields of types it can serialize,
            // so it never copies a Dictionary field, which here the clone shares with the
            // original.
            return fi.IsPublic || fi.IsDefined(typeof(SerializeField));
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Transform ft) { ((Transform)to).CopyPoseFrom(ft); }
            foreach (var fi in CopiedFields(from.GetType()))
                fi.SetValue(to, Remap(fi.GetValue(from), map));
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value == null) return null;
            if (value is Object o) return map.TryGetValue(o, out var m) ? m : o;
            if (value is Array arr && !(value is byte[]))
            {
                var copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(arr.GetValue(i), map), i);
                return copy;
            }
            var t = value.GetType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (var e in (IList)value) list.Add(Remap(e, map));
                return list;
            }
            if (value is Events.UnityEventBase ev) return ev.CloneFor(map);
            // Other values are shared with the original here, byte arrays and plain class
            // instances included. Unity's Instantiate gives the clone its own copy of serialized
            // arrays and [Serializable] class values.
            return value;
        }
    }

    // Marks a stand-in field that is the engine's own bookkeeping, not copied by Instantiate.
    [AttributeUsage(AttributeTargets.Field)]
    sealed class EngineStateAttribute : Attribute { }
}
