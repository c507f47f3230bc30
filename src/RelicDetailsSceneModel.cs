using DORTATIA.Config;

/// <summary>
/// The relic details screen: the relics it pages through, the one shown first, the team slot they
/// were opened from (-1 for none), and the buttons above and below the relic.
/// </summary>
public class RelicDetailsSceneModel : SceneModel
{
	public enum ButtonType
	{
		Swap,
		PowerUp,
		Sell,
		Unequip,
		DefenseSwap,
		DefenseUnequip
	}

	public class ButtonInfo
	{
		public ButtonType type { get; set; }
	}

	public DORTATIA.Profile.Relic[] relics { get; set; }
	public int relicIndex { get; set; }
	public int teamIndex { get; set; } = -1;
	public int teamPosition { get; set; } = -1;
	public ButtonInfo[] topButtons { get; set; } = new ButtonInfo[0];
	public ButtonInfo[] bottomButtons { get; set; } = new ButtonInfo[0];
	public bool disablePagingIndicator { get; set; }
	/// <summary>
	/// False for relics the player does not own (rewards, offers).
	/// </summary>
	public bool isOwned { get; set; } = true;
	public bool isDefenseGvg { get; set; }
	/// <summary>
	/// The situation the relic's effects are shown for; null for none.
	/// </summary>
	public ISituationProvider activity { get; set; }

	public override Scene scene
	{
		get { return Scene.RelicDetails; }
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
