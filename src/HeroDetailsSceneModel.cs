using System;
using DORTATIA.Profile;

/// <summary>
/// The hero details screen: the heroes it pages through, the one shown first, and which buttons it
/// offers. teamIndex is the team the heroes were opened from (-1 for none).
/// </summary>
public class HeroDetailsSceneModel : SceneModel
{
    public Hero[] heroes { get; set; }
    public int heroIndex { get; set; }
    public int teamIndex { get; set; } = -1;
    public HeroDetailsButtonLayout buttonLayout { get; set; }
    public bool disablePagingIndicator { get; set; }
    /// <summary>
    /// A hero equipped on a team cannot be sold from here.
    /// </summary>
    public bool disallowEquippedSell { get; set; }
    public bool isDefenseTeam { get; set; }
    public bool isDefenseGvg { get; set; }
    /// <summary>
    /// False for heroes the player does not own (rewards, offers, enemies).
    /// </summary>
    public bool ownedHeroes { get; set; } = true;
    public bool showFullDetails { get; set; }
    public Action<Hero> swapCallback { get; set; }

    /// <summary>
    /// Every hero can be powered up and evolved.
    /// </summary>
    public static HeroDetailsButtonLayout DefaultButtonLayout()
    {
        return HeroDetailsButtonLayout.PowerUp | HeroDetailsButtonLayout.Evolve;
    }

    /// <summary>
    /// A hero opened from a team can also be swapped for another or taken off it.
    /// </summary>
    public static HeroDetailsButtonLayout TeamButtonLayout()
    {
        return HeroDetailsButtonLayout.Swap | HeroDetailsButtonLayout.Unequip;
    }

    public override Scene scene
    {
        get { return Scene.HeroDetails; }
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
