/*
 * Shows one PvP activity's revenge log as a scrolling table and keeps it in step with the player
 * profile. SetupLayout builds the navigation bar and the two-button segmented bar, seeds
 * activeMessages from the model and measures each message's text height. It then hands itself to
 * tableRect as data source, and only after that is isSetup set. From then on, Update starts
 * PollRefresh whenever no poll is running; PollRefresh diffs the profile's logs against
 * activeMessages, measures new entries and reloads the table.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using DORTATIA;
using DORTATIA.Profile;

public class PvpRevengeLogSceneController : SceneController<PvpRevengeLogSceneModel>, IStaticLocalizer, ITableDataSource
{
	private static DORTATIA.Config.LocalizedString REVENGE_TEXT = DORTATIA.Config.LocalizedString.Create("REVENGE_TEXT", "REVENGE");
	private static DORTATIA.Config.LocalizedString CHROME_MANAGER_LOG = DORTATIA.Config.LocalizedString.Create("CHROME_MANAGER_LOG", "LOG");
	private static DORTATIA.Config.LocalizedString CHROME_MANAGER_TARGETS = DORTATIA.Config.LocalizedString.Create("CHROME_MANAGER_TARGETS", "TARGETS");

	private const float defaultBottomMargin = 60;
	public TableRect tableRect;
	public GameObject revengeLogHeader;
	public PvpRevengeMessageView systemMessagePrefab;
	public GameObject emptyChatPrefab;
	public GameObject prefabContainer; //< The parent object for instantiated prefabs
	public RectTransform sizingPanel;  //< Panel to put sizing views in, for computing height.
	public SegmentedBar segmentedBar;
	/// <summary>
	/// Pool of message rows shared by the table's visible rows and by batch measurement, which
	/// borrows rows and returns them.
	/// </summary>
	private ObjectPool systemMessagePool;
	private PvpRevengeList activeMessages;
	/// <summary>
	/// Set while a PollRefresh coroutine runs, so Update starts at most one at a time.
	/// </summary>
	private bool isPollRefreshing;
	private bool isSetup;
	/// <summary>
	/// Single instance reused by MeasureMessageSize for entries that arrive after setup.
	/// </summary>
	private PvpRevengeMessageView messageSizingView;
	/// <summary>
	/// Extra text height per log Id, added to the prefab's row height in SizeForItem; only the
	/// height of each Rect is used.
	/// </summary>
	private Dictionary<string, Rect> messageSizeGuides = new Dictionary<string, Rect>();
	
	#region ITableDataSource implementation
	
	int ITableDataSource.NumberOfSections (TableRect tableRect)    
	{
		return 1;
	}

	int ITableDataSource.NumberOfItems (TableRect tableRect, int section)    
	{	
		// With no messages the table still shows one row, the empty placeholder built in Item.
		int itemNum = 1;
		if (activeMessages.Count > 0)
		{
			itemNum = activeMessages.Count;
		}
		return itemNum;
	}

	Rect ITableDataSource.SizeForItem (TableRect tableRect, int section, int index)    
	{
		Rect r;
		if (activeMessages.Count > 0)
		{
			PvpRevengeLog message = activeMessages.GetAtIndex(index);
			PvpRevengeMessageView messageView = systemMessagePrefab;
			r = messageView.GetComponent<RectTransform>().rect;
			if (messageSizeGuides.ContainsKey(message.Id))
			{
				// Row height is the prefab's own height plus the measured extra; for example, a
				// prefab 80 high and a guide of 30 give a row 110 high.
				r.height += messageSizeGuides[message.Id].height;
			}
			else
			{
				// An unmeasured entry falls back to the bare prefab height.
				Debug.LogWarningFormat("Chat Message row-height missing for {0}: {1}", message.Id, message.Display);
			}
		}
		else
		{
			r = emptyChatPrefab.GetComponent<RectTransform >().rect;
		}
		return r;
	}

	void ITableDataSource.RecycleItem (TableRect tableRect, int section, int index, GameObject obj)    
	{
		PoolableObject poolableObject = obj.GetComponent<PoolableObject>();
		if (poolableObject != null)
		{
			// Pooled rows go back to their pool; anything else, such as the empty placeholder, is
			// destroyed.
			poolableObject.Destroy();
		}
		else
		{
			Destroy(obj);
		}
	}

	GameObject ITableDataSource.Item (TableRect tableRect, int section, int index)    
	{
		GameObject item = null;
		if (activeMessages.Count > 0)
		{
			PvpRevengeLog message = activeMessages.GetAtIndex(index);
			item = systemMessagePool.SpawnObject();
			item.name = "Message_" + index;
			PvpRevengeMessageView messageView = item.GetComponent<PvpRevengeMessageView>();
			messageView.Setup(message, this.assetLoader, emptyTemplates, this);
		}
		else
		{
			item = GameObject.Instantiate(emptyChatPrefab);
		}
		return item;
	}

	void ITableDataSource.RecycleHeader (TableRect tableRect, int section, GameObject obj)    
	{
		// NOOP.
	}

	Rect ITableDataSource.SizeForHeader (TableRect tableRect, int section)    
	{
		return new Rect();
	}

	GameObject ITableDataSource.HeaderItem (TableRect tableRect, int section)    
	{
		return null;
	}
	
	void ITableDataSource.RecycleFooter (TableRect tableRect, int section, GameObject obj)    
	{
		//NOOP
	}    
	Rect ITableDataSource.SizeForFooter (TableRect tableRect, int section)    
	{
		return base.emptyRect;
	}
	
	GameObject ITableDataSource.FooterItem (TableRect tableRect, int section)    
	{
		return null;
	}
	
	#endregion
	
	public override IEnumerator SetupLayout()
	{
		// The model's messages are reloaded from the profile before activeMessages is built from
		// them below.
		model.ReloadYourRevengeLogInfo();
		AudioManager.instance.PlayNonBattleMusic();
		activeMessages = null;
		NavigationBar navigationBar = ChromeManager.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
		navigationBar.SetupNavigationItems (OnBackButtonPressed, REVENGE_TEXT, string.Empty);

		DORTATIA.Config.PvpActivity activity = model.activity;
		navigationBar.currenciesLayout.LoadCurrencies(activity.DisplayBattleRevengeCurrencyIds, assetLoader);
		
		segmentedBar.buttonCount = 2;
		segmentedBar.SetButtonText(CHROME_MANAGER_TARGETS, CHROME_MANAGER_LOG);
		SegmentedBarButton[] buttons = segmentedBar.buttons;
		
		// Button 0 switches to the targets scene; button 1, selected below, stays on this log and
		// scrolls it.
		for (int i = 0; i < buttons.Length; i++)
		{
			switch (i)
			{
				case 0:
					buttons[i].darkenButton.Setup(this.OnTargetsPressed, null, null);
					break;
				case 1:
					buttons[i].darkenButton.Setup(this.OnLogPressed, null, null);
					break;	
			}
		}
		segmentedBar.selectedIndex = 1;
		
		activeMessages = new PvpRevengeList(model.messages);
		systemMessagePool = new ObjectPool(systemMessagePrefab.gameObject, 0, prefabContainer, false);
		systemMessagePool.OptimizeForUi(false, false, 30, mainPanel);
		
		// This instance stays under sizingPanel for later single-message measurement.
		messageSizingView = GameObject.Instantiate(systemMessagePrefab);
       	messageSizingView.GetComponent<RectTransform>().SetParent(sizingPanel, false);
		
		// Populate sizes for each string.
		List<PvpRevengeLog> messagesList = activeMessages.ToList();
		// Heights must be known before the table first asks for row sizes, so measuring finishes
		// before dataSource is assigned.
		if (messagesList.Count > 0)
		{
			yield return StartCoroutine(BatchMeasureMessageSize(messagesList));
		}
		
		tableRect.dataSource = this;
		tableRect.lineSpacing = 0;
		tableRect.bottomMargin = defaultBottomMargin;
		tableRect.ReloadData();
		
		tableRect.verticalNormalizedPosition = model.verticalNormalizedPosition;
		tableRect.ReloadUI(false);
		// Only after this does Update begin polling.
		isSetup = true;
		
		yield return null;
	}

	// Back button pressed.
	private void OnBackButtonPressed (object param)
	{
		SceneManager.instance.PopScene();
	}
	
	private void OnTargetsPressed(object param)
	{
		//Navigate back through the stack looking for the last PvpRevengeTargetsScene with the same id
		List<SceneRecord> st = SceneManager.instance.navigationStack;
		int index = st.FindLastIndex(sr =>
		{
			PvpRevengeTargetsSceneModel model = sr.model as PvpRevengeTargetsSceneModel;
			return model != null && model.pvpActivityId.Equals(this.model.pvpActivityId);
		});
		
		// A matching targets scene above the bottom of the stack is reused: the scenes above it
		// are dropped and the trimmed stack is reloaded. Otherwise a new targets scene is pushed
		// and this log scene is flagged for removal from the stack.
		if (index > 0)
		{
			SceneRecord sceneRecord = st[index];
			sceneRecord.model.removeFromStack = false;
			st.RemoveRange(index + 1, st.Count - index - 1);
			SceneManager.instance.LoadSceneRecordStack(st);
		}
		else
		{
			this.model.removeFromStack = true;
			SceneManager.instance.PushScene(new PvpRevengeTargetsSceneModel(this.model.pvpActivityId), false);
		}
	}
	
	private void OnLogPressed(object param)
	{
		// A scrollTarget of 0 is what ReloadTableViewCR uses to scroll to the bottom, where new
		// entries are appended.
		tableRect.scrollTarget = 0;	
	}
	
	public override SceneModel DebugSceneModel()
	{
		return new PvpRevengeLogSceneModel(ConfigManager.Data.PvpActivities.RandomKey())
		{
			messages = ProfileManager.Player.PvpRevengeInfos.RandomValue().RevengeLogs
		};
	}
	
	private IEnumerator PollRefresh()
	{
		isPollRefreshing = true;
		// The count before refreshing identifies the row that was last, which decides below
		// whether to follow new entries.
		int prevCount = activeMessages.Count;
		List<PvpRevengeLog> newItems = RefreshMessages();
		if (newItems.Count > 0)
		{
			// Insert System Messages.
			for (int i = 0; i < newItems.Count; i++)
			{
				PvpRevengeLog cur = newItems[i];
				if (!messageSizeGuides.ContainsKey(cur.Id))
				{
					// New entries are measured one at a time through the shared sizing view, each
					// taking a frame.
					yield return StartCoroutine(MeasureMessageSize(cur));
				}
			}
			
			tableRect.ReloadData();
			// One frame passes between ReloadData and ReloadUI, as in ReloadTableViewCR.
			yield return null;
			
			tableRect.ReloadUI(false);
			List<TableRect.IndexPath> visibleList = tableRect.VisibleIndexPaths(false, false);
			for (int i = 0; i < visibleList.Count; i++)
			{
				TableRect.IndexPath curIndexPath = visibleList[i];
				// The table scrolls only if the previously last row is on screen, so a reader
				// scrolled up is not moved; for example, with 5 old rows, row 4 must be visible.
				if (curIndexPath.index == prevCount-1)
				{
					tableRect.scrollTarget = 0;
					break;
				}
			}
		}
		isPollRefreshing = false;
	}
	
	private void ReloadTableView(bool scrollToBottom)
    {
        this.StartCoroutine(ReloadTableViewCR(scrollToBottom));
    }
	
    private IEnumerator ReloadTableViewCR(bool scrollToBottom)
    {
        tableRect.ReloadData();
		yield return null;
		tableRect.ReloadUI(false);
		if (scrollToBottom)
		{
			tableRect.scrollTarget = 0;
		}
	}
	
	private List<PvpRevengeLog> RefreshMessages()
	{
		List<PvpRevengeLog> newMessages = null;
		if (ProfileManager.Player.InGuild)
		{
			List<PvpRevengeLog> refreshedMessages = ProfileManager.Player.PvpRevengeInfos[model.pvpActivityId].RevengeLogs;
			if (refreshedMessages != null)
			{
				newMessages = activeMessages.UpdateMessages(refreshedMessages);
			}
		}
		
		// Outside a guild, or with no logs, an empty list comes back and PollRefresh does nothing.
		return newMessages ?? new List<PvpRevengeLog>();
	}
	
	void Update()
	{
		if (isSetup && !isPollRefreshing)
		{
			StartCoroutine(PollRefresh());
		}
	}
	
	private IEnumerator BatchMeasureMessageSize(List<PvpRevengeLog> messageList)
	{
		// Spawn all.
		List<GameObject> sizingViews = new List<GameObject>();
		// All rows are spawned and marked dirty first, so one frame of waiting lays out the whole
		// batch.
		for (int i = 0; i < messageList.Count; i++)
		{
			PvpRevengeLog cur = messageList[i];
			GameObject messageObj = systemMessagePool.SpawnObject();
           	messageObj.GetComponent<RectTransform>().SetParent(sizingPanel, false);
			PvpRevengeMessageView messageView = messageObj.GetComponent<PvpRevengeMessageView>();
			messageView.Setup(cur, assetLoader, emptyTemplates, this);
			GuildChatMessageSizingText sizingText = messageView.GetComponentInChildren<GuildChatMessageSizingText>();
			Debug.Log("THIS IS THE SIZING TEXT "+sizingText + " and " + messageObj);
            TMPro.TextMeshProUGUI text = sizingText.GetComponent<TMPro.TextMeshProUGUI>();
			text.SetLayoutDirty();
			sizingViews.Add(messageObj);
		}
		
		// Wait for layout. (Only wait one frame.)
		yield return null;
		
		// Measure all.
		for (int i = 0; i < messageList.Count; i++)
		{
			PvpRevengeLog cur = messageList[i];
			GameObject messageObj = sizingViews[i];
			GuildChatMessageSizingText sizingText = messageObj.GetComponentInChildren<GuildChatMessageSizingText>();
			TMPro.TextMeshProUGUI text = sizingText.GetComponent<TMPro.TextMeshProUGUI>();
			const float MESSAGE_HEIGHT_OFFSET = 20;
			// Height is preferredHeight less 20, floored at 0; for example, 50 gives 30 and 15
			// gives 0.
			float height = Mathf.Max(text.GetComponent<UnityEngine.UI.ILayoutElement>().preferredHeight - MESSAGE_HEIGHT_OFFSET, 0);
			messageSizeGuides[cur.Id] = new Rect(Vector2.zero, new Vector2(0,height));
			// Release all.
			systemMessagePool.PoolObject(messageObj.gameObject);
		}
	}
	
	private IEnumerator MeasureMessageSize(PvpRevengeLog message)
	{
		// The reused view is set up with the message, its text is marked dirty, and it is measured
		// after one frame.
		messageSizingView.Setup(message, assetLoader, emptyTemplates, this);
		GuildChatMessageSizingText sizingText = messageSizingView.GetComponentInChildren<GuildChatMessageSizingText>();
		// Without a sizing text child no guide is stored, and SizeForItem falls back with a
		// warning.
		if (sizingText != null)
		{
			TMPro.TextMeshProUGUI text = sizingText.GetComponent<TMPro.TextMeshProUGUI>();
			text.SetLayoutDirty();
			yield return null;
			// Get the height.
			const float MESSAGE_HEIGHT_OFFSET = 20; // To convert from the formatted system message bounds to minimum length message
			float height = Mathf.Max(text.GetComponent<UnityEngine.UI.ILayoutElement>().preferredHeight - MESSAGE_HEIGHT_OFFSET, 0);
			messageSizeGuides[message.Id] = new Rect(Vector2.zero, new Vector2(0,height));
		}
	}
}
