using DORTATIA.Config;

/// <summary>
/// The scroll details screen: the scrolls it pages through, the one shown first, the team scrolls
/// they were opened from (null for none), and the buttons under the scroll.
/// </summary>
public class ScrollDetailsSceneModel : SceneModel
{
	public enum ButtonType
	{
		Sell,
		Swap,
		Unequip
	}

	public class ButtonInfo
	{
		public ButtonType type { get; set; }
	}

	public Scroll[] scrolls { get; set; }
	public int scrollIndex { get; set; }
	public ScrollEquipUtil scrollUtil { get; set; }
	public ButtonInfo[] buttons { get; set; } = new ButtonInfo[0];
	public bool disablePagingIndicator { get; set; }
	/// <summary>
	/// False for scrolls the player does not own (rewards, offers), whose amounts are nonOwnedAmounts.
	/// </summary>
	public bool isOwned { get; set; } = true;
	public int[] nonOwnedAmounts { get; set; }

	public override Scene scene
	{
		get { return Scene.ScrollDetails; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return BackgroundLayout.CircleDarkTileLayout(); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.NavigationBar; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return NavigationBarLayout.TitleAndSubtitle; }
	}
}
