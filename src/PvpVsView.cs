/*
 * Fills a template view with the two sides of a versus screen, taken from a BattleStartResponse.
 * Setup stores the response and then runs the base template setup. PromiseImplicits declares ten
 * symbols with their types, and DeliverImplicits supplies a value for each of those keys from the
 * stored response. The opponent and the player each get the same five key suffixes.
 */
using System.Collections.Generic;
using System.Linq;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.Pvp;

/// <summary>
/// The Pvp vs view.
/// </summary>
public class PvpVsView : TemplateAssetView<BattleStartResponse>
{
    private BattleStartResponse model;

    public override void Setup (BattleStartResponse model, AssetLoader loader, List<string> withTemplates)
    {
        // DeliverImplicits reads this stored response, so it depends on Setup having run first.
        this.model = model;
        base.Setup(loader, withTemplates, null, true);
    }

    public override void PromiseImplicits (System.Action<TemplateSymbolType, string> addImplicit)
    {
        // These names must match the keys added in DeliverImplicits letter for letter.
        addImplicit(TemplateSymbolType.HeroPortrait, "opponent.heroAssetId");
        addImplicit(TemplateSymbolType.String, "opponent.name.tag");
        addImplicit(TemplateSymbolType.AsyncSprite, "opponent.guild.frameImageAssetId");
        addImplicit(TemplateSymbolType.String, "opponent.guild.tag");
        addImplicit(TemplateSymbolType.AsyncSprite, "opponent.guild.memberIconId");
        
        addImplicit(TemplateSymbolType.HeroPortrait, "player.heroAssetId");
        addImplicit(TemplateSymbolType.String, "player.name.tag");
        addImplicit(TemplateSymbolType.AsyncSprite, "player.guild.frameImageAssetId");
        addImplicit(TemplateSymbolType.String, "player.guild.tag");
        addImplicit(TemplateSymbolType.AsyncSprite, "player.guild.memberIconId");
    }
    
    public override void DeliverImplicits (Dictionary<string,string> replacements)
    {
        // replacements.Add throws on a duplicate key, and each branch below adds each guild key
        // exactly once, so every promised key gets one value whether or not the opponent is in a
        // guild.
        replacements.Add ("opponent.heroAssetId", model.opponent.SocialBasicInfo.ProfileHero.ConfigHeroId);
        replacements.Add ("opponent.name.tag", model.opponent.SocialBasicInfo.Display);
        GuildBasicInfo opponentGuildInfo = model.opponent.SocialBasicInfo.GuildBasicInfo;
        if (opponentGuildInfo != null)
        {
            replacements.Add ("opponent.guild.frameImageAssetId", opponentGuildInfo.FrameAssetId);
            replacements.Add ("opponent.guild.tag", opponentGuildInfo.DisplayTag);
            GuildMemberTypeDisplay display = ConfigManager.Data.GuildMemberTypeDisplays[opponentGuildInfo.MemberType];
            string iconAssetId = display.IconAssetId;
            replacements.Add ("opponent.guild.memberIconId", iconAssetId);
        }
        else
        {
            // Without a guild the opponent gets the configured default frame, an empty tag and the
            // icon of the first member type display.
            replacements.Add ("opponent.guild.frameImageAssetId", ConfigManager.Data.GuildSettings.DefaultFrameAssetId);
            replacements.Add ("opponent.guild.tag", string.Empty);
            replacements.Add ("opponent.guild.memberIconId", ConfigManager.Data.GuildMemberTypeDisplays.First().Value.IconAssetId);
        }
        
        // The player's fields are read straight from model.player, while the opponent's are nested
        // under model.opponent.SocialBasicInfo.
        replacements.Add ("player.heroAssetId", model.player.ProfileHero.ConfigHeroId);
        replacements.Add ("player.name.tag", model.player.Display);
        GuildBasicInfo playerGuildInfo = model.player.GuildBasicInfo;
        if(playerGuildInfo != null)
        {
            replacements.Add ("player.guild.frameImageAssetId", playerGuildInfo.FrameAssetId);
            replacements.Add ("player.guild.tag", model.player.GuildBasicInfo.DisplayTag);
            GuildMemberTypeDisplay display = ConfigManager.Data.GuildMemberTypeDisplays[model.player.GuildBasicInfo.MemberType];
            string iconAssetId = display.IconAssetId;
            replacements.Add ("player.guild.memberIconId", iconAssetId);
        }
        else
        {
            
            // Same fallback as for an opponent without a guild.
            replacements.Add ("player.guild.frameImageAssetId", ConfigManager.Data.GuildSettings.DefaultFrameAssetId);
            replacements.Add ("player.guild.tag", string.Empty);
            replacements.Add ("player.guild.memberIconId", ConfigManager.Data.GuildMemberTypeDisplays.First().Value.IconAssetId);
        }
    }
}
