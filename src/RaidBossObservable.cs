using DORTATIA.Profile;

/// <summary>
/// A raid boss instance as the raid screens watch it.
/// </summary>
public class RaidBossObservable
{
	public RaidBoss RaidBoss { get; private set; }

	/// <summary>
	/// owner is the screen that made this observable; it gets no callbacks of its own changes.
	/// </summary>
	public object owner { get; private set; }

	public RaidBossObservable(RaidBoss raidBoss, object owner)
	{
		RaidBoss = raidBoss;
		this.owner = owner;
	}
}
