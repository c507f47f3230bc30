// Stand-in for UnityEngine's assets (Sprite, Texture, Material, AudioClip, Resources...): blank placeholders, nothing is drawn or played.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
        public static ScriptableObject CreateInstance(Type type)
        {
            var o = (ScriptableObject)Activator.CreateInstance(type, true);
            o.name = type.Name;
            return o;
        }
    }

    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }

    public class Texture : Object
    {
        public virtual int width { get; set; } = 1;
        public virtual int height { get; set; } = 1;
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        /// <summary>
        /// Always answers Color.clear and SetPixel stores nothing, unlike Unity, which keeps and
        /// returns pixel data.
        /// </summary>
        public Color GetPixel(int x, int y) { return Color.clear; }
        public Color GetPixelBilinear(float u, float v) { return GetPixel((int)(u * (width - 1)), (int)(v * (height - 1))); }
        public void SetPixel(int x, int y, Color color) { }
        public void Apply() { }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; this.depth = depth; }
        public static RenderTexture active { get; set; }
        public int depth { get; set; }
        public int antiAliasing { get; set; } = 1;
        public bool useMipMap { get; set; }
        public bool generateMips { get; set; } = true;
        public void Release() { }
        /// <summary>
        /// Always a new texture, whereas Unity hands out pooled ones that go back through
        /// ReleaseTemporary.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height) { return new RenderTexture(width, height, 0); }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; } = new Texture2D(1, 1);
        public Rect rect { get; private set; } = new Rect(0f, 0f, 1f, 1f);
        public Rect textureRect { get { return rect; } }
        public Vector2 textureRectOffset { get { return Vector2.zero; } }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
        }
    }

    public class Shader : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            if (source == null) return;
            shader = source.shader;
            foreach (var kv in source.props) props[kv.Key] = kv.Value;
            name = source.name;
        }
        public Shader shader { get; set; }
        public void SetColor(string name, Color value) { props[name] = value; }
        public void SetTexture(string name, Texture value) { props[name] = value; }
        public void SetVector(string name, Vector4 value) { props[name] = value; }
        public void SetMatrix(string name, Matrix4x4 value) { props[name] = value; }
    }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, Material mat, int pass) { }
    }

    // Makes the blank placeholder asset of the type asked: a prefab is a bare placeholder GameObject
    // (outside every scene); a component type comes on such a GameObject.
    static class Placeholders
    {
        internal static Object Make(Type type, string name)
        {
            if (type == null || type == typeof(Object)) type = typeof(GameObject);
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                var go = new GameObject(name, true) { placeholder = true, isAsset = true };
                if (type == typeof(GameObject)) return go;
                return go.GetComponent(type);
            }
            if (type == typeof(Sprite)) return Sprite.Create(new Texture2D(1, 1) { name = name }, new Rect(0f, 0f, 1f, 1f), new Vector2(0.5f, 0.5f));
            if (type == typeof(Texture) || type == typeof(Texture2D)) return new Texture2D(1, 1) { name = name };
            if (type == typeof(RenderTexture)) return new RenderTexture(1, 1, 0) { name = name };
            if (type == typeof(Material)) return new Material((Shader)null) { name = name };
            if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract)
            {
                var so = ScriptableObject.CreateInstance(type);
                so.name = name;
                return so;
            }
            if (type.IsAbstract) return null;
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }

        internal static string LastPart(string path)
        {
            if (path == null) return "";
            int i = path.LastIndexOf('/');
            return i >= 0 ? path.Substring(i + 1) : path;
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        /// <summary>
        /// A path with no asset gives a placeholder here, unlike Unity, which returns null.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance) { return Prefabs.Load(path, systemTypeInstance) ?? Placeholders.Make(systemTypeInstance, Placeholders.LastPart(path)); }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            // Finished at once with the asset set, whereas Unity's request completes on a later
            // frame.
            var r = new ResourceRequest { asset = Load(path, type) };
            r.Finish();
            return r;
        }
        public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.Finish(); return op; }
    }
}
