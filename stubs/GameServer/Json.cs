// Stands in for the game server: maps its plain JSON data files onto the game's generated structs by reflection.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text.Json;
using Thrift.Protocol;

namespace GameServer
{
    /// <summary>
    /// JSON to object: an object becomes a struct whose properties carry the JSON names (as in the
    /// generated classes), arrays become lists or sets, objects under a map type become maps (keys
    /// parsed as the key type), enums are given by name, byte[] as base64, a struct convertible from
    /// a string (LocalizedString) as that string. Required fields left out
    /// are filled with empty values.
    /// </summary>
    public static class Json
    {
        public static object MapFile(string path, string typeName)
        {
            using (var document = JsonDocument.Parse(File.ReadAllText(path), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
            {
                return Map(document.RootElement, Types.Find(typeName), typeName);
            }
        }

        public static object Map(JsonElement json, Type type, string path)
        {
            if (json.ValueKind == JsonValueKind.Null) return null;
            type = Nullable.GetUnderlyingType(type) ?? type;

            if (type == typeof(string)) return json.GetString();
            if (type == typeof(bool)) return json.GetBoolean();
            if (type.IsEnum)
                return json.ValueKind == JsonValueKind.String ? Enum.Parse(type, json.GetString()) : Enum.ToObject(type, json.GetInt64());
            if (type == typeof(byte[])) return json.GetBytesFromBase64();
            if (type.IsPrimitive || type == typeof(decimal))
                return Convert.ChangeType(json.GetDouble(), type, CultureInfo.InvariantCulture);

            if (typeof(IDictionary).IsAssignableFrom(type))
            {
                var map = (IDictionary)Activator.CreateInstance(type);
                var args = type.GetGenericArguments();
                foreach (var entry in json.EnumerateObject())
                    map[Key(entry.Name, args[0])] = Map(entry.Value, args[1], path + "." + entry.Name);
                return map;
            }

            if (json.ValueKind == JsonValueKind.Array)
            {
                var list = Activator.CreateInstance(type);
                var elementType = type.GetGenericArguments()[0];
                var add = type.GetMethod("Add", new[] { elementType });
                int i = 0;
                foreach (var item in json.EnumerateArray())
                    add.Invoke(list, new[] { Map(item, elementType, path + "[" + i++ + "]") });
                return list;
            }

            // A struct given as a plain string (a LocalizedString...) goes through its conversion from string.
            if (json.ValueKind == JsonValueKind.String)
            {
                var convert = type.GetMethod("op_Implicit", new[] { typeof(string) });
                if (convert != null && convert.ReturnType == type) return convert.Invoke(null, new object[] { json.GetString() });
                var constructor = type.GetConstructor(new[] { typeof(string) });
                if (constructor != null) return constructor.Invoke(new object[] { json.GetString() });
            }

            if (json.ValueKind != JsonValueKind.Object)
                throw new InvalidDataException("GameServer: " + path + " must be an object for " + type.FullName);

            var value = Activator.CreateInstance(type);
            foreach (var member in json.EnumerateObject())
            {
                var property = type.GetProperty(member.Name);
                if (property == null || !property.CanWrite)
                    throw new InvalidDataException("GameServer: " + path + ": " + type.FullName + " has no property " + member.Name);
                Obj.Set(value, member.Name, Map(member.Value, property.PropertyType, path + "." + member.Name));
            }
            if (value is TBase) Obj.FillRequired(value);
            return value;
        }

        private static object Key(string key, Type type)
        {
            if (type == typeof(string)) return key;
            if (type.IsEnum) return Enum.Parse(type, key);
            return Convert.ChangeType(key, type, CultureInfo.InvariantCulture);
        }
    }
}
