using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Feeds a TableRect from an IAnimationDataSource that thinks in models rather than indexes. Each
/// section's models are taken when the section is reloaded and kept in the order of the section's
/// comparer (models that compare equal keep their order); the rows then ask the owner by model.
/// </summary>
public class AnimationDataSource : ITableDataSource
{
	IAnimationDataSource source;
	TableRect tableRect;
	List<List<object>> sectionModels = new List<List<object>>();

	/// <summary>
	/// Called after every reload, once the table has its new rows.
	/// </summary>
	public Action tableDidReloadCallback { get; set; }

	public void Setup(IAnimationDataSource source, TableRect tableRect, int sectionCount)
	{
		this.source = source;
		this.tableRect = tableRect;
		sectionModels.Clear();
		for (int i = 0; i < sectionCount; i++)
		{
			sectionModels.Add(new List<object>());
		}
		tableRect.dataSource = this;
	}

	public void ReloadAllSections()
	{
		ReloadSections(Enumerable.Range(0, sectionModels.Count).ToList());
	}

	/// <summary>
	/// The rows built so far go back to the owner with the models they were built for, before the
	/// sections take their new models.
	/// </summary>
	public void ReloadSections(List<int> sections)
	{
		tableRect.RecycleChildren();
		foreach (int section in sections)
		{
			List<object> models = source.ModelsForSection(this, section) ?? new List<object>();
			IComparer<object> comparer = source.ComparerForSection(this, section);
			sectionModels[section] = comparer != null ? models.OrderBy(m => m, comparer).ToList() : models;
		}
		tableRect.ReloadData();
		tableRect.ReloadUI(true);
		if (tableDidReloadCallback != null)
		{
			tableDidReloadCallback();
		}
	}

	public int NumberOfSections(TableRect table)
	{
		return source.NumberOfSections(this);
	}

	public int NumberOfItems(TableRect table, int section)
	{
		return section < sectionModels.Count ? sectionModels[section].Count : 0;
	}

	public Rect SizeForItem(TableRect table, int section, int index)
	{
		return source.SizeForItem(this, section, sectionModels[section][index]);
	}

	public GameObject Item(TableRect table, int section, int index)
	{
		return source.Item(this, section, sectionModels[section][index]);
	}

	public void RecycleItem(TableRect table, int section, int index, GameObject obj)
	{
		source.RecycleItem(this, section, sectionModels[section][index], obj);
	}

	public Rect SizeForHeader(TableRect table, int section)
	{
		return source.SizeForHeader(this, section);
	}

	public GameObject HeaderItem(TableRect table, int section)
	{
		return source.HeaderItem(this, section);
	}

	public void RecycleHeader(TableRect table, int section, GameObject obj)
	{
		source.RecycleHeader(this, section, obj);
	}

	public Rect SizeForFooter(TableRect table, int section)
	{
		return source.SizeForFooter(this, section);
	}

	public GameObject FooterItem(TableRect table, int section)
	{
		return source.FooterItem(this, section);
	}

	public void RecycleFooter(TableRect table, int section, GameObject obj)
	{
		source.RecycleFooter(this, section, obj);
	}
}
