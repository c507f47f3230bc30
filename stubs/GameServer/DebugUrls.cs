// Stands in for the game server: the debug screen's cheats on the player's state (debug/*).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace GameServer
{
    public static class DebugUrls
    {
        /// <summary>Forgets when gifts were last taken from friends and raid bosses last shared with them.</summary>
        [Url("debug/resetsocialcooldowntimers", "DORTATIA.Protocol.Debug.ResetSocialCooldownTimersRequest")]
        public static object ResetSocialCooldownTimers(Call call)
        {
            Empty(call.State.Player, "FriendLastTakenTimes");
            Empty(call.State.Player, "FriendLastRBShareTimes");
            call.ProfileUpdate = call.State.Update("FriendLastTakenTimes", "FriendLastRBShareTimes");
            return Types.New("DORTATIA.Protocol.Debug.ResetSocialCooldownTimersResponse");
        }

        /// <summary>
        /// Sells every hero in no team: each brings its config hero's sell price at its level in
        /// the hero's sell currency.
        /// </summary>
        [Url("debug/sellallunequippedheroes", "DORTATIA.Protocol.Debug.SellAllUnequippedHeroesRequest")]
        public static object SellAllUnequippedHeroes(Call call)
        {
            var player = call.State.Player;
            var equipped = CraftingUrls.OnTeams(player, "HeroIds");

            var heroes = (IDictionary)Obj.Get(player, "Heroes");
            var currencies = (IDictionary)Obj.Get(player, "Currencies");
            var configHeroes = (IDictionary)Obj.Get(call.Server.Config, "Heroes");
            foreach (string heroId in new List<string>((IEnumerable<string>)heroes.Keys))
            {
                if (equipped.Contains(heroId)) continue;
                var hero = heroes[heroId];
                var config = configHeroes[Obj.Get<string>(hero, "ConfigHeroId")];
                int price = (int)config.GetType().GetMethod("SellAtLevel").Invoke(config, new object[] { Obj.Get<int>(hero, "Level") });
                var currency = currencies[Obj.Get<string>(config, "SellCurrencyId")];
                if (currency != null) Obj.Set(currency, "Amount", Obj.Get<long>(currency, "Amount") + price);
                heroes.Remove(heroId);
            }
            call.ProfileUpdate = call.State.Update("Heroes", "Currencies");
            return Types.New("DORTATIA.Protocol.Debug.SellAllUnequippedHeroesResponse");
        }

        /// <summary>One more of every configured gift.</summary>
        [Url("debug/givegifts", "DORTATIA.Protocol.Debug.GiveGiftsRequest")]
        public static object GiveGifts(Call call)
        {
            foreach (string giftId in ((IDictionary)Obj.Get(call.Server.Config, "Gifts")).Keys)
                CraftingUrls.Give(call, "Gift", giftId, 1);
            call.ProfileUpdate = call.State.Update("Gifts");
            return Types.New("DORTATIA.Protocol.Debug.GiveGiftsResponse");
        }

        /// <summary>Forgets the card and gacha offers bought, so limited offers can be bought again.</summary>
        [Url("debug/resetpurchasehistory", "DORTATIA.Protocol.Debug.ResetPurchaseHistoryRequest")]
        public static object ResetPurchaseHistory(Call call)
        {
            Empty(call.State.Player, "CardOffersPurchased");
            Empty(call.State.Player, "GachaOffersPurchased");
            call.ProfileUpdate = call.State.Update("CardOffersPurchased", "GachaOffersPurchased");
            return Types.New("DORTATIA.Protocol.Debug.ResetPurchaseHistoryResponse");
        }

        /// <summary>Sets the player's stamina (the config's stamina currency) to 0.</summary>
        [Url("debug/depletestamina", "DORTATIA.Protocol.Debug.DepleteStaminaRequest")]
        public static object DepleteStamina(Call call)
        {
            string staminaId = Obj.Get<string>(Obj.Get(call.Server.Config, "Settings"), "StaminaCurrencyId");
            var stamina = ((IDictionary)Obj.Get(call.State.Player, "Currencies"))[staminaId];
            if (stamina == null) throw new ServerError("Unknown", "No currency " + staminaId);
            Obj.Set(stamina, "Amount", 0L);
            call.ProfileUpdate = call.State.Update("Currencies");
            return Types.New("DORTATIA.Protocol.Debug.DepleteStaminaResponse");
        }

        /// <summary>Popup messages the player hid show again. Answered as the screen reads it, with the tutorial states' response.</summary>
        [Url("debug/clearpopupmessagesblacklist", "DORTATIA.Protocol.Debug.ClearPopupMessagesBlacklistRequest")]
        public static object ClearPopupMessagesBlacklist(Call call)
        {
            Obj.Set(call.State.Player, "PopupMessagesBlacklist", new List<string>());
            call.ProfileUpdate = call.State.Update("PopupMessagesBlacklist");
            return Types.New("DORTATIA.Protocol.Debug.ClearAllTutorialStatesResponse");
        }

        /// <summary>Raises the player's rank (Stats.Level) by one.</summary>
        [Url("debug/levelup", "DORTATIA.Protocol.Debug.LevelUpRequest")]
        public static object LevelUp(Call call)
        {
            var stats = Obj.Get(call.State.Player, "Stats");
            Obj.Set(stats, "Level", Obj.Get<int>(stats, "Level") + 1);
            call.ProfileUpdate = call.State.Update("Stats");
            return Types.New("DORTATIA.Protocol.Debug.LevelUpResponse");
        }

        /// <summary>
        /// The player's game state starts over from the starting profile, under the same gamer id;
        /// the whole profile is sent back.
        /// </summary>
        [Url("debug/resetplaytestgamestate", "DORTATIA.Protocol.Debug.ResetPlaytestGameStateRequest")]
        public static object ResetPlaytestGameState(Call call)
        {
            var basicInfo = Obj.Get(call.State.Player, "BasicInfo");
            call.State.Player = PlayerState.Load(Path.Combine(call.Server.DataFolder, "profile.json")).Player;
            Obj.Set(call.State.Player, "BasicInfo", basicInfo);
            call.ProfileUpdate = call.State.Player;
            return Types.New("DORTATIA.Protocol.Debug.ResetPlaytestGameStateResponse");
        }

        /// <summary>Every owned hero at the top of its config hero's level curve, with that level's xp.</summary>
        [Url("debug/maxlevelallownedheroes", "DORTATIA.Protocol.Debug.MaxLevelAllOwnedHeroesRequest")]
        public static object MaxLevelAllOwnedHeroes(Call call)
        {
            var configHeroes = (IDictionary)Obj.Get(call.Server.Config, "Heroes");
            var curves = (IDictionary)Obj.Get(call.Server.Config, "HeroLevelCurves");
            foreach (var hero in ((IDictionary)Obj.Get(call.State.Player, "Heroes")).Values)
            {
                var curve = (IList)curves[Obj.Get<string>(configHeroes[Obj.Get<string>(hero, "ConfigHeroId")], "HeroLevelCurveId")];
                Obj.Set(hero, "Level", curve.Count - 1);
                Obj.Set(hero, "Xp", Obj.Get(curve[curve.Count - 1], "Xp"));
            }
            call.ProfileUpdate = call.State.Update("Heroes");
            return Types.New("DORTATIA.Protocol.Debug.MaxLevelAllOwnedHeroesResponse");
        }

        /// <summary>
        /// Gives the next hero capacity upgrade (as upgrades/heromax sells it) at no cost: its slots
        /// are added to Stats.MaxHeroes and one fewer upgrade is left.
        /// </summary>
        [Url("debug/increaseheromax", "DORTATIA.Protocol.Debug.IncreaseHeroMaxRequest")]
        public static object IncreaseHeroMax(Call call)
        {
            UpgradeUrls.AddHeroMax(call, UpgradeUrls.NextHeroMax(call));
            call.ProfileUpdate = call.State.Update("Stats", "HeroMaxUpgrade");
            return Types.New("DORTATIA.Protocol.Debug.IncreaseHeroMaxResponse");
        }

        /// <summary>
        /// Fills the player's guild up to the settings' MaxMemberCount with new members of the
        /// stand-in's world ("Member 2", "Member 3"... by their place, joining now): the first a
        /// co-leader, the rest of the last member type in GuildMemberTypeDisplays' order. They
        /// are the guild's members from then on (see guild/members, gifts/send); the guild and its
        /// members are sent back as a profile change.
        /// </summary>
        [Url("debug/fillguild", "DORTATIA.Protocol.Debug.FillGuildRequest")]
        public static object FillGuild(Call call)
        {
            var player = call.State.Player;
            var info = Obj.Get(player, "GuildInfo");
            if (info == null) throw new ServerError("Guild_NotFound", "Not in a guild");
            var config = call.Server.Config;
            var settings = Obj.Get(config, "GuildSettings");
            object lowest = null;
            foreach (var display in ((IDictionary)Obj.Get(config, "GuildMemberTypeDisplays")).Values)
                if (lowest == null || Obj.Get<int>(display, "DisplayOrder") > Obj.Get<int>(lowest, "DisplayOrder")) lowest = display;

            var own = Obj.Get(player, "GuildBasicInfo");
            var members = (IList)Obj.Get(player, "GuildMembers");
            int first = members.Count + 1;
            for (int place = first; place <= Obj.Get<int>(settings, "MaxMemberCount"); place++)
            {
                var basic = Types.New("DORTATIA.Profile.GuildBasicInfo");
                foreach (var field in new[] { "GuildId", "Display", "DisplayTag", "GuildEmblemId", "FrameAssetId" })
                    Obj.Set(basic, field, Obj.Get(own, field));
                Obj.Set(basic, "JoinTime", GameTime.From(DateTime.UtcNow));
                Obj.Set(basic, "MemberType", place == first ? Obj.Get(settings, "GuildCoLeaderType") : Obj.Get(lowest, "GuildMemberType"));
                var member = Types.New("DORTATIA.Profile.SocialBasicInfo");
                Obj.Set(member, "GamerId", Server.NewId("gamer-"));
                Obj.Set(member, "Display", "Member " + place);
                Obj.Set(member, "GuildBasicInfo", basic);
                members.Add(member);
            }
            Obj.Set(info, "MemberCount", members.Count);
            call.ProfileUpdate = call.State.Update("GuildInfo", "GuildMembers");
            return Types.New("DORTATIA.Protocol.Debug.FillGuildResponse");
        }

        /// <summary>Replaces a collection of the player's with an empty one of its type.</summary>
        private static void Empty(object player, string field)
        {
            Obj.Set(player, field, Obj.NewValue(player, field));
        }
    }
}
