/*
 * Runs a filter and sort popup over the model's CardFilterSpec. The popup switches between two
 * views. The panel view has one row widget per filter type, a sort row and a results count. The
 * table view lists the choices for whichever row was tapped. Picking a table item writes it into
 * the spec and returns to the panel. Closing from the panel passes the spec to filterCallback only
 * when the selections differ from the snapshot taken in SetupLayout; Clear and Set always pass it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;

public class CardFilterModalController : ModalController<CardFilterModalModel>, ITableDataSource
{
	private const float ANIMATE_DURATION = 0.25f;

	public static DORTATIA.Config.LocalizedString SORT_HEROES 			= DORTATIA.Config.LocalizedString.Create("SORT_HEROES", "Sort Heroes");
	private static DORTATIA.Config.LocalizedString HERO_FOUND 			= DORTATIA.Config.LocalizedString.Create("HERO_FOUND", "1 hero found");
	/// <summary>
	/// {0:N0} prints the count with group separators and no decimals; a count of exactly 1 uses
	/// HERO_FOUND instead.
	/// </summary>
	private static DORTATIA.Config.LocalizedString HEROES_FOUND_FORMAT 	= DORTATIA.Config.LocalizedString.Create("HEROES_FOUND_FORMAT", "{0:N0} heroes found");

	public static DORTATIA.Config.LocalizedString SORT_DEFENDERS 			= DORTATIA.Config.LocalizedString.Create("SORT_DEFENDERS", "Sort Defenders");
	
	public static DORTATIA.Config.LocalizedString SORT_RELICS 			= DORTATIA.Config.LocalizedString.Create("SORT_RELICS", "Sort Relics");
	private static DORTATIA.Config.LocalizedString RELIC_FOUND 			= DORTATIA.Config.LocalizedString.Create("RELIC_FOUND", "1 relic found");
	private static DORTATIA.Config.LocalizedString RELICS_FOUND_FORMAT 	= DORTATIA.Config.LocalizedString.Create("RELICS_FOUND_FORMAT", "{0:N0} relics found");

	public static DORTATIA.Config.LocalizedString SORT_SCROLLS 			= DORTATIA.Config.LocalizedString.Create("SORT_SCROLLS", "Sort Scrolls");
	private static DORTATIA.Config.LocalizedString SCROLL_FOUND 			= DORTATIA.Config.LocalizedString.Create("SCROLL_FOUND", "1 scroll found");
	private static DORTATIA.Config.LocalizedString SCROLLS_FOUND_FORMAT 	= DORTATIA.Config.LocalizedString.Create("SCROLLS_FOUND_FORMAT", "{0:N0} scrolls found");

	public static string controllerName = "CardFilterModalController";

	public RectTransform popup;
	public DarkenButton closeButton;
	public DarkenButton clearFiltersButton;
	public DarkenButton setFiltersButton;

	public RectTransform filterPanel;
	public TableRect tableRect;
	public TextMeshProUGUI headerText;
	public CardFilterWidgetView filterRowPrefab;
	public CardFilterWidgetView itemPrefab;
	private ObjectPool itemObjectPool;
	/// <summary>
	/// Read from the item prefab's rect in SetupLayout and returned for every row, so all rows
	/// share one size.
	/// </summary>
	private Rect itemSize;

	public GameObject resultsRoot;
	public TextMeshProUGUI resultsText;

	public GameObject sortRoot;
	public CardFilterWidgetView sortItem;
	public DarkenButton sortButtonToggle;
	public Image sortButtonImage;

	/// <summary>
	/// When true, the table shows sort types; otherwise it shows the list for focusedFilterType.
	/// False together with Unknown means the panel is showing.
	/// </summary>
	private bool focusedOnSort;
	private CardFilterSpec.FilterType focusedFilterType;
	/// <summary>
	/// Snapshot taken in SetupLayout that SpecHasChanges compares the live spec against.
	/// </summary>
	private CardFilterSpec originalSpec;
	/// <summary>
	/// Maps each filter row widget to its type, used both to resolve taps and to refresh every row
	/// when returning to the panel.
	/// </summary>
	private Dictionary<CardFilterWidgetView, CardFilterSpec.FilterType> widgetToType = new Dictionary<CardFilterWidgetView, CardFilterSpec.FilterType>();
	
	int ITableDataSource.NumberOfSections(TableRect tableRect)
	{
		return 1;
	}
	
	/// <summary>
	/// Row count for the list in focus; a type outside the switch, such as Unknown, gives 0 rows.
	/// </summary>
	int ITableDataSource.NumberOfItems (TableRect tableRect, int section)
	{
		int result = 0;
		if (focusedOnSort)
		{
			result = model.filterSpec.sortTypes.Count;
		}
		else
		{
			switch(focusedFilterType)
			{
				case CardFilterSpec.FilterType.Affinity:
					result = model.filterSpec.affinities.Count;
					break;
				case CardFilterSpec.FilterType.CounterSkill:
					result = model.filterSpec.counterSkillTypes.Count;
					break;
				case CardFilterSpec.FilterType.DefenderSkill:
					result = model.filterSpec.defenderSkillTypes.Count;
					break;
				case CardFilterSpec.FilterType.EventSkill:
					result = model.filterSpec.eventSkillTypes.Count;
					break;
				case CardFilterSpec.FilterType.GearEffects:
					result = model.filterSpec.gearEffects.Count;
					break;
				case CardFilterSpec.FilterType.GearSituation:
					result = model.filterSpec.gearSituations.Count;
					break;
				case CardFilterSpec.FilterType.GearTarget:
					result = model.filterSpec.gearTargets.Count;
					break;
				case CardFilterSpec.FilterType.HeroType:
					result = model.filterSpec.heroTypes.Count;
					break;
			}
		}
		return result;
	}
	
	Rect		ITableDataSource.SizeForItem (TableRect tableRect, int section, int index)
	{
		return itemSize;
	}
	
	/// <summary>
	/// Pooled rows are handed back through PoolableObject.Destroy; any other object is destroyed
	/// outright.
	/// </summary>
	void		ITableDataSource.RecycleItem (TableRect tableRect, int section, int index, GameObject obj)
	{
		PoolableObject po = obj.GetComponent<PoolableObject>();
		if (po != null)
		{
			po.Destroy();
		}
		else
		{
			Destroy(obj);
		}
	}

	/// <summary>
	/// Spawns a row from the pool. Sort rows show only a label; filter rows are set up from the
	/// value at the index. Every row's button passes its index to OnListItemPressed.
	/// </summary>
	GameObject	ITableDataSource.Item (TableRect tableRect, int section, int index)
	{
		GameObject go = itemObjectPool.SpawnObject();
		CardFilterWidgetView itemView = go.GetComponent<CardFilterWidgetView>();
		object selectedObj = null;
		if (focusedOnSort)
		{
			itemView.imageRoot.SetActive(false);
			itemView.text.text = CardFilterSpec.LabelForSortType(model.filterSpec.sortTypes[index]);
		}
		else
		{
			switch(focusedFilterType)
			{
				case CardFilterSpec.FilterType.Affinity:
					selectedObj = model.filterSpec.affinities[index];
					break;
				case CardFilterSpec.FilterType.CounterSkill:
					selectedObj = model.filterSpec.counterSkillTypes[index];
					break;
				case CardFilterSpec.FilterType.DefenderSkill:
					selectedObj = model.filterSpec.defenderSkillTypes[index];
					break;
				case CardFilterSpec.FilterType.EventSkill:
					selectedObj = model.filterSpec.eventSkillTypes[index];
					break;
				case CardFilterSpec.FilterType.GearEffects:
					selectedObj = model.filterSpec.gearEffects[index];
					break;
				case CardFilterSpec.FilterType.GearSituation:
					selectedObj = model.filterSpec.gearSituations[index];
					break;
				case CardFilterSpec.FilterType.GearTarget:
					selectedObj = model.filterSpec.gearTargets[index];
					break;
				case CardFilterSpec.FilterType.HeroType:
					selectedObj = model.filterSpec.heroTypes[index];
					break;
			}
			itemView.SetupForFilterType(focusedFilterType, selectedObj, assetLoader);
		}
		itemView.button.Setup(OnListItemPressed, index);
		return go;
	}
	
	Rect		ITableDataSource.SizeForHeader (TableRect tableRect, int section)
	{
		return emptyRect;
	}
	
	void		ITableDataSource.RecycleHeader (TableRect tableRect, int section, GameObject obj)
	{
	}
	
	GameObject	ITableDataSource.HeaderItem (TableRect tableRect, int section)
	{
		return null;
	}
	
	Rect		ITableDataSource.SizeForFooter (TableRect tableRect, int section)
	{
		return emptyRect;
	}
	
	void		ITableDataSource.RecycleFooter (TableRect tableRect, int section, GameObject obj)
	{
	}
	
	GameObject	ITableDataSource.FooterItem (TableRect tableRect, int section)
	{
		return null;
	}

	void Awake()
	{
		// Starts at zero scale so AnimateControllerAppear grows it from 0 to 1.
		popup.localScale = Vector3.zero;
		Singleton<ModalManager>.instance.RegisterModalController(this);
	}

	public override SceneModel DebugSceneModel()
	{
		return new CardFilterModalModel
		{
			filterSpec = CardFilterSpec.SpecForHeroes(ProfileManager.Player.HeroesList),
			title = SORT_HEROES,
		};
	}

	public override string GetName()
	{
		return controllerName;
	}

	public override IEnumerator SetupLayout()
	{
		// Copied before any edits, so closing can tell whether the selections changed.
		originalSpec = model.filterSpec.Copy();
		headerText.text = model.title;

		itemObjectPool = new ObjectPool(itemPrefab.gameObject, 3, tableRect.content.gameObject, false);
		itemObjectPool.OptimizeForUi(false, false, 3, popup);
		itemSize = itemPrefab.GetComponent<RectTransform>().rect;

		// Walks backwards and moves each new widget to the front, so rows end up in filterTypes
		// order ahead of existing children. For [A, B, C], C is placed first, then B before it,
		// then A before B.
		for (int i=model.filterSpec.filterTypes.Count-1; i>=0; --i)
		{
			CardFilterSpec.FilterType filterType = model.filterSpec.filterTypes[i];
			CardFilterWidgetView widget = Instantiate(filterRowPrefab);
			widgetToType.Add(widget, filterType);
			widget.transform.SetParent(filterPanel, false);
			widget.transform.SetAsFirstSibling();
			widget.button.Setup(OnFilterTypePressed, widget);

			object selectedObj = null;
			// A filter type with no selection leaves selectedObj null for the widget.
			model.filterSpec.selectedItemForFilterType.TryGetValue(filterType, out selectedObj);
			widget.SetupForFilterType(filterType, selectedObj, assetLoader);
		}

		sortItem.label.text = CardFilterSpec.SORT_BY;
		sortItem.text.text = CardFilterSpec.LabelForSortType(model.filterSpec.selectedSortType);
		sortItem.button.Setup(OnSortWidgetPressed);

		closeButton.Setup(OnCloseButtonPressed);
		clearFiltersButton.Setup(OnClearFiltersPressed);
		setFiltersButton.Setup(OnSetFiltersPressed);
		sortButtonToggle.Setup(OnSortButtonTogglePressed);

		UpdateSortButtonImage();
		CalculateResultsText();

		tableRect.dataSource = this;
		tableRect.topMargin = 20;
		tableRect.bottomMargin = 30;
		tableRect.verticalNormalizedPosition = 1;
		// The table starts hidden until TransitionViews shows it after a row tap.
		tableRect.gameObject.SetActive(false);
        yield break;
	}
	
	public override IEnumerator AnimateControllerAppear(Transition transition)
	{
		yield return StartCoroutine(LerpLocalScale(popup, popup.localScale.x, 1f, ANIMATE_DURATION, PennerEasingFunctionType.BackEaseOut));
	}

	public override IEnumerator AnimateControllerDisappear(Transition transition)
	{
		yield return StartCoroutine(LerpLocalScale(popup, popup.localScale.x, 0f, ANIMATE_DURATION, PennerEasingFunctionType.CubicEaseIn));
	}

	public override void OnScrimPressedCallback()
	{
		this.GoBackOrPopModal();
	}

	/// <summary>
	/// Eases a uniform scale from one value to another over duration seconds of scaled time. For
	/// example, 0.125 s into 0.25 s gives progress 0.5 before easing. The loop stops before
	/// progress reaches 1, so the final line sets the exact end scale.
	/// </summary>
	private IEnumerator LerpLocalScale(Transform targetTransform, float from, float to, float duration, PennerEasingFunctionType easing)
	{
		PennerEasingFunctions.PennerEasingFunction ease = PennerEasingFunctions.GetFunction(easing);
		float startTime = Time.time;
		
		// Interpolate Out
		while (Time.time - startTime < duration)
		{
			float progress = (Time.time - startTime) / duration;
			float newScale = Util.Lerp(from, to, ease(progress, 0f, 1f, 1f));
			targetTransform.localScale = new Vector3(newScale, newScale, newScale);
			yield return null;
		}

		targetTransform.localScale = new Vector3(to, to, to);
	}

	/// <summary>
	/// Counts the cards matching the spec for its card type. Exactly one uses the singular text;
	/// any other count, zero included, uses the format. Any other card type leaves the text empty.
	/// </summary>
	private void CalculateResultsText()
	{
		string text = string.Empty;
		switch(model.filterSpec.cardType)
		{
			case CardFilterSpec.CardType.Hero:
			{
				List<DORTATIA.Profile.Hero> heroes = model.filterSpec.FilterHeroes();
				text = heroes.Count == 1 ? HERO_FOUND : Util.Format(HEROES_FOUND_FORMAT, heroes.Count);
				break;
			}
			case CardFilterSpec.CardType.Relic:
			{
				List<DORTATIA.Profile.Relic> relics = model.filterSpec.FilterRelics();
				text = relics.Count == 1 ? RELIC_FOUND : Util.Format(RELICS_FOUND_FORMAT, relics.Count);
				break;
			}
			case CardFilterSpec.CardType.Scroll:
			{
				List<DORTATIA.Config.Scroll> scrolls = model.filterSpec.FilterScrolls();
				text = scrolls.Count == 1 ? SCROLL_FOUND : Util.Format(SCROLLS_FOUND_FORMAT, scrolls.Count);
				break;
			}
		}
		resultsText.text = text;
	}

	private void UpdateSortButtonImage()
	{
		// Increasing turns the sort arrow to -90 degrees about z, and Decreasing to 90.
		float rotation = model.filterSpec.sortOrder == CardFilterSpec.SortOrder.Increasing ? -90f : 90f;
		Quaternion newRotation = Quaternion.Euler(new Vector3(0,0,rotation));
		sortButtonImage.transform.localRotation = newRotation;
	}

	/// <summary>
	/// Swaps the two views by toggling the table, the two action buttons and every child of the
	/// filter panel, results and sort roots. Returning to the panel refreshes each row, the count,
	/// the sort label and the title, since a table pick may have changed the spec. Going to the
	/// table titles it for the list in focus.
	/// </summary>
	private void TransitionViews(bool toTable)
	{
		tableRect.gameObject.SetActive(toTable);
		clearFiltersButton.gameObject.SetActive(!toTable);
		setFiltersButton.gameObject.SetActive(!toTable);

		for (int i=0; i<filterPanel.childCount; ++i)
		{
			filterPanel.GetChild(i).gameObject.SetActive(!toTable);
		}

		for (int i=0; i<resultsRoot.transform.childCount; ++i)
		{
			resultsRoot.transform.GetChild(i).gameObject.SetActive(!toTable);
		}

		for (int i=0; i<sortRoot.transform.childCount; ++i)
		{
			sortRoot.transform.GetChild(i).gameObject.SetActive(!toTable);
		}

		if (!toTable)
		{
			foreach (KeyValuePair<CardFilterWidgetView, CardFilterSpec.FilterType> kvp in widgetToType)
			{
				CardFilterWidgetView widget = kvp.Key;
				CardFilterSpec.FilterType filterType = kvp.Value;
				object selectedObj = null;
				model.filterSpec.selectedItemForFilterType.TryGetValue(filterType, out selectedObj);
				widget.SetupForFilterType(filterType, selectedObj, assetLoader);
			}

			CalculateResultsText();

			sortItem.text.text = CardFilterSpec.LabelForSortType(model.filterSpec.selectedSortType);
			headerText.text = model.title;
		}
		else if (focusedOnSort)
		{
			headerText.text = CardFilterSpec.SORT_BY;
		}
		else
		{
			headerText.text = CardFilterSpec.SelectTextForFilterType(focusedFilterType);
		}
	}

	private void OnCloseButtonPressed(object param)
	{
		this.GoBackOrPopModal();
	}

	private void GoBackOrPopModal()
	{
		// Back works in two steps: from a table it returns to the panel, and only from the panel
		// does it close the modal.
		if (focusedOnSort || focusedFilterType != CardFilterSpec.FilterType.Unknown)
		{
			tableRect.RecycleChildren();
			focusedOnSort = false;
			focusedFilterType = CardFilterSpec.FilterType.Unknown;
			TransitionViews(false);
		}
		else
		{
			// Verify any changes have been made before closing this modal.
			if (this.SpecHasChanges() && this.model.filterCallback != null)
			{
				this.model.filterCallback(this.model.filterSpec);
			}

			Singleton<ModalManager>.instance.PopModal();
		}
	}

	private void OnClearFiltersPressed(object param)
	{
		// Resets, reports and closes in every case, without comparing against originalSpec.
		model.filterSpec.ResetToDefaults();
		if (model.filterCallback != null)
		{
			model.filterCallback(model.filterSpec);
		}
		Singleton<ModalManager>.instance.PopModal();
	}

	private void OnSetFiltersPressed(object param)
	{
		// Reports the spec whether or not anything changed.
		if (model.filterCallback != null)
		{
			model.filterCallback(model.filterSpec);
		}
		Singleton<ModalManager>.instance.PopModal();
	}

	/// <summary>
	/// Compares only selectedItemForFilterType, so a change to the sort type or order alone counts
	/// as unchanged. Differing counts mean a change. Otherwise both key sets are walked, which
	/// catches a key present on one side only. Values are typed object, so != compares references.
	/// </summary>
	private bool SpecHasChanges()
	{
		bool changed = false;
		if (this.originalSpec.selectedItemForFilterType.Count != this.model.filterSpec.selectedItemForFilterType.Count)
		{
			changed = true;
		}
		else
		{
			foreach (CardFilterSpec.FilterType filterType in this.originalSpec.selectedItemForFilterType.Keys)
			{
				if (model.filterSpec.selectedItemForFilterType.ContainsKey(filterType))
				{
					if (originalSpec.selectedItemForFilterType[filterType] != model.filterSpec.selectedItemForFilterType[filterType])
					{
						changed = true;
					}
				}
				else
				{
					changed = true;
				}

				if (changed)
				{
					break;
				}
			}

			foreach (CardFilterSpec.FilterType filterType in this.model.filterSpec.selectedItemForFilterType.Keys)
			{
				if (originalSpec.selectedItemForFilterType.ContainsKey(filterType))
				{
					if (originalSpec.selectedItemForFilterType[filterType] != model.filterSpec.selectedItemForFilterType[filterType])
					{
						changed = true;
					}
				}
				else
				{
					changed = true;
				}

				if (changed)
				{
					break;
				}
			}
		}

		return changed;
	}

	private void OnSortButtonTogglePressed(object param)
	{
		// Changes only the spec; the new order reaches filterCallback only through a later call
		// that passes the spec on.
		model.filterSpec.sortOrder = model.filterSpec.sortOrder == CardFilterSpec.SortOrder.Increasing ? CardFilterSpec.SortOrder.Decreasing : CardFilterSpec.SortOrder.Increasing;
		UpdateSortButtonImage();
	}

	private void OnFilterTypePressed(object param)
	{
		// SetupLayout passed the widget itself as the button parameter, so it maps back to its
		// filter type here.
		CardFilterWidgetView widget = param as CardFilterWidgetView;
		focusedOnSort = false;
		focusedFilterType = widgetToType[widget];
		TransitionViews(true);
		// Rebuilds rows for the new focus and scrolls back to the top.
		tableRect.ReloadDataAndUI();
		tableRect.verticalNormalizedPosition = 1;
	}

	private void OnSortWidgetPressed(object param)
	{
		focusedOnSort = true;
		focusedFilterType = CardFilterSpec.FilterType.Unknown;
		TransitionViews(true);
		tableRect.ReloadDataAndUI();
		tableRect.verticalNormalizedPosition = 1;
	}
	
	private void OnListItemPressed(object param)
	{
		// Item passed the row index as the button parameter.
		int index = (int)param;
		if (focusedOnSort)
		{
			model.filterSpec.selectedSortType = model.filterSpec.sortTypes[index];
		}
		else
		{
			object itemToSelect = null;
			switch(focusedFilterType)
			{
				case CardFilterSpec.FilterType.Affinity:
					DORTATIA.Config.AffinityID aff = model.filterSpec.affinities[index];
					// Picking AffinityID.None clears the affinity filter instead of storing None.
					if (aff != DORTATIA.Config.AffinityID.None)
					{
						itemToSelect = aff;
					}
					break;
				case CardFilterSpec.FilterType.CounterSkill:
					itemToSelect = model.filterSpec.counterSkillTypes[index];
					break;
				case CardFilterSpec.FilterType.DefenderSkill:
					itemToSelect = model.filterSpec.defenderSkillTypes[index];
					break;
				case CardFilterSpec.FilterType.EventSkill:
					itemToSelect = model.filterSpec.eventSkillTypes[index];
					break;
				case CardFilterSpec.FilterType.GearEffects:
					itemToSelect = model.filterSpec.gearEffects[index];
					break;
				case CardFilterSpec.FilterType.GearSituation:
					itemToSelect = model.filterSpec.gearSituations[index];
					break;
				case CardFilterSpec.FilterType.GearTarget:
					itemToSelect = model.filterSpec.gearTargets[index];
					break;
				case CardFilterSpec.FilterType.HeroType:
					itemToSelect = model.filterSpec.heroTypes[index];
					break;
			}

			// A null choice removes the entry, leaving that filter type unselected.
			if (itemToSelect != null)
			{
				model.filterSpec.selectedItemForFilterType[focusedFilterType] = itemToSelect;
			}
			else
			{
				model.filterSpec.selectedItemForFilterType.Remove(focusedFilterType);
			}
		}
		
		// Recycles the rows and clears focus before switching back, so the next tap starts from
		// the panel.
		tableRect.RecycleChildren();
		focusedOnSort = false;
		focusedFilterType = CardFilterSpec.FilterType.Unknown;
		TransitionViews(false);
	}
}
