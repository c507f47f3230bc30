using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// The tower screen's activity and the activity info it shows. UpdateWithInfo keeps the info shown
/// before (oldInfo) beside the newest one (currentInfo), so the screen can animate from one to the
/// other; on the first update both are the same info.
/// </summary>
public class PvpTowerSceneModel : SceneModel
{
    public string activityId;
    public PvpActivity activity;
    public PvpActivityInfo oldInfo;
    public PvpActivityInfo currentInfo;

    /// <summary>An info the debug screen sets to show in place of the profile's.</summary>
    public PvpActivityInfo debugNextInfo;
    public bool useDebugNextInfo;

    /// <summary>True until the screen has been set up once.</summary>
    public bool isFirstSetup { get; set; } = true;

    /// <summary>Set by the victory screen so the tower plays the win when it shows again.</summary>
    public bool fromBattleVictory { get; set; }

    public PvpTowerSceneModel(string activityId)
    {
        this.activityId = activityId;
        activity = ConfigManager.Data.PvpActivities[activityId];
    }

    public void UpdateWithInfo(PvpActivityInfo info)
    {
        oldInfo = currentInfo ?? info;
        currentInfo = info;
    }

    public override Scene scene
    {
        get { return Scene.PvpTower; }
    }

    public override BackgroundLayout BackgroundLayout
    {
        get { return global::BackgroundLayout.CircleDarkTileLayout(); }
    }

    public override ChromeLayout ChromeLayout
    {
        get { return ChromeLayout.NavigationBar; }
    }

    public override NavigationBarLayout NavigationBarLayout
    {
        get { return global::NavigationBarLayout.TitleAndCurrencies; }
    }

    public override string NavigationBarContext
    {
        // Example: id "abc" gives "PVP_TOWER_abc".
        get { return string.Format("PVP_TOWER_{0}", activityId); }
    }

    public override string analyticsDetails
    {
        get { return activityId ?? string.Empty; }
    }
}
