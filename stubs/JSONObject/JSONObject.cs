// Stand-in for the JSONObject Unity asset: parses JSON text into a tree of JSONObjects (objects: keys/list, arrays: list, strings: str, numbers: n/f, booleans: b).
using System.Collections.Generic;
using System.Text.Json;

public class JSONObject
{
    public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL, BAKED }

    public Type type = Type.NULL;
    public List<JSONObject> list;
    public List<string> keys;
    public string str;
    public float n;
    public bool b;
    public float f { get { return n; } }

    public JSONObject() { }

    public JSONObject(string str)
    {
        if (string.IsNullOrEmpty(str)) return;
        try
        {
            using (var doc = JsonDocument.Parse(str)) Fill(doc.RootElement);
        }
        catch (JsonException)
        {
            type = Type.NULL;
        }
    }

    JSONObject(JsonElement e) { Fill(e); }

    void Fill(JsonElement e)
    {
        switch (e.ValueKind)
        {
            case JsonValueKind.Object:
                type = Type.OBJECT;
                keys = new List<string>();
                list = new List<JSONObject>();
                foreach (var p in e.EnumerateObject()) { keys.Add(p.Name); list.Add(new JSONObject(p.Value)); }
                break;
            case JsonValueKind.Array:
                type = Type.ARRAY;
                list = new List<JSONObject>();
                foreach (var item in e.EnumerateArray()) list.Add(new JSONObject(item));
                break;
            case JsonValueKind.String: type = Type.STRING; str = e.GetString(); break;
            case JsonValueKind.Number: type = Type.NUMBER; n = (float)e.GetDouble(); break;
            case JsonValueKind.True: type = Type.BOOL; b = true; break;
            case JsonValueKind.False: type = Type.BOOL; b = false; break;
            default: type = Type.NULL; break;
        }
    }

    public bool HasField(string name) { return keys != null && keys.Contains(name); }

    // The value under name, or null when it is absent or JSON null.
    public JSONObject this[string name]
    {
        get
        {
            if (keys == null) return null;
            int idx = keys.IndexOf(name);
            if (idx < 0) return null;
            var v = list[idx];
            return v.type == Type.NULL ? null : v;
        }
    }

    // An object's string, number and boolean members as strings (other members left out); null for a non-object.
    public Dictionary<string, string> ToDictionary()
    {
        if (type != Type.OBJECT) return null;
        var result = new Dictionary<string, string>();
        for (int k = 0; k < keys.Count; k++)
        {
            var v = list[k];
            switch (v.type)
            {
                case Type.STRING: result[keys[k]] = v.str; break;
                case Type.NUMBER: result[keys[k]] = v.n.ToString(System.Globalization.CultureInfo.InvariantCulture); break;
                // Booleans become lowercase "true" or "false" in this stub, while the JSONObject
                // asset appends the bool to a string, which gives "True" or "False".
                case Type.BOOL: result[keys[k]] = v.b ? "true" : "false"; break;
            }
        }
        return result;
    }

    public override string ToString()
    {
        switch (type)
        {
            case Type.STRING: return JsonSerializer.Serialize(str);
            case Type.NUMBER: return n.ToString(System.Globalization.CultureInfo.InvariantCulture);
            case Type.BOOL: return b ? "true" : "false";
            case Type.ARRAY: return "[" + string.Join(",", list.ConvertAll(x => x.ToString())) + "]";
            case Type.OBJECT:
                var parts = new List<string>();
                for (int k = 0; k < keys.Count; k++) parts.Add(JsonSerializer.Serialize(keys[k]) + ":" + list[k]);
                return "{" + string.Join(",", parts) + "}";
            default: return "null";
        }
    }
}
