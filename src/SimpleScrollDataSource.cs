using UnityEngine;

/// <summary>
/// Feeds a SimpleScrollContent: how many items its container holds, each item's object and size, and
/// where an item goes when the content is reloaded.
/// </summary>
public interface SimpleScrollDataSource
{
	int NumberOfItems(GameObject container);
	GameObject Item(GameObject container, int index);
	Rect SizeForItem(GameObject container, int index);
	void RecycleItem(GameObject container, int index, GameObject obj);
}
