using UnityEngine;

using System;
using System.Collections;
using System.Collections.Generic;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// The emblem chooser shown in a modal: one table section of every configured emblem but the
/// "no emblem" one, in id order, each cell a GuildInfoView of a placeholder guild wearing that
/// emblem. A tap reports the emblem id through onEmblemPressed.
/// </summary>
public class EmblemPicker : MonoBehaviour, ITableDataSource
{
	[SerializeField]
	public GuildInfoView emblemPickerCell;

	[SerializeField]
	public TableRect tableRect;

	[SerializeField]
	public float tableRectTopPadding = 10.0f;

	[SerializeField]
	public float tableRectBottomPadding = 20.0f;

	public Action<string> onEmblemPressed;

	Rect emptyRect = new Rect(0,0,0,0);

	ObjectPool cellObjectPool;
	Rect cellSize;

	AssetLoader assetLoader;

	float position = 1.0f;

	List<string> emblemIds;
	string frameId;

	List<string> blankTemplates = new List<string>();

	bool doUpdate = false;

	#region ITableDataSource
	int ITableDataSource.NumberOfSections(TableRect tableRect)
	{
		return 1;
	}

	int ITableDataSource.NumberOfItems(TableRect tableRect, int section)
	{
		// Setup must run first, because emblemIds is null until then.
		return emblemIds.Count;
	}

	Rect ITableDataSource.SizeForItem(TableRect tableRect, int section, int index)
	{
		return cellSize;
	}

	void ITableDataSource.RecycleItem(TableRect tableRect, int section, int index, GameObject obj)
	{
		obj.GetComponent<PoolableObject>().Destroy();
	}

	GameObject ITableDataSource.Item(TableRect tableRect, int section, int index)
	{
		GameObject item = cellObjectPool.SpawnObject(false, true);
		string emblemId = emblemIds[index];

		// A placeholder guild: only emblemId and frameId matter. The empty leaderboard dictionary
		// stands in for null.
		GuildInfo guildInfo = new GuildInfo(string.Empty, null, string.Empty, string.Empty, string.Empty, GuildJoinType.AutoJoin, 0, string.Empty, emblemId, frameId, new Dictionary<string, DORTATIA.Profile.GuildLeaderboard>());
		GuildInfoView guildInfoView = item.GetComponent<GuildInfoView>();
		guildInfoView.Setup(guildInfo, assetLoader, blankTemplates);

		// A recycled cell keeps its button. Setup overwrites the emblem id it reports.
		DarkenButton button = guildInfoView.GetOrAddComponent<DarkenButton>();
		button.Setup(OnCellPressed, emblemId);

		return item;
	}

	void ITableDataSource.RecycleHeader(TableRect tableRect, int section, GameObject obj)
	{
	}

	Rect ITableDataSource.SizeForHeader(TableRect tableRect, int section)
	{
		// Zero size plus a null item means no header or footer.
		return emptyRect;
	}

	GameObject ITableDataSource.HeaderItem(TableRect tableRect, int section)
	{
		return null;
	}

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
			// While this is on, the table is forced back to position every frame, overriding
			// scrolling.
			tableRect.verticalNormalizedPosition = position;
		}
	}

	void OnDestroy()
	{
		// CleanUp may already have destroyed and nulled the pool.
		if (cellObjectPool != null)
		{
			cellObjectPool.Destroy();
			cellObjectPool = null;
		}
	}

	public void Setup()
	{
		GuildSettings guildSettings = ConfigManager.Data.GuildSettings;
		frameId = guildSettings.DefaultFrameAssetId;

		emblemIds = new List<string>();
		foreach (string emblemId in ConfigManager.Data.GuildEmblems.Keys)
		{
			if (!emblemId.Equals(guildSettings.NoEmblemId))
			{
				emblemIds.Add(emblemId);
			}
		}
		// Ordinal order is culture-independent: "emblem10" sorts before "emblem2".
		emblemIds.Sort(string.CompareOrdinal);

		assetLoader = new AssetLoader();
		// The coroutine runs on this object and stops if the object is deactivated or destroyed.
		StartCoroutine(assetLoader.WaitForLoad());

		// The pool and cellSize must exist before ReloadDataAndUI, which asks this object for
		// items.
		cellObjectPool = new ObjectPool(emblemPickerCell.gameObject, 3, gameObject);
		cellSize = emblemPickerCell.GetComponent<RectTransform>().rect;

		tableRect.dataSource = this;
		tableRect.topMargin = tableRectTopPadding;
		tableRect.bottomMargin = tableRectBottomPadding;
		tableRect.ReloadDataAndUI();
		tableRect.verticalNormalizedPosition = position;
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
		tableRect.skipUpdateTableRect = true;

		// Call this only once after Setup: a second call, or one before Setup, finds the pool or
		// loader null.
		cellObjectPool.Destroy();
		cellObjectPool = null;

		assetLoader.ReleaseAll();
	}

	void OnCellPressed(object param)
	{
		if (onEmblemPressed != null)
		{
			// A param that is not a string reaches the callback as null.
			onEmblemPressed.Invoke(param as string);
		}
	}
}
