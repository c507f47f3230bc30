/// <summary>
/// Which parts of the chrome (header, footer, currencies, menu) a scene shows.
/// </summary>
public enum ChromeLayout
{
	None,
	Full,
	FullUi,
	BottomNav,
	GamerHudBar,
	HeaderAndFooterMinusCurrencies,
	MenuButtonList,
	MenuMunchGold,
	NavigationBar,
	NavigationBarOnly,
	NavigationBarPlayerInfo,
	SEGMENTED_BAR_VIEWER,
	SegmentedBar,
	SpinnerOverNavigationBar,
	TitleOnlyCharcoal,
	Transparent_BackButton,
}
