using UnityEngine;

/// <summary>
/// Feeds a TableRect: its sections, the items of each, their sizes and objects, and where objects
/// go when they scroll out or the table reloads. A header or footer of zero height is not asked for.
/// </summary>
public interface ITableDataSource
{
	int NumberOfSections(TableRect tableRect);
	int NumberOfItems(TableRect tableRect, int section);
	Rect SizeForItem(TableRect tableRect, int section, int index);
	GameObject Item(TableRect tableRect, int section, int index);
	void RecycleItem(TableRect tableRect, int section, int index, GameObject obj);
	Rect SizeForHeader(TableRect tableRect, int section);
	GameObject HeaderItem(TableRect tableRect, int section);
	void RecycleHeader(TableRect tableRect, int section, GameObject obj);
	Rect SizeForFooter(TableRect tableRect, int section);
	GameObject FooterItem(TableRect tableRect, int section);
	void RecycleFooter(TableRect tableRect, int section, GameObject obj);
}
