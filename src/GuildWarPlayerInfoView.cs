using UnityEngine;

using System;
using System.Collections.Generic;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol.GuildWar;

/// <summary>
/// Template view of one guild war player: name, level, attacks left and whether defeated, with
/// their defender heroes on the hero cards (a killed hero dimmed; cards past the last hero
/// hidden). IsOurGuild must be set before Setup; it turns the "ours" flag on.
/// </summary>
public class GuildWarPlayerInfoView : TemplateAssetView<GuildWarPlayerInfo>
{
	public HeroCard[] heroCards = new HeroCard[0];

	public bool IsOurGuild { get; set; }

	private GuildWarPlayerInfo info;

	public override void Setup(GuildWarPlayerInfo model, AssetLoader loader, List<string> withTemplates)
	{
		info = model;
		base.Setup(model, loader, withTemplates);

		for (int i = 0; i < heroCards.Length; ++i)
		{
			bool hasHero = info != null && info.Heroes != null && i < info.Heroes.Count && info.Heroes[i] != null;
			heroCards[i].gameObject.SetActive(hasHero);
			if (hasHero)
			{
				bool killed = info.HeroesKilled != null && i < info.HeroesKilled.Count && info.HeroesKilled[i];
				heroCards[i].Setup(info.Heroes[i], this, killed);
			}
		}
	}

	public override void PromiseImplicits(Action<TemplateSymbolType, string> addImplicit)
	{
		addImplicit(TemplateSymbolType.String, "guildwar.player.display");
		addImplicit(TemplateSymbolType.String, "guildwar.player.level");
		addImplicit(TemplateSymbolType.String, "guildwar.player.remainingAttacks");
		addImplicit(TemplateSymbolType.Flag, "guildwar.player.defeated");
		addImplicit(TemplateSymbolType.Flag, "guildwar.player.ours");
	}

	/// <summary>
	/// Flags are "YES" when on and empty when off.
	/// </summary>
	public override void DeliverImplicits(Dictionary<string, string> replacements)
	{
		bool hasPlayer = info != null && info.SocialBasicInfo != null;
		replacements.Add("guildwar.player.display", hasPlayer ? info.SocialBasicInfo.Display : string.Empty);
		replacements.Add("guildwar.player.level", hasPlayer ? info.SocialBasicInfo.Level.ToString("N0", Util.F) : string.Empty);
		replacements.Add("guildwar.player.remainingAttacks", info != null ? info.RemainingAttacks.ToString("N0", Util.F) : "0");
		replacements.Add("guildwar.player.defeated", info != null && info.IsDefeated ? "YES" : string.Empty);
		replacements.Add("guildwar.player.ours", IsOurGuild ? "YES" : string.Empty);
	}
}
