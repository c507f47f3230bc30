using System;
using System.Collections.Generic;

using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// Template view of a player as others see them: name, level, leader hero and guild.
/// </summary>
public class SocialBasicInfoView : TemplateAssetView<SocialBasicInfo>
{
	private SocialBasicInfo info;

	public override void Setup(SocialBasicInfo model, AssetLoader loader, List<string> withTemplates)
	{
		// Kept for DeliverImplicits and set before base.Setup runs.
		info = model;
		base.Setup(model, loader, withTemplates);
	}

	/// <summary>
	/// Every key promised here is also added by DeliverImplicits. The two lists must stay in step.
	/// </summary>
	public override void PromiseImplicits(Action<TemplateSymbolType, string> addImplicit)
	{
		addImplicit(TemplateSymbolType.String, "social.gamerId");
		addImplicit(TemplateSymbolType.String, "social.display");
		addImplicit(TemplateSymbolType.String, "social.level");
		addImplicit(TemplateSymbolType.String, "social.leaderConfigHeroId");
		addImplicit(TemplateSymbolType.String, "social.guild.display");
		addImplicit(TemplateSymbolType.String, "social.guild.tag");
	}

	public override void DeliverImplicits(Dictionary<string, string> replacements)
	{
		// Without info or a guild, every key still gets an empty string, so each promised key is
		// delivered.
		GuildBasicInfo guild = info != null ? info.GuildBasicInfo : null;
		// Dictionary.Add throws on a key already present, so the replacements passed in must not
		// hold these keys yet.
		replacements.Add("social.gamerId", info != null ? info.GamerId : string.Empty);
		replacements.Add("social.display", info != null ? info.Display : string.Empty);
		// A level of 12 is delivered as "12".
		replacements.Add("social.level", info != null ? info.Level.ToString() : string.Empty);
		replacements.Add("social.leaderConfigHeroId", info != null && info.LeaderConfigHeroId != null ? info.LeaderConfigHeroId : string.Empty);
		replacements.Add("social.guild.display", guild != null ? guild.Display : string.Empty);
		replacements.Add("social.guild.tag", guild != null ? guild.DisplayTag : string.Empty);
	}
}
