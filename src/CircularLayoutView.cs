using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tiles its rect from the bottom up with its source's items, over and over in index order (item 0
/// follows the last), so a few pieces cover a view of any height. While it is updating, each frame
/// lays the tiles out again for the current height: missing tiles are asked from the source and
/// tiles no longer needed go back to it.
/// </summary>
public class CircularLayoutView : MonoBehaviour
{
	public ICircularLayoutDataSource source { get; set; }

	private readonly List<Rect> sizes = new List<Rect>();
	private readonly List<GameObject> tiles = new List<GameObject>();
	private bool updating;

	/// <summary>
	/// Reads the number and sizes of the source's items.
	/// </summary>
	public void Setup()
	{
		sizes.Clear();
		int count = source.NumberOfItems(this);
		for (int i = 0; i < count; i++)
		{
			sizes.Add(source.SizeForItem(this, i));
		}
	}

	public void StartCircularLayout()
	{
		updating = true;
		Layout();
	}

	/// <summary>
	/// Stops updating and gives every tile back to the source.
	/// </summary>
	public void StopCircularLayout()
	{
		updating = false;
		Recycle(0);
	}

	void LateUpdate()
	{
		if (updating)
		{
			Layout();
		}
	}

	void Layout()
	{
		Rect rect = ((RectTransform)transform).rect;
		int needed = 0;
		float y = rect.yMin;
		while (sizes.Count > 0 && y < rect.yMax)
		{
			int index = needed % sizes.Count;
			Rect size = sizes[index];
			if (size.height <= 0)
			{
				break;
			}
			if (needed == tiles.Count)
			{
				GameObject tile = source.Item(this, index);
				tile.transform.SetParent(transform, false);
				tile.SetActive(true);
				tiles.Add(tile);
			}
			tiles[needed].transform.localPosition = new Vector3(rect.center.x, y + size.height / 2, 0);
			y += size.height;
			needed++;
		}
		Recycle(needed);
	}

	void Recycle(int keep)
	{
		for (int i = tiles.Count - 1; i >= keep; i--)
		{
			source.RecycleItem(this, i % sizes.Count, tiles[i]);
			tiles.RemoveAt(i);
		}
	}
}
