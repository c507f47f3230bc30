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

	/// <summary>
	/// Shuffles the list in place (the engine's random numbers) and hands it back, so a call can
	/// end a chain: enemies.Where(...).ToList().Shuffle().
	/// </summary>
	public static IList<T> Shuffle<T>(this IList<T> list) {
		for (int i = list.Count - 1; i > 0; i--) {
			int j = UnityEngine.Random.Range(0, i + 1);
			T swap = list[i];
			list[i] = list[j];
			list[j] = swap;
		}
		return list;
	}

	/// <summary>
	/// Queues every item, in order.
	/// </summary>
	public static void Enqueue<T>(this Queue<T> queue, IEnumerable<T> items) {
		foreach (T item in items) {
			queue.Enqueue(item);
		}
	}
}
