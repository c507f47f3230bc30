using System;
using UnityEngine;
using TMPro;

/// <summary>
/// The bar across the top of a scene: a back button, a title (or a title and subtitle) and the
/// currencies. ChromeManager.NavigationBarForLayout hands it out set to a scene's layout.
/// </summary>
public class NavigationBar : MonoBehaviour
{
	public DarkenButton backButton;
	public TextMeshProUGUI titleText;
	public TextMeshProUGUI titleOnlyText;
	public TextMeshProUGUI subtitleText;
	public GameObject titleAndSubtitleGroup;
	public GameObject titleOnlyGroup;
	public NavigationBarCurrencies currenciesLayout;
	public RectTransform middleContainer;
	public SegmentedBar segmentedBar;
	public RectTransform leftDecoration;
	public RectTransform rightDecoration;
	public DarkenButton sortFilterButton;
	public ToggleImage sortFilterToggle;

	public NavigationBarLayout layout { get; private set; }
	public string context { get; private set; }

	/// <summary>
	/// Shows the bar for the layout (none hides it); the context names the screen it serves.
	/// </summary>
	public void SetLayout(NavigationBarLayout layout, string context)
	{
		this.layout = layout;
		this.context = context;
		gameObject.SetActive(layout != NavigationBarLayout.None);
		if (titleOnlyGroup != null)
		{
			titleOnlyGroup.SetActive(layout == NavigationBarLayout.TitleOnly);
		}
		if (titleAndSubtitleGroup != null)
		{
			titleAndSubtitleGroup.SetActive(layout != NavigationBarLayout.TitleOnly);
		}
		if (segmentedBar != null)
		{
			segmentedBar.gameObject.SetActive(layout == NavigationBarLayout.SegmentedBar);
		}
		if (currenciesLayout != null)
		{
			currenciesLayout.gameObject.SetActive(layout == NavigationBarLayout.TitleAndCurrencies);
		}
	}

	/// <summary>
	/// A null back callback hides the back button; otherwise a tap on it calls back with backParam.
	/// animated asks for the texts to be swapped with a fade. The items an earlier screen put in
	/// the middle container go.
	/// </summary>
	public void SetupNavigationItems(Action<object> backCallback, string title, string subtitle = null, object backParam = null, bool animated = true)
	{
		foreach (Transform item in middleContainer)
		{
			Destroy(item.gameObject);
		}
		titleText.text = title;
		titleOnlyText.text = title;
		subtitleText.text = subtitle ?? string.Empty;
		backButton.Setup(backCallback, backParam);
		backButton.gameObject.SetActive(backCallback != null);
	}

	/// <summary>
	/// The sort button's icon shows whether the screen's sort spec filters anything out.
	/// </summary>
	public void UpdateSortIcon(bool hasSetFilters)
	{
		sortFilterToggle.UpdateImage(hasSetFilters ? ToggleImage.State.ToggledOn : ToggleImage.State.Default);
	}
}
