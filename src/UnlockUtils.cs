using System;
using System.Collections.Generic;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// The gates that decide whether a config entry is live for the player: its events' phases, its
/// rank window, its VIP levels and its show condition.
/// </summary>
public static class UnlockUtils {

	/// <summary>
	/// The live phase of an entry gated by eventIds and phases at the server's current UTC time, or
	/// null when none of its events is in one of those phases. An entry with no event ids is not
	/// event-gated and gets a NonEvent info. Phases None gates nothing when isOptional is set and
	/// shuts the entry otherwise. Ids are tried in order and the first live one wins; ids missing
	/// from the config are skipped.
	/// </summary>
	public static EventInfo GetEventInfo(List<string> eventIds, EventPhases phases, bool isOptional = false) {
		if (eventIds == null || eventIds.Count == 0) {
			return NonEventInfo();
		}
		if (phases == EventPhases.None) {
			return isOptional ? NonEventInfo() : null;
		}
		var now = Singleton<ServerTimeManager>.instance.GetUTC();
		foreach (var eventId in eventIds) {
			var configEvent = ConfigManager.Data.Events.GetOrDefault(eventId);
			if (configEvent == null) {
				continue;
			}
			var info = GetEventInfo(configEvent, phases, now);
			if (info != null) {
				return info;
			}
		}
		return null;
	}

	/// <summary>
	/// The phase of one event at now, if it is one of phases. The bounds are those of the current
	/// cycle: a repeating event's base times move by whole cycles. Before its first preview an
	/// event is in no phase.
	/// </summary>
	static EventInfo GetEventInfo(Event configEvent, EventPhases phases, DateTime now) {
		if (configEvent.InPhase(Event.Phase.Before, now)) {
			return null;
		}
		var offset = (double)configEvent.GetRepeatWindow(now) * configEvent.RepeatSeconds;
		var previewStart = configEvent.PreviewStartTime.ToDateTime().AddSeconds(offset);
		var mainStart = configEvent.MainStartTime.ToDateTime().AddSeconds(offset);
		var mainEnd = configEvent.MainEndTime.ToDateTime().AddSeconds(offset);
		var recapEnd = configEvent.RecapEndTime.ToDateTime().AddSeconds(offset);
		if (IncludesPreview(phases) && configEvent.InPhase(Event.Phase.Preview, now)) {
			return new EventInfo(EventPhase.Preview, previewStart, mainStart);
		}
		if (IncludesMain(phases) && configEvent.InPhase(Event.Phase.Main, now)) {
			return new EventInfo(EventPhase.Main, mainStart, mainEnd);
		}
		if (IncludesRecap(phases) && configEvent.InPhase(Event.Phase.Recap, now)) {
			return new EventInfo(EventPhase.Recap, mainEnd, recapEnd);
		}
		return null;
	}

	/// <summary>
	/// The earliest time, over the entry's events, at which the next boundary of the phases span
	/// falls (Event.FindNextBoundary with unionPhases, then NextPhaseStart). Events with every
	/// boundary past are skipped; when none is left the result is DateTime.MinValue, so a finished
	/// entry never counts as ahead of now.
	/// </summary>
	public static DateTime FindForwardEvent(List<string> eventIds, EventPhases phases, bool unionPhases) {
		var now = Singleton<ServerTimeManager>.instance.GetUTC();
		var result = DateTime.MaxValue;
		var found = false;
		if (eventIds != null) {
			foreach (var eventId in eventIds) {
				var configEvent = ConfigManager.Data.Events.GetOrDefault(eventId);
				if (configEvent == null) {
					continue;
				}
				var boundary = configEvent.FindNextBoundary(now, phases, unionPhases);
				if (boundary == Event.Phase.None) {
					continue;
				}
				var time = configEvent.NextPhaseStart(boundary);
				if (time < result) {
					result = time;
				}
				found = true;
			}
		}
		return found ? result : DateTime.MinValue;
	}

	/// <summary>
	/// Ranks are the player's level. Below showRank, or at or past a positive hideRank, the entry
	/// is Hidden; from showRank up to unlockRank it is Locked; from unlockRank on it is Unlocked.
	/// A null player means the signed-in one.
	/// </summary>
	public static RankUnlock GetRankUnlock(int showRank, int unlockRank, int hideRank, Player player = null) {
		int rank = (player ?? ProfileManager.Player).Stats.Level;
		if (hideRank > 0 && rank >= hideRank) {
			return RankUnlock.Hidden;
		}
		if (rank < showRank) {
			return RankUnlock.Hidden;
		}
		if (rank < unlockRank) {
			return RankUnlock.Locked;
		}
		return RankUnlock.Unlocked;
	}

	/// <summary>
	/// False once the player's VIP level reaches a positive hideVipLevel. With requireUnlock the
	/// level must also reach unlockVipLevel; without it a VIP-exclusive entry still shows, and the
	/// screens ask for VIP when it is used. A null player means the signed-in one.
	/// </summary>
	public static bool GetVipLevelUnlock(int unlockVipLevel, int hideVipLevel, bool requireUnlock, Player player = null) {
		int vipLevel = (player ?? ProfileManager.Player).Stats.VipLevel;
		if (hideVipLevel > 0 && vipLevel >= hideVipLevel) {
			return false;
		}
		if (requireUnlock && vipLevel < unlockVipLevel) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// An entry is VIP exclusive when it asks for any VIP level.
	/// </summary>
	public static bool IsVipExclusive(int unlockVipLevel) {
		return unlockVipLevel > 0;
	}

	/// <summary>
	/// Whether the signed-in player meets a show condition. Always, and any unknown value, pass.
	/// </summary>
	public static bool GetShowConditionUnlock(ShowCondition condition) {
		var player = ProfileManager.Player;
		switch (condition) {
			case ShowCondition.InGuild:
				return player.InGuild;
			case ShowCondition.NotInGuild:
				return !player.InGuild;
			case ShowCondition.GuildLeader:
				return IsGuildLeader(player);
			case ShowCondition.NotGuildLeader:
				return !IsGuildLeader(player);
			case ShowCondition.VIPActive:
				return player.VipInfo != null && player.VipInfo.IsStatusActive;
			case ShowCondition.NotVIPActive:
				return player.VipInfo == null || !player.VipInfo.IsStatusActive;
		}
		return true;
	}

	static bool IsGuildLeader(Player player) {
		return player.InGuild && player.GuildBasicInfo != null &&
			player.GuildBasicInfo.MemberType == ConfigManager.Data.GuildSettings.GuildLeaderType;
	}

	static EventInfo NonEventInfo() {
		return new EventInfo(EventPhase.NonEvent, DateTime.MinValue, DateTime.MaxValue);
	}

	static bool IncludesPreview(EventPhases phases) {
		return phases == EventPhases.Preview || phases == EventPhases.PreviewMain || phases == EventPhases.PreviewMainRecap;
	}

	static bool IncludesMain(EventPhases phases) {
		return phases == EventPhases.PreviewMain || phases == EventPhases.PreviewMainRecap ||
			phases == EventPhases.Main || phases == EventPhases.MainRecap;
	}

	static bool IncludesRecap(EventPhases phases) {
		return phases == EventPhases.PreviewMainRecap || phases == EventPhases.MainRecap || phases == EventPhases.Recap;
	}
}
