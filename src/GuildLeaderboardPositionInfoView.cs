using UnityEngine;

using System;
using System.Collections.Generic;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol.Leaderboard;

/// <summary>
/// One guild's row on a guild leaderboard: the template symbols of the row, then every
/// GuildLeaderboardPositionElement below it set up with the row's position (zero-based, -1 for
/// an empty row) and the league's ribbon for that position.
/// </summary>
public class GuildLeaderboardPositionInfoView : TemplateAssetView<GuildLeaderboardPositionInfo>
{
	public GuildLeaderboard leaderboard { get; set; }
	public GuildLeaderboardLeague league { get; set; }
	public int position { get; set; }

	public override void Setup(GuildLeaderboardPositionInfo model, AssetLoader loader, List<string> withTemplates)
	{
		base.Setup(model, loader, withTemplates);

		GuildLeaderboardRibbon ribbon = (league != null && position >= 0) ? league.RibbonForPosition(position) : null;
		foreach (GuildLeaderboardPositionElement element in GetComponentsInChildren<GuildLeaderboardPositionElement>(true))
		{
			element.Setup(model, position, ribbon, loader, this, false);
		}
	}
}
