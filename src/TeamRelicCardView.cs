using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// A team's relic slots, each showing its relic's icon. A tap on a slot raises relicCardPressed
/// with the relic's id, or null for an empty slot, and the slot index. A relic that does not work
/// in the situation the team goes into is dimmed.
/// </summary>
public class TeamRelicCardView : MonoBehaviour
{
	public AsyncImage[] relicImages = new AsyncImage[0];
	public TeamCardPressedEvent relicCardPressed = new TeamCardPressedEvent();

	/// <summary>
	/// One relic per slot, null for an empty slot. With no situation given every relic counts.
	/// </summary>
	public void LoadWithRelics(List<DORTATIA.Profile.Relic> relics, DORTATIA.Profile.Player player, MonoBehaviour source, bool dimOutOfSituation, ISituationProvider situationProvider = null)
	{
		for (int slot = 0; slot < relicImages.Length; slot++)
		{
			var relic = slot < relics.Count ? relics[slot] : null;
			var image = relicImages[slot];
			image.Reset();

			int index = slot;
			string relicId = relic != null ? relic.RelicId : null;
			var button = image.gameObject.GetOrAddComponent<DarkenButton>();
			button.Setup(delegate { relicCardPressed.Invoke(relicId, index); });
			if (relic == null)
			{
				continue;
			}

			bool works = !dimOutOfSituation || situationProvider == null
				|| relic.ConfigRelic.GearSituation.SituationIds.Intersect(situationProvider.GetAttackerSituationIds()).Any();
			image.SetStartingColor(works ? Color.white : Color.gray);
			image.Setup(relic.ConfigRelic.IconAsset, source);
		}
	}

	/// <summary>
	/// The team's relics in slot order, null for empty slots.
	/// </summary>
	public static List<DORTATIA.Profile.Relic> RelicsOf(Team team, DORTATIA.Profile.Player player)
	{
		var relics = new List<DORTATIA.Profile.Relic>();
		for (int i = 0; i < team.RelicIds.Count; i++)
		{
			relics.Add(team.GetRelicAt(i, player.Relics));
		}
		return relics;
	}
}
