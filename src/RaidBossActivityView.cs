using DORTATIA.Config;

/// <summary>
/// Template view of a raid boss activity: the list's info banner and section header hand the
/// activity to their RaidBossActivityText children.
/// </summary>
public class RaidBossActivityView : TemplateAssetView<RaidBossActivity>
{
}
