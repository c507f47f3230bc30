/// <summary>
/// Which navigation bar a scene shows at the top; None shows none.
/// </summary>
public enum NavigationBarLayout
{
	None,
	TitleOnly,
	TitleAndSubtitle,
	TitleAndCurrencies,
	SegmentedBar,
}
