/// <summary>The model for the gacha details scene: one gacha offer shown before it is bought.</summary>
public class GachaDetailsSceneModel : SceneModel
{
    public GachaDetailsSceneModel(string gachaOfferId, string originScreenDetails)
    {
        this.gachaOfferId = gachaOfferId;
        analyticsOriginScreenDetails = originScreenDetails;
    }

    public override Scene scene { get { return Scene.GachaDetails; } }

    public override BackgroundLayout BackgroundLayout { get { return default(BackgroundLayout); } }

    public override NavigationBarLayout NavigationBarLayout { get { return global::NavigationBarLayout.TitleOnly; } }

    public override string NavigationBarContext { get { return "GACHA_DETAILS"; } }

    public override ChromeLayout ChromeLayout { get { return ChromeLayout.BottomNav | ChromeLayout.NavigationBar; } }

    /// <summary>The id of the gacha offer shown.</summary>
    public string gachaOfferId { get; private set; }

    /// <summary>String describing where this view was opened from for analytics purposes.</summary>
    public string analyticsOriginScreenDetails { get; private set; }

    public override string analyticsDetails { get { return gachaOfferId; } }
}
