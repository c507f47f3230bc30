using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A vertically scrolling table. ReloadData asks the data source for its sections and the sizes of
/// their headers, items and footers and lays them out top to bottom: items of a section flow left to
/// right and wrap into rows. ReloadUI builds the cells that fall inside the visible area and
/// recycles the ones that left it.
/// </summary>
public class TableRect : MonoBehaviour
{
	public class IndexPath
	{
		public int section { get; set; }
		public int index { get; set; }
	}

	public enum TableRectScrollPosition
	{
		Top,
		Middle,
		Bottom,
	}

	private enum CellKind
	{
		Header,
		Item,
		Footer,
	}

	private class Cell
	{
		public CellKind kind;
		public int section;
		public int index;
		public Rect frame;
		public GameObject obj;
	}

	public RectTransform content;

	public ITableDataSource dataSource { get; set; }
	public ITableDataSourceAdditions dataSourceAdditions { get; set; }
	public ITableDelegate tableDelegate { get; set; }

	public float topMargin { get; set; }
	public float bottomMargin { get; set; }
	public float leftMargin { get; set; }
	public float rightMargin { get; set; }
	public float lineSpacing { get; set; }
	public float itemSpacing { get; set; }
	public float sectionSpacing { get; set; }
	public bool stickyHeaders { get; set; }
	public bool skipUpdateTableRect { get; set; }

	/// <summary>
	/// A normalized position to scroll to; below 0 when none is asked for.
	/// </summary>
	public float scrollTarget
	{
		get { return _scrollTarget; }
		set { _scrollTarget = value; }
	}

	private readonly List<Cell> cells = new List<Cell>();
	private float contentHeight;
	private float _verticalNormalizedPosition = 1f;
	private float _scrollTarget = -1f;

	public RectTransform rectTransform
	{
		get { return GetComponent<RectTransform>(); }
	}

	/// <summary>
	/// 1 shows the top of the table, 0 the bottom.
	/// </summary>
	public float verticalNormalizedPosition
	{
		get { return _verticalNormalizedPosition; }
		set
		{
			_verticalNormalizedPosition = Mathf.Clamp01(value);
			if (!skipUpdateTableRect)
			{
				ReloadUI();
			}
		}
	}

	private float viewportHeight
	{
		get { return rectTransform.rect.height; }
	}

	private float scrollOffset
	{
		get { return (1f - _verticalNormalizedPosition) * Mathf.Max(0f, contentHeight - viewportHeight); }
	}

	public void ReloadDataAndUI()
	{
		ReloadData();
		ReloadUI(true);
	}

