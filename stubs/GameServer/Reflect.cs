// Stands in for the game server: finds, builds and (de)serializes the game's generated Thrift structs by name at run time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Thrift.Protocol;
using Thrift.Transport;

namespace GameServer
{
    /// <summary>Finds the game's types by full name among the loaded assemblies.</summary>
    public static class Types
    {
        private static readonly Dictionary<string, Type> found = new Dictionary<string, Type>();

        public static Type Find(string fullName)
        {
            Type type;
            lock (found)
            {
                if (found.TryGetValue(fullName, out type)) return type;
                type = Search(fullName);
                if (type == null)
                {
                    // The game assembly may not be loaded yet when the server starts first.
                    try { Assembly.Load(new AssemblyName("Game")); } catch (IOException) { }
                    type = Search(fullName);
                }
                if (type == null) throw new InvalidOperationException("GameServer: type " + fullName + " not found");
                found[fullName] = type;
                return type;
            }
        }

        private static Type Search(string fullName)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var type = assembly.GetType(fullName);
                if (type != null) return type;
            }
            return null;
        }

        public static object New(string fullName)
        {
            return Activator.CreateInstance(Find(fullName));
        }

        /// <summary>A new empty List of the named element type.</summary>
        public static IList NewList(string elementTypeName)
        {
            return (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(Find(elementTypeName)));
        }
    }

    /// <summary>Reads and sets properties of the generated structs by name.</summary>
    public static class Obj
    {
        public static PropertyInfo Property(Type type, string name)
        {
            var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            if (property == null) throw new InvalidOperationException("GameServer: " + type.FullName + " has no property " + name);
            return property;
        }

        public static object Get(object target, string name)
        {
            return Property(target.GetType(), name).GetValue(target);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Get(target, name);
        }

        /// <summary>A new empty value (a collection, a struct) of the property's type.</summary>
        public static object NewValue(object target, string name)
        {
            return Activator.CreateInstance(Property(target.GetType(), name).PropertyType);
        }

        /// <summary>The property's value, set first to a new empty one of its type when it is null.</summary>
        public static object GetOrNew(object target, string name)
        {
            var value = Get(target, name);
            if (value == null)
            {
                value = NewValue(target, name);
                Set(target, name, value);
            }
            return value;
        }

        /// <summary>Sets the property (an enum may be given by its member name) and, for an optional field, its __isset flag.</summary>
        public static void Set(object target, string name, object value)
        {
            var property = Property(target.GetType(), name);
            if (value != null && !property.PropertyType.IsInstanceOfType(value))
            {
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                value = type.IsEnum && value is string ? Enum.Parse(type, (string)value) : Convert.ChangeType(value, type);
            }
            property.SetValue(target, value);
            SetFlag(target, name, true);
        }

        /// <summary>Empties an optional field: null, its __isset flag off.</summary>
        public static void Clear(object target, string name)
        {
            Property(target.GetType(), name).SetValue(target, null);
            SetFlag(target, name, false);
        }

        /// <summary>The __isset flag of an optional field.</summary>
        public static bool IsSet(object target, string name)
        {
            return (bool)IssetFlag(target.GetType(), name).GetValue(target.GetType().GetField("__isset").GetValue(target));
        }

        private static void SetFlag(object target, string name, bool on)
        {
            var isset = IssetFlag(target.GetType(), name);
            if (isset == null) return;
            var issetField = target.GetType().GetField("__isset");
            object flags = issetField.GetValue(target);
            isset.SetValue(flags, on);
            issetField.SetValue(target, flags);
        }

        /// <summary>The __isset flag of an optional field, or null for a required one.</summary>
        private static FieldInfo IssetFlag(Type type, string property)
        {
            var issetField = type.GetField("__isset");
            if (issetField == null) return null;
            return issetField.FieldType.GetField(property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        /// <summary>The properties that the struct writes: those marked with the Thrift DataMember attribute.</summary>
        public static IEnumerable<PropertyInfo> Fields(Type type)
        {
            foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanWrite || property.GetIndexParameters().Length > 0) continue;
                foreach (var attribute in property.GetCustomAttributes(true))
                {
                    if (attribute.GetType().Name == "DataMemberAttribute")
                    {
                        yield return property;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Gives every required field still null an empty value (empty string, empty collection, a
        /// struct whose own required fields are filled), since the generated Write writes them all.
        /// </summary>
        public static void FillRequired(object target)
        {
            var type = target.GetType();
            foreach (var property in Fields(type))
            {
                if (IssetFlag(type, property.Name) != null || property.GetValue(target) != null) continue;
                var propertyType = property.PropertyType;
                if (propertyType.IsValueType) continue;

                object value;
                if (propertyType == typeof(string)) value = "";
                else if (propertyType == typeof(byte[])) value = new byte[0];
                else
                {
                    value = Activator.CreateInstance(propertyType);
                    if (value is TBase) FillRequired(value);
                }
                property.SetValue(target, value);
            }
        }
    }

    /// <summary>The game's time struct (DORTATIA.Config.DateTimeUTC) made from and read as a DateTime.</summary>
    public static class GameTime
    {
        public static object From(DateTime time)
        {
            return Types.Find("DORTATIA.Config.DateTimeUTC").GetMethod("FromDateTime").Invoke(null, new object[] { time });
        }

        public static DateTime ToDateTime(object time)
        {
            return (DateTime)time.GetType().GetMethod("ToDateTime").Invoke(time, null);
        }
    }

    /// <summary>The wire format: TCompactProtocol over a stream, with zlib for the config.</summary>
    public static class Wire
    {
        public static byte[] Write(object value, bool zlib)
        {
            var stream = new MemoryStream();
            TTransport transport = new TStreamTransport(null, stream);
            if (zlib) transport = new TZlibTransport(transport);
            ((TBase)value).Write(new TCompactProtocol(transport));
            transport.Flush();
            transport.Close();
            return stream.ToArray();
        }

        public static object Read(byte[] bytes, Type type)
        {
            var transport = new TStreamTransport(new MemoryStream(bytes), null);
            var value = (TBase)Activator.CreateInstance(type);
            value.Read(new TCompactProtocol(transport));
            return value;
        }
    }
}
