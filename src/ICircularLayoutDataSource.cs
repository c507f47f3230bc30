using UnityEngine;

/// <summary>
/// Gives a CircularLayoutView its items: how many there are, the size of each, an object to show
/// for an item and where to put it back once the view no longer shows it.
/// </summary>
public interface ICircularLayoutDataSource
{
	int NumberOfItems(CircularLayoutView view);

	Rect SizeForItem(CircularLayoutView view, int index);

	GameObject Item(CircularLayoutView view, int index);

	void RecycleItem(CircularLayoutView view, int index, GameObject obj);
}
