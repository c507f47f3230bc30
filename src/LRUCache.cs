using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Keeps the most recently added items, at most capacity of them. Adding an item already held
/// makes it the most recent again; going past capacity drops the least recent. Enumerates from
/// the most recent.
/// </summary>
public class LRUCache<T> : IEnumerable<T>
{
	private readonly int capacity;
	private readonly LinkedList<T> items = new LinkedList<T>();

	public LRUCache(int capacity)
	{
		this.capacity = capacity;
	}

	public void Add(T item)
	{
		items.Remove(item);
		items.AddFirst(item);
		while (items.Count > capacity)
		{
			items.RemoveLast();
		}
	}

	public IEnumerator<T> GetEnumerator()
	{
		return items.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return GetEnumerator();
	}
}
