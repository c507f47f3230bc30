using System.Collections.Generic;
using UnityEngine;
using DORTATIA.Protocol.RB;
using RaidBoss = DORTATIA.Profile.RaidBoss;

/// <summary>
/// A row of the raid boss details table (the boss, attack, rally, change team, view results): it
/// hands the boss to its instance views and the boss's activity to its activity views, and is
/// as tall as its own rect.
/// </summary>
public class RaidBossDetailsView : MonoBehaviour
{
	public Rect SizeForView(RaidBoss model)
	{
		return GetComponent<RectTransform>().rect;
	}

	/// <summary>Queues the templates' prefetches of the boss and of its activity.</summary>
	public void AssetsForModel(RaidBoss model, IEnumerable<RBParticipant> withParticipants, AssetLoader loader)
	{
		TemplateUtilities.PrefetchAssets(loader, model.ConfigRaidBoss.TemplatePrefetch);
		TemplateUtilities.PrefetchAssets(loader, model.RaidBossActivity.TemplatePrefetch);
	}

	public void Setup(RaidBoss model, IEnumerable<RBParticipant> withParticipants, AssetLoader loader)
	{
		DORTATIA.Config.RaidBossActivity activity = model.RaidBossActivity;
		foreach (RaidBossActivityView view in GetComponentsInChildren<RaidBossActivityView>(true))
		{
			view.Setup(activity, loader, activity.TemplateIds);
		}
		foreach (RaidBossInstanceView view in GetComponentsInChildren<RaidBossInstanceView>(true))
		{
			view.Setup(model, loader, activity.TemplateIds);
		}
	}
}
