using System;
using System.Collections.Generic;
using DORTATIA.Profile;
using DORTATIA.Protocol.RB;

/// <summary>
/// A raid boss instance as the raid screens watch it, with the players taking part in it (null,
/// none known yet, when made without them). A change reaches the observers, and a forwarded
/// observable (the one handed to the next screen) passes its changes back to the one it came from.
/// </summary>
public class RaidBossObservable
{
	public RaidBoss RaidBoss { get; private set; }
	public IEnumerable<RBParticipant> Participants { get; private set; }

	public event Action<RaidBoss, List<RBParticipant>, string> observerCallbacks;

	private RaidBossObservable forwardTo;

	public RaidBossObservable(RaidBoss raidBoss, IEnumerable<RBParticipant> participants)
	{
		RaidBoss = raidBoss;
		Participants = participants;
	}

	/// <summary>A new observable of the same boss and participants whose changes also reach source.</summary>
	public static RaidBossObservable ForwardObservable(RaidBossObservable source)
	{
		var forward = new RaidBossObservable(source.RaidBoss, source.Participants);
		forward.forwardTo = source;
		return forward;
	}

	/// <summary>Stale: the profile holds a later revision of this boss.</summary>
	public bool NeedsRefresh
	{
		get
		{
			var player = ProfileManager.Player;
			if (player == null || player.RaidBosses == null) return false;
			foreach (var boss in player.RaidBosses)
			{
				if (boss.Id == RaidBoss.Id) return boss.Revision > RaidBoss.Revision;
			}
			return false;
		}
	}

	/// <summary>Takes the boss as it now stands (and its participants, when given) and tells the observers.</summary>
	public void RaidBossDidChange(RaidBoss raidBoss, List<RBParticipant> participants, string sourceId)
	{
		RaidBoss = raidBoss;
		if (participants != null)
		{
			Participants = participants;
		}
		if (observerCallbacks != null)
		{
			observerCallbacks(raidBoss, participants, sourceId);
		}
		if (forwardTo != null)
		{
			forwardTo.RaidBossDidChange(raidBoss, participants, sourceId);
		}
	}
}