	/// <summary>
	/// Recycles every cell and lays the table out again from the data source.
	/// </summary>
	public void ReloadData()
	{
		RecycleChildren();
		cells.Clear();
		contentHeight = 0f;
		if (dataSource == null)
		{
			return;
		}

		float width = rectTransform.rect.width - leftMargin - rightMargin;
		float y = topMargin;
		int sections = dataSource.NumberOfSections(this);
		for (int section = 0; section < sections; section++)
		{
			Rect header = dataSource.SizeForHeader(this, section);
			if (header.height > 0f)
			{
				cells.Add(new Cell { kind = CellKind.Header, section = section, frame = new Rect(leftMargin, y, header.width, header.height) });
				y += header.height + lineSpacing;
			}

			float x = 0f;
			float rowHeight = 0f;
			int items = dataSource.NumberOfItems(this, section);
			for (int index = 0; index < items; index++)
			{
				Rect size = dataSource.SizeForItem(this, section, index);
				if (x > 0f && x + size.width > width)
				{
					y += rowHeight + lineSpacing;
					x = 0f;
					rowHeight = 0f;
				}
				cells.Add(new Cell { kind = CellKind.Item, section = section, index = index, frame = new Rect(leftMargin + x, y, size.width, size.height) });
				x += size.width + itemSpacing;
				rowHeight = Mathf.Max(rowHeight, size.height);
			}
			if (items > 0)
			{
				y += rowHeight + lineSpacing;
			}

			Rect footer = dataSource.SizeForFooter(this, section);
			if (footer.height > 0f)
			{
				cells.Add(new Cell { kind = CellKind.Footer, section = section, frame = new Rect(leftMargin, y, footer.width, footer.height) });
				y += footer.height + lineSpacing;
			}

			y += sectionSpacing;
			if (dataSourceAdditions != null)
			{
				y += dataSourceAdditions.SpacingForSection(this, section);
			}
		}
		contentHeight = y + bottomMargin;
		if (content != null)
		{
			content.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, contentHeight);
		}
	}

	/// <summary>
	/// Builds the cells now inside the visible area and recycles those outside it; force rebuilds
	/// every visible cell.
	/// </summary>
	public void ReloadUI(bool force = false)
	{
		if (dataSource == null)
		{
			return;
		}
		if (scrollTarget >= 0f)
		{
			_verticalNormalizedPosition = Mathf.Clamp01(scrollTarget);
			scrollTarget = -1f;
		}
		float top = scrollOffset;
		float bottom = top + viewportHeight;
		foreach (Cell cell in cells)
		{
			bool visible = cell.frame.y < bottom && cell.frame.y + cell.frame.height > top;
			if (cell.obj != null && (!visible || force))
			{
				Recycle(cell);
			}
			if (visible && cell.obj == null)
			{
				Build(cell);
			}
		}
		if (tableDelegate != null)
		{
			tableDelegate.LayoutDidChange(this);
		}
	}

	/// <summary>
	/// Hands every built cell back to the data source.
	/// </summary>
	public void RecycleChildren(bool includeHeadersAndFooters = true)
	{
		foreach (Cell cell in cells)
		{
			if (cell.obj != null && (includeHeadersAndFooters || cell.kind == CellKind.Item))
			{
				Recycle(cell);
			}
		}
	}

	public void StopMovement()
	{
		scrollTarget = -1f;
	}

	/// <summary>
	/// The built object of an item, or null when it is not on screen.
	/// </summary>
	public GameObject ItemAt(IndexPath indexPath)
	{
		Cell cell = FindItem(indexPath);
		return cell != null ? cell.obj : null;
	}

	/// <summary>
	/// The items (and, when asked, headers and footers as index -1 and -2) now on screen, in table
	/// order; fullyVisible keeps only those shown whole.
	/// </summary>
	public List<IndexPath> VisibleIndexPaths(bool includeHeadersAndFooters = false, bool fullyVisible = false)
	{
		List<IndexPath> paths = new List<IndexPath>();
		float top = scrollOffset;
		float bottom = top + viewportHeight;
		foreach (Cell cell in cells)
		{
			if (cell.kind != CellKind.Item && !includeHeadersAndFooters)
			{
				continue;
			}
			bool visible = fullyVisible
				? cell.frame.y >= top && cell.frame.y + cell.frame.height <= bottom
				: cell.frame.y < bottom && cell.frame.y + cell.frame.height > top;
			if (visible)
			{
				int index = cell.kind == CellKind.Item ? cell.index : (cell.kind == CellKind.Header ? -1 : -2);
				paths.Add(new IndexPath { section = cell.section, index = index });
			}
		}
		return paths;
	}

	/// <summary>
	/// The normalized position that puts the item at the top, middle or bottom of the visible area.
	/// </summary>
	public float GetVerticalNormalizedPositionToIndexPath(IndexPath indexPath, TableRectScrollPosition position)
	{
		Cell cell = FindItem(indexPath);
		float scrollable = contentHeight - viewportHeight;
		if (cell == null || scrollable <= 0f)
		{
			return 1f;
		}
		float offset = cell.frame.y;
		if (position == TableRectScrollPosition.Middle)
		{
			offset -= (viewportHeight - cell.frame.height) / 2f;
		}
		else if (position == TableRectScrollPosition.Bottom)
		{
			offset -= viewportHeight - cell.frame.height;
		}
		return Mathf.Clamp01(1f - offset / scrollable);
	}

	private Cell FindItem(IndexPath indexPath)
	{
		return cells.Find(cell => cell.kind == CellKind.Item && cell.section == indexPath.section && cell.index == indexPath.index);
	}

	private void Build(Cell cell)
	{
		switch (cell.kind)
		{
			case CellKind.Header: cell.obj = dataSource.HeaderItem(this, cell.section); break;
			case CellKind.Footer: cell.obj = dataSource.FooterItem(this, cell.section); break;
			default: cell.obj = dataSource.Item(this, cell.section, cell.index); break;
		}
		if (cell.obj == null)
		{
			return;
		}
		RectTransform cellTransform = cell.obj.GetComponent<RectTransform>();
		cellTransform.SetParent(content, false);
		cellTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, cell.frame.y, cell.frame.height);
		cellTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, cell.frame.x, cell.frame.width);
		cell.obj.SetActive(true);
	}

	private void Recycle(Cell cell)
	{
		GameObject obj = cell.obj;
		cell.obj = null;
		switch (cell.kind)
		{
			case CellKind.Header: dataSource.RecycleHeader(this, cell.section, obj); break;
			case CellKind.Footer: dataSource.RecycleFooter(this, cell.section, obj); break;
			default: dataSource.RecycleItem(this, cell.section, cell.index, obj); break;
		}
	}
}
