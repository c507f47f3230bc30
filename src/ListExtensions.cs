using System.Collections.Generic;

/// <summary>
/// List helpers the skill, situation, crafting and tutorial code use.
/// </summary>
public static class ListExtensions {

	/// <summary>
	/// True when any item of other is in items. An empty other gives false.
	/// </summary>
	public static bool ContainsAny<T>(this IEnumerable<T> items, IEnumerable<T> other) {
		if (items == null || other == null) {
			return false;
		}
		var set = new HashSet<T>(items);
		foreach (var item in other) {
			if (set.Contains(item)) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Inserts item after every entry that does not sort after it, so the list stays ordered and
	/// equal items keep their insertion order. The list must already be sorted by the comparer.
	/// </summary>
	public static void AddSorted<T>(this List<T> list, T item, IComparer<T> comparer = null) {
		if (comparer == null) {
			comparer = Comparer<T>.Default;
		}
		int index = list.Count;
		while (index > 0 && comparer.Compare(list[index - 1], item) > 0) {
			index--;
		}
		list.Insert(index, item);
	}
}
