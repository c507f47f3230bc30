using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Dictionary helpers the config, crafting and debug screens use.
/// </summary>
public static class DictionaryExtensions {

	static readonly System.Random random = new System.Random();

	/// <summary>
	/// The stored value, or defaultValue when the key is missing. The dictionary is not changed.
	/// </summary>
	public static TValue GetOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default(TValue)) {
		TValue value;
		if (dictionary.TryGetValue(key, out value)) {
			return value;
		}
		return defaultValue;
	}

	/// <summary>
	/// The stored value; a missing key is first added with defaultValue.
	/// </summary>
	public static TValue GetOrAddDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default(TValue)) {
		TValue value;
		if (!dictionary.TryGetValue(key, out value)) {
			value = defaultValue;
			dictionary[key] = value;
		}
		return value;
	}

	/// <summary>
	/// A key picked at random; the type's default when the dictionary is empty.
	/// </summary>
	public static TKey RandomKey<TKey, TValue>(this IDictionary<TKey, TValue> dictionary) {
		if (dictionary.Count == 0) {
			return default(TKey);
		}
		return dictionary.Keys.ElementAt(random.Next(dictionary.Count));
	}

	/// <summary>
	/// A value picked at random; the type's default when the dictionary is empty.
	/// </summary>
	public static TValue RandomValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary) {
		if (dictionary.Count == 0) {
			return default(TValue);
		}
		return dictionary.Values.ElementAt(random.Next(dictionary.Count));
	}

	/// <summary>
	/// The values, in the dictionary's order, as an array of their own.
	/// </summary>
	public static TValue[] ValueArray<TKey, TValue>(this IDictionary<TKey, TValue> dictionary) {
		return dictionary.Values.ToArray();
	}
}
