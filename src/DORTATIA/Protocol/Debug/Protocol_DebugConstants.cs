/*
 * Request paths for debug operations; each is a const string that starts with debug/ and is mostly
 * the constant's name in lowercase without the Url suffix. Being const, each value is copied into
 * code in other assemblies when that code is compiled, so a changed path reaches such code only
 * after it is rebuilt. The paths cover currencies and items, tutorials, leaderboards, raid bosses,
 * guilds and guild war, VIP, crafting, PvP and test buckets.
 */
namespace DORTATIA.Protocol.Debug {
    public static class Protocol_DebugConstants {
        /// <summary>
        /// Maxing out covers currencies, scrolls and relics as three separate paths.
        /// </summary>
        public const string MaxOutCurrenciesUrl = "debug/maxoutcurrencies";
        public const string MaxOutScrollsUrl = "debug/maxoutscrolls";
        public const string MaxOutRelicsUrl = "debug/maxoutrelics";
        public const string GiveHeroesUrl = "debug/giveheroes";
        public const string SetTeamUrl = "debug/setteam";
        public const string UnlockAllMissionsUrl = "debug/unlockallmissions";
        public const string ClearDungeonProgressUrl = "debug/cleardungeonprogress";
        public const string GiveCurrencyUrl = "debug/givecurrency";
        public const string UnclaimAdminMessagesUrl = "debug/unclaimadminmessages";
        public const string LevelUpUrl = "debug/levelup";
        public const string DepleteStaminaUrl = "debug/depletestamina";
        public const string AddInboxGiftUrl = "debug/addinboxgift";
        public const string GiveAutoGachaGiftsUrl = "debug/giveautogachagifts";
        public const string AddFriendInviteUrl = "debug/addfriendinvite";
        public const string SendTestPushNotificationUrl = "debug/sendtestpushnotification";
        public const string ResetTutorialStatesUrl = "debug/resettutorialstates";
        public const string ResetLootBoxesUrl = "debug/resetlootboxes";
        public const string BypassTutorialUrl = "debug/bypasstutorial";
        public const string ResetAccountUrl = "debug/resetaccount";
        /// <summary>
        /// WriteData and ReadData form a pair of paths: debug/writedata and debug/readdata.
        /// </summary>
        public const string WriteDataUrl = "debug/writedata";
        public const string ReadDataUrl = "debug/readdata";
        public const string ClearAllTutorialStatesUrl = "debug/clearalltutorialstates";
        public const string IncreaseHeroMaxUrl = "debug/increaseheromax";
        /// <summary>
        /// SetInactive, and SetGlobalTimeTravel further down, lack the Url suffix the other
        /// constants carry, though they hold paths the same way.
        /// </summary>
        public const string SetInactive = "debug/setinactive";
        public const string ClearPopupMessagesBlacklistUrl = "debug/clearpopupmessagesblacklist";
        public const string GetActiveAllyMissionsUrl = "debug/getactiveallymissions";
        public const string SellAllUnequippedHeroesUrl = "debug/sellallunequippedheroes";
        public const string MaxLevelAllOwnedHeroesUrl = "debug/maxlevelallownedheroes";
        public const string ResetPurchaseHistoryUrl = "debug/resetpurchasehistory";
        /// <summary>
        /// The two fill paths differ only in divisions versus leagues.
        /// </summary>
        public const string FillActiveLeaderboardDivisionsUrl = "debug/fillactiveleaderboarddivisions";
        public const string FillActiveLeaderboardLeaguesUrl = "debug/fillactiveleaderboardleagues";
        public const string ResetLeaderboardProgressUrl = "debug/resetleaderboardprogress";
        public const string UnclaimLeaderboardRewardsUrl = "debug/unclaimleaderboardrewards";
        public const string RefreshRaidBossListUrl = "debug/refreshraidbosslist";
        public const string SpawnRaidBossUrl = "debug/spawnraidboss";
        public const string ResetPlaytestGameStateUrl = "debug/resetplaytestgamestate";
        public const string ResetSocialCooldownTimersUrl = "debug/resetsocialcooldowntimers";
        public const string SendTestSystemChatUrl = "debug/sendtestsystemchat";
        public const string GuildMaxFillMembersUrl = "debug/guildmaxfillmembers";
        public const string GiveGiftsUrl = "debug/givegifts";
        public const string FillGuildUrl = "debug/fillguild";
        /// <summary>
        /// The two end-match paths differ only by the inoneminute suffix.
        /// </summary>
        public const string GuildWarEndMatchInOneMinuteUrl = "debug/guildwarendmatchinoneminute";
        public const string GuildWarEndMatchNowUrl = "debug/guildwarendmatchnow";
        /// <summary>
        /// The path contains startresetseason, which the constant's name lacks, so searching for
        /// the name in lowercase will not find it.
        /// </summary>
        public const string GuildWarResetSeasonUrl = "debug/guildwarstartresetseason";
        public const string GuildWarResetSeasonResultViewedUrl = "debug/guildwarresetseasonresultviewed";
        public const string GuildWarReplenishAttacksUrl = "debug/guildwarreplenishattacks";
        public const string GuildWarResetMatchUrl = "debug/guildwarresetmatch";
        public const string GuildWarResetMatchResultViewedUrl = "debug/guildwarresetmatchresultviewed";
        /// <summary>
        /// The path drops the Set prefix and reads debug/globaltimetravel.
        /// </summary>
        public const string SetGlobalTimeTravel = "debug/globaltimetravel";
        public const string VipAddLevelUrl = "debug/vipaddlevel";
        public const string VipResetLevelUrl = "debug/vipresetlevel";
        public const string VipAddXpUrl = "debug/vipaddxp";
        public const string VipDebugRenewUrl = "debug/vipdebugrenew";
        public const string VipDebugExpireUrl = "debug/vipdebugexpire";
        public const string VipDebugResetActivationUrl = "debug/vipdebugresetactivation";
        /// <summary>
        /// Here and on the next line the path drops Debug and shortens the name to vipgivetrial and
        /// vipremovereceipt, while the VipDebug paths just above keep vipdebug.
        /// </summary>
        public const string VipDebugGiveTrialUrl = "debug/vipgivetrial";
        public const string VipDebugRemoveSubscriptionReceiptUrl = "debug/vipremovereceipt";
        public const string ClearCompletedCraftingRecipesUrl = "debug/clearcompletedcraftingrecipes";
        /// <summary>
        /// The path puts the words in a different order: debug/resetinboxcampaignclaim.
        /// </summary>
        public const string InboxCampaignResetClaimUrl = "debug/resetinboxcampaignclaim";
        public const string GiveCratesUrl = "debug/givecrates";
        public const string ResetPvpProgressUrl = "debug/resetpvpprogress";
        public const string GiveRevengeTargetUrl = "debug/giverevengetarget";
        public const string ClearPvpMatchmakingPoolsUrl = "debug/clearpvpmatchmakingpools";
        public const string ResetRevengeListUrl = "debug/resetrevengelist";
        /// <summary>
        /// Adding and removing a test bucket form a pair of paths.
        /// </summary>
        public const string AddTestBucketUrl = "debug/addtestbucket";
        public const string RemoveTestBucketUrl = "debug/removetestbucket";
    }
}
