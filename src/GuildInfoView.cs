using UnityEngine;

using System;
using System.Collections.Generic;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// Template view of a guild: its names, description, member count, location, join type, emblem
/// and frame. Without a guild (Setup with no model) every symbol is empty, and the emblem and
/// frame are the "no guild" ones.
/// </summary>
public class GuildInfoView : TemplateAssetView<GuildInfo>
{
	private GuildInfo info;

	public override void Setup(GuildInfo model, AssetLoader loader, List<string> withTemplates)
	{
		info = model;
		base.Setup(model, loader, withTemplates);
	}

	public override void PromiseImplicits(Action<TemplateSymbolType, string> addImplicit)
	{
		addImplicit(TemplateSymbolType.String, "guild.id");
		addImplicit(TemplateSymbolType.String, "guild.display");
		addImplicit(TemplateSymbolType.String, "guild.tag");
		addImplicit(TemplateSymbolType.String, "guild.description");
		addImplicit(TemplateSymbolType.String, "guild.memberCount");
		addImplicit(TemplateSymbolType.String, "guild.maxMemberCount");
		addImplicit(TemplateSymbolType.String, "guild.location.display");
		addImplicit(TemplateSymbolType.AsyncSprite, "guild.location.imageAssetId");
		addImplicit(TemplateSymbolType.String, "guild.joinType.display");
		addImplicit(TemplateSymbolType.AsyncSprite, "guild.emblemImageAssetId");
		addImplicit(TemplateSymbolType.AsyncSprite, "guild.frameImageAssetId");
	}

	/// <summary>
	/// An id the config lacks (a blank location, an unknown emblem) shows as empty rather than
	/// failing.
	/// </summary>
	public override void DeliverImplicits(Dictionary<string, string> replacements)
	{
		Data data = ConfigManager.Data;
		GuildSettings guildSettings = data.GuildSettings;

		string emblemId = info != null ? info.GuildEmblemId : guildSettings.NoEmblemId;
		GuildEmblem emblem;
		Location location = null;
		GuildJoinTypeDisplay joinType = null;
		if (info != null)
		{
			if (info.LocationId != null)
			{
				data.Locations.TryGetValue(info.LocationId, out location);
			}
			data.GuildJoinTypeDisplays.TryGetValue(info.JoinType, out joinType);
		}

		replacements.Add("guild.id", info != null ? info.GuildId : string.Empty);
		replacements.Add("guild.display", info != null ? info.Display : string.Empty);
		replacements.Add("guild.tag", info != null ? info.DisplayTag : string.Empty);
		replacements.Add("guild.description", info != null ? info.Description : string.Empty);
		replacements.Add("guild.memberCount", info != null ? info.MemberCount.ToString("N0") : string.Empty);
		replacements.Add("guild.maxMemberCount", guildSettings.MaxMemberCount.ToString("N0"));
		replacements.Add("guild.location.display", location != null ? (string)location.Display : string.Empty);
		replacements.Add("guild.location.imageAssetId", location != null ? location.ImageAssetId : string.Empty);
		replacements.Add("guild.joinType.display", joinType != null ? (string)joinType.Display : string.Empty);
		replacements.Add("guild.emblemImageAssetId", emblemId != null && data.GuildEmblems.TryGetValue(emblemId, out emblem) ? emblem.ImageAssetId : string.Empty);
		replacements.Add("guild.frameImageAssetId", info != null ? info.FrameAssetId : guildSettings.NoGuildDefaultFrameAssetId);
	}
}
