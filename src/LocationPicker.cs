/*
 * Fills a scrolling table with selectable locations from config, grouped into sections that each
 * have a divider header. Setup must run first: it builds the section lists, the asset loader and
 * the pools that the ITableDataSource callbacks read, then reloads the table. Each item is a
 * pooled cell that shows a placeholder guild for one location; pressing it passes the location id
 * to onLocationPressed. An optional coroutine computes a scroll target, which Update applies each
 * frame while StartSettingVerticalPosition is active.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using System.Collections;
using System.Collections.Generic;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using GuildLeaderboard = DORTATIA.Profile.GuildLeaderboard;

public class LocationPicker : MonoBehaviour, ITableDataSource
{
	[SerializeField]
	public GuildInfoView locationPickerCell;

	[SerializeField]
	public GameObject locationPickerDivider;

	[SerializeField]
	public TableRect tableRect;

	[SerializeField]
	public float tableRectTopPadding = 10.0f;

	[SerializeField]
	public float tableRectBottomPadding = 20.0f;

	public Action<string> onLocationPressed;

	Rect emptyRect = new Rect(0,0,0,0);

	ObjectPool cellObjectPool;
	Rect cellSize;

	ObjectPool dividerObjectPool;
	Rect dividerSize = new Rect();

	AssetLoader assetLoader;

	/// <summary>
	/// Normalized scroll target, written to the table in Setup and in Update; FocusOnLocation
	/// replaces the default.
	/// </summary>
	float position = 1.0f;

	/// <summary>
	/// Section keys in ascending order, so a table section index maps to a config section number.
	/// </summary>
	List<int> sectionIds;
	Dictionary<int, List<string>> sectionIdToLocations;
	Dictionary<string, Location> locations;

	string noEmblemId;
	string frameId;

	List<string> blankTemplates = new List<string>();

	/// <summary>
	/// While true, Update writes position to the table on every frame.
	/// </summary>
	bool doUpdate = false;

	#region ITableDataSource
	int ITableDataSource.NumberOfSections(TableRect tableRect)
	{
		return sectionIds.Count;
	}

	int ITableDataSource.NumberOfItems(TableRect tableRect, int section)
	{
		// Table sections are indices into the sorted sectionIds, not config section numbers. For
		// example, config sections 5 and 2 give [2, 5], so section 0 means config section 2.
		int sectionId = sectionIds[section];
		return sectionIdToLocations[sectionId].Count;
	}

	Rect ITableDataSource.SizeForItem(TableRect tableRect, int section, int index)
	{
		return cellSize;
	}

	void ITableDataSource.RecycleItem(TableRect tableRect, int section, int index, GameObject obj)
	{
		PoolableObject poolableObject = obj.GetComponent<PoolableObject>();
		poolableObject.Destroy();
	}

	GameObject ITableDataSource.Item(TableRect tableRect, int section, int index)
	{
		GameObject item = cellObjectPool.SpawnObject(false, true);

		int sectionId = sectionIds[section];
		List<string> locationIds = sectionIdToLocations[sectionId];
		string locationId = locationIds[index];

		// A guild carrying only the location, emblem and frame ids lets the guild view render a
		// location cell.
		GuildInfo guildInfo = new GuildInfo(string.Empty, null, string.Empty, string.Empty, string.Empty, GuildJoinType.AutoJoin, 0, locationId, noEmblemId, frameId, new Dictionary<string, GuildLeaderboard>());
		GuildInfoView guildInfoView = item.GetComponent<GuildInfoView>();
		guildInfoView.Setup(guildInfo, assetLoader, blankTemplates);

		DarkenButton button = guildInfoView.GetOrAddComponent<DarkenButton>();
		// The location id is stored as the button parameter and read back in OnCellPressed.
		button.Setup(OnCellPressed, locationId);

		return item;
	}

	void ITableDataSource.RecycleHeader(TableRect tableRect, int section, GameObject obj)
	{
		PoolableObject poolableObject = obj.GetComponent<PoolableObject>();
		poolableObject.Destroy();
	}

	Rect ITableDataSource.SizeForHeader(TableRect tableRect, int section)
	{
		return dividerSize;
	}

	GameObject ITableDataSource.HeaderItem(TableRect tableRect, int section)
	{
		return dividerObjectPool.SpawnObject(false, true);
	}

	/// <summary>
	/// No footers: the size is a zero rect and FooterItem returns null, so there is nothing to
	/// recycle.
	/// </summary>
	void ITableDataSource.RecycleFooter(TableRect tableRect, int section, GameObject obj)
	{

	}

	Rect ITableDataSource.SizeForFooter(TableRect tableRect, int section)
	{
		return emptyRect;
	}

	GameObject ITableDataSource.FooterItem(TableRect tableRect, int section)
	{
		return null;
	}
	#endregion

	void Update()
	{
		if (doUpdate)
		{
			tableRect.verticalNormalizedPosition = position;
		}
	}

	void OnDestroy()
	{
		// The null checks are needed because CleanUp may already have destroyed and nulled the
		// pools.
		if (cellObjectPool != null)
		{
			cellObjectPool.Destroy();
			cellObjectPool = null;
		}

		if (dividerObjectPool != null)
		{
			dividerObjectPool.Destroy();
			dividerObjectPool = null;
		}
	}

	public void Setup(string focusedLocationId, bool showAny = false, bool showUnknown = false)
	{
		GuildSettings guildSettings = ConfigManager.Data.GuildSettings;
		Dictionary<string, Location> confLocations = ConfigManager.Data.Locations;

		//
		// save guild settings info for display cells
		//
		noEmblemId = guildSettings.NoEmblemId;
		frameId = guildSettings.DefaultFrameAssetId;


		//
		// organize locations into ordered dictionaries
		//
		locations = new Dictionary<string, Location>();
		sectionIds = new List<int>();
		sectionIdToLocations = new Dictionary<int, List<string>>();
		foreach (var pair in confLocations)
		{
			// A location hidden in the UI is skipped unless it is the any location with showAny
			// set, or the unknown location with showUnknown set. Visible locations are always
			// kept.
			if (pair.Value.HideInUi && (!showAny || !pair.Key.Equals(guildSettings.AnyLocationId)) && (!showUnknown || !pair.Key.Equals(guildSettings.UnknownLocationId)))
			{
				continue;
			}

			locations.Add(pair.Key, pair.Value);
			// A section's list and its id are added together the first time the section appears,
			// so sectionIds never holds duplicates.
			if (!sectionIdToLocations.ContainsKey(pair.Value.Section))
			{
				sectionIdToLocations.Add(pair.Value.Section, new List<string>());
				sectionIds.Add(pair.Value.Section);
			}

			sectionIdToLocations[pair.Value.Section].Add(pair.Key);
		}

		sectionIds.Sort();
		foreach (var section in sectionIdToLocations.Values)
		{
			// Orders each section by ascending DisplayOrder; for example, orders 3 and 1 give [1,
			// 3].
			section.Sort(delegate(string x, string y)
			{
				return locations[x].DisplayOrder.CompareTo(locations[y].DisplayOrder);
			});
		}


		//
		// setup asset loader and wait for it to load
		//
		assetLoader = new AssetLoader();
		// The wait runs as a coroutine on this component, and Setup goes on without waiting for
		// it.
		StartCoroutine(assetLoader.WaitForLoad());


		//
		// setup object pools for cells and dividers for data source
		//
		cellObjectPool = new ObjectPool(locationPickerCell.gameObject, 3, gameObject);
		// Every item reuses the template's rect, so all rows share one size.
		cellSize = locationPickerCell.GetComponent<RectTransform>().rect;

		dividerObjectPool = new ObjectPool(locationPickerDivider, 3, gameObject);
		dividerSize = locationPickerDivider.GetComponent<RectTransform>().rect;


		//
		// setup table rect for scrolling
		//
		tableRect.dataSource = this;
		tableRect.topMargin = tableRectTopPadding;
		tableRect.bottomMargin = tableRectBottomPadding;
		// The data source and margins are set before the reload so the first layout uses them.
		tableRect.ReloadDataAndUI();

		if (!string.IsNullOrEmpty(focusedLocationId))
		{
			StartCoroutine(FocusOnLocation(focusedLocationId));
		}


		//
		// temp fix for losing item positions when adding more rows
		//
		tableRect.verticalNormalizedPosition = position;
	}

	/// <summary>
	/// Ids that are unknown or filtered out end without any change. Otherwise it waits one frame
	/// after the reload, then turns the location's section and index into a position that puts the
	/// row in the middle.
	/// </summary>
	IEnumerator FocusOnLocation(string locationId)
	{
		if (!locations.ContainsKey(locationId))
		{
			yield break;
		}

		foreach (KeyValuePair<int, List<string>> pair in sectionIdToLocations)
		{
			int index = pair.Value.IndexOf(locationId);
			if (index >= 0)
			{
				yield return null;

				// The section index is the location's position in the sorted sectionIds, matching
				// NumberOfSections.
				int section = sectionIds.IndexOf(pair.Key);
				TableRect.IndexPath indexPath = new TableRect.IndexPath() { section = section, index = index };
				position = tableRect.GetVerticalNormalizedPositionToIndexPath(indexPath, TableRect.TableRectScrollPosition.Middle);
				break;
			}
		}
	}

	public void StartSettingVerticalPosition()
	{
		doUpdate = true;
	}

	public void StopSettingVerticalPosition()
	{
		doUpdate = false;
	}

	public void CleanUp()
	{
		// Flags the table to skip updates before the pools that supplied its items are destroyed,
		// then releases the loaded assets.
		tableRect.skipUpdateTableRect = true;

		cellObjectPool.Destroy();
		cellObjectPool = null;
		dividerObjectPool.Destroy();
		dividerObjectPool = null;

		assetLoader.ReleaseAll();
	}

	void OnCellPressed(object param)
	{
		// The parameter is the location id set in Item.
		string locationId = param as string;
		if (onLocationPressed != null)
		{
			onLocationPressed.Invoke(locationId);
		}
	}
}
