/*
 * Scene model for the team management screen: a circle dark tile background, header and footer
 * chrome without currencies, and a segmented navigation bar that uses the context string below.
 */
using UnityEngine;

public class TeamManagementSceneModel : SceneModel
{
    /// <summary>
    /// Null by default. This model only stores the spec and its keep-on-dismiss flag; it never
    /// reads them itself.
    /// </summary>
    public CardFilterSpec heroSortSpec = null;
    public bool keepHeroSortSpecOnDismiss = false;

    public override Scene scene
    {
        get { return Scene.TeamManagement; }
    }

    public override BackgroundLayout BackgroundLayout
    {
        get { return BackgroundLayout.CircleDarkTileLayout(); }
    }

    public override ChromeLayout ChromeLayout
    {
        get { return ChromeLayout.HeaderAndFooterMinusCurrencies; }
    }

    public override NavigationBarLayout NavigationBarLayout
    {
        get { return NavigationBarLayout.SegmentedBar; }
    }

    public override string NavigationBarContext
    {
        get { return "TEAMS_HEROES_INVENTORY_BAR"; }
    }
}
