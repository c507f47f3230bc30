using System.Collections.Generic;
using DORTATIA.Profile;
using DORTATIA.Protocol.RB;

/// <summary>
/// A raid boss instance as the raid screens watch it, with the players taking part in it (none
/// known yet when made without them).
/// </summary>
public class RaidBossObservable
{
	public RaidBoss RaidBoss { get; private set; }
	public IEnumerable<RBParticipant> Participants { get; private set; }

	public RaidBossObservable(RaidBoss raidBoss, IEnumerable<RBParticipant> participants)
	{
		RaidBoss = raidBoss;
		Participants = participants ?? new List<RBParticipant>();
	}
}
