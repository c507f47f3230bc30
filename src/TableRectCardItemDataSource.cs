using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Cards laid out in a table a row at a time, each row of cards followed by a row of their
/// footers in the same order: for three per row, cards 1-3, footers 1-3, cards 4-6, footers 4-6.
/// </summary>
public class TableRectCardItemDataSource<T>
{
	public List<KeyValuePair<TableRectCardItemDataType, T>> items = new List<KeyValuePair<TableRectCardItemDataType, T>>();

	private Rect cardSize;
	private Rect footerSize;

	public void Setup(List<T> cards, int itemsPerRow)
	{
		items.Clear();
		for (int rowStart = 0; rowStart < cards.Count; rowStart += itemsPerRow)
		{
			int rowEnd = Mathf.Min(rowStart + itemsPerRow, cards.Count);
			for (int i = rowStart; i < rowEnd; i++)
			{
				items.Add(new KeyValuePair<TableRectCardItemDataType, T>(TableRectCardItemDataType.Card, cards[i]));
			}
			for (int i = rowStart; i < rowEnd; i++)
			{
				items.Add(new KeyValuePair<TableRectCardItemDataType, T>(TableRectCardItemDataType.Footer, cards[i]));
			}
		}
	}

	public void SetCardSize(Rect size)
	{
		cardSize = size;
	}

	public void SetFooterSize(Rect size)
	{
		footerSize = size;
	}

	public Rect SizeForIndex(int index)
	{
		return items[index].Key == TableRectCardItemDataType.Card ? cardSize : footerSize;
	}
}
