using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using RaidBoss = DORTATIA.Profile.RaidBoss;

/// <summary>
/// The list follows the profile's raid bosses while it is on screen: a boss that arrives slides
/// in, a boss that leaves (or was dismissed here) is removed, a changed boss is redrawn.
/// </summary>
public partial class RaidBossListController
{
	private IEnumerator ObserveRaidBossChangesCR(float delay)
	{
		if (delay > 0)
		{
			yield return new WaitForSeconds(delay);
		}

		while (true)
		{
			DORTATIA.Profile.Player player = ProfileManager.Player;
			if (player.RaidBosses != null && (player.raidBossesLastUpdated > raidBossesLastUpdated || raidBossInstanceIds.Exists(id => claimedRaidBossIds.Contains(id))))
			{
				raidBossesLastUpdated = player.raidBossesLastUpdated;
				ApplyRaidBossList(player.RaidBosses);
			}
			yield return null;
		}
	}

	private void ApplyRaidBossList(List<RaidBoss> bosses)
	{
		var ids = new List<string>();
		var map = new Dictionary<string, RaidBoss>();
		foreach (RaidBoss boss in bosses)
		{
			// Dismissed bosses stay off the list even while the profile still holds them.
			if (claimedRaidBossIds.Contains(boss.Id) || map.ContainsKey(boss.Id))
			{
				continue;
			}
			ids.Add(boss.Id);
			map.Add(boss.Id, boss);
			if (!raidBossMap.ContainsKey(boss.Id))
			{
				animateInRaidBossIds.Add(boss.Id);
			}
		}

		bool sameRows = ids.Count == raidBossInstanceIds.Count && ids.TrueForAll(id => raidBossInstanceIds.Contains(id));
		// The profile's update time moves with every profile change; a boss has changed only when
		// its revision has.
		bool changed = !sameRows || ids.Exists(id => raidBossMap[id].Revision != map[id].Revision);
		bool wasEmpty = raidBossInstanceIds.Count == 0;
		raidBossInstanceIds = ids;
		raidBossMap = map;

		if (sameRows)
		{
			if (changed)
			{
				RefreshBossRows();
			}
			return;
		}

		tableRect.ReloadData();
		tableRect.ReloadUI();
		if (wasEmpty != (ids.Count == 0))
		{
			LeanTween.alphaCanvas(emptyListCanvasGroup, ids.Count == 0 ? 1.0f : 0.0f, 1.0f);
		}
	}
}
