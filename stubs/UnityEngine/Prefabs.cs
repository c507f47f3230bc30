// Stand-in for the engine's prefab loading under Resources: a prefab the game ships as UnityEngine/Resources/<path>.json (src/Resources) (an object tree: name, components by type name with their field values, children) is built as a loaded asset.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    static class Prefabs
    {
        // The prefab at path as the type asked (its GameObject or that component of its root), or
        // null when no such prefab file ships.
        internal static Object Load(string path, Type type)
        {
            if (type != null && type != typeof(Object) && type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) return null;
            string file = Path.Combine(AppContext.BaseDirectory, "UnityEngine", "Resources", path + ".json");
            if (!File.Exists(file)) return null;
            using (var doc = JsonDocument.Parse(File.ReadAllText(file)))
            {
                var root = Build(doc.RootElement, null);
                root.isAsset = true;
                if (type == null || type == typeof(Object) || type == typeof(GameObject)) return root;
                return root.GetComponent(type);
            }
        }

        static GameObject Build(JsonElement node, Transform parent)
        {
            var go = new GameObject(node.GetProperty("name").GetString(), true);
            if (parent != null) go.transform.SetParent(parent, false);
            if (node.TryGetProperty("components", out var components))
            {
                foreach (var entry in components.EnumerateObject())
                {
                    Type t = FindType(entry.Name);
                    var c = go.GetComponentNoAdd(t) ?? go.AddComponent(t);
                    foreach (var value in entry.Value.EnumerateObject()) Set(c, value.Name, value.Value);
                }
            }
            if (node.TryGetProperty("children", out var children))
            {
                foreach (var child in children.EnumerateArray()) Build(child, go.transform);
            }
            return go;
        }

        static Type FindType(string name)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null); } })
                .FirstOrDefault(x => typeof(Component).IsAssignableFrom(x) && (x.FullName == name || x.Name == name));
            if (type == null) throw new Exception("Prefab component type not found: " + name);
            return type;
        }

        static void Set(Component c, string member, JsonElement value)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy;
            var property = c.GetType().GetProperty(member, all);
            if (property != null && property.CanWrite)
            {
                property.SetValue(c, value.Deserialize(property.PropertyType));
                return;
            }
            var field = c.GetType().GetField(member, all);
            if (field == null) throw new Exception("Prefab member not found: " + c.GetType().Name + "." + member);
            field.SetValue(c, value.Deserialize(field.FieldType));
        }
    }
}
