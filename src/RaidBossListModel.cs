/*
 * Holds the raid boss list scene state: the activity id, the selected boss, and a snapshot of the
 * player's raid bosses with its timestamp. The constructor takes a first snapshot, and
 * RefreshRaidBossesList replaces it in place from the current profile. The overridden properties
 * set the scene's fixed layout, while the navigation context and activity config are derived from
 * the id.
 */
using System;
using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using RaidBoss = DORTATIA.Profile.RaidBoss;

public class RaidBossListModel : SceneModel
{
	public string raidBossActivityId { get; protected set; }
	public RaidBossObservable selectedRaidBoss;
	public List<RaidBoss> raidBosses;
	public DateTime raidBossesLastUpdated = Util.EPOCH_START;

	public RaidBossListModel(string activityId)
	{
		// A null id is stored as empty, so the context string becomes "RAID_BOSS_LIST_" rather
		// than failing; id "abc" gives "RAID_BOSS_LIST_abc".
		raidBossActivityId = activityId ?? string.Empty;
		raidBosses = new List<RaidBoss>();
		RefreshRaidBossesList();
	}

	public override Scene scene
	{
		get
		{
			return Scene.RaidBossList;
		}
	}

	public override BackgroundLayout BackgroundLayout
	{
		get
		{
			return global::BackgroundLayout.CircleDarkTileLayout();
		}
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.NavigationBarOnly; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return global::NavigationBarLayout.TitleAndCurrencies; }
	}

	public override string NavigationBarContext
	{
		get { return string.Format("RAID_BOSS_LIST_{0}", raidBossActivityId); }
	}

	public override string analyticsDetails
	{
		get { return raidBossActivityId; }
	}

	public RaidBossActivity RaidBossActivity
	{
		get { return ConfigManager.Data.RaidBossActivities[raidBossActivityId]; }
	}

	public void RefreshRaidBossesList()
	{
		// Cleared first; with no player, the list stays empty and the timestamp keeps its previous
		// value.
		raidBosses.Clear();
		DORTATIA.Profile.Player player = ProfileManager.Player;
		if (player != null)
		{
			raidBosses.AddRange(player.RaidBosses);
			raidBossesLastUpdated = player.raidBossesLastUpdated;
		}
	}
}
