using System;
using System.Collections.Generic;
using System.Linq;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.Guild;
using UnityEngine;
using Xunit;
using static TestServer;
using ButtonState = GuildUtils.ButtonState;

// Guild rules and guild screens' models on the config and profile the app loads from the server
// stand-in (its guilds from data/guilds.json).
[Collection("Engine")]
public class GuildTests
{
    static Data StartUp()
    {
        EngineHost.Scenes["Chrome"] = typeof(ChromeController);
        TestServer.StartApp("guild-tests");
        TestServer.LoadChrome();
        return ConfigManager.Data;
    }

    // The scene pushed onto the stack, once it is up and takes input.
    static T Show<T>(SceneModel model) where T : MonoBehaviour
    {
        DORTATIA.SceneManager.instance.PushScene(model);
        Assert.True(Until(() => DORTATIA.SceneManager.instance.sceneController is T shown && ((ISceneController)shown).sceneModel == model && DORTATIA.SceneManager.instance.interactionEnabled));
        return (T)DORTATIA.SceneManager.instance.sceneController;
    }

    // The player leads a guild of its own (made once through guild/create).
    static void OwnGuild()
    {
        StartUp();
        if (ProfileManager.Player.InGuild) return;
        var response = ThriftServer.instance.QueueRequest<GuildCreateResponse>(new ThriftServer.Request {
            url = "guild/create",
            payload = new GuildCreateRequest("Testers", "TST", "", GuildJoinType.AutoJoin, "loc_any", "emblem_none")
        });
        Assert.True(Until(() => response.done && ProfileManager.Player.InGuild));
    }

    // Runs the action with the player outside any guild, on the server stand-in too (a guild it
    // makes there is left again: the guild, its members and wars are the ones from before).
    static void OutsideAGuild(Action action)
    {
        var players = new[] { (Player)TestServer.Shared.State.Player, ProfileManager.Player };
        var saved = Array.ConvertAll(players, p => (p.GuildBasicInfo, p.GuildInfo, p.GuildMembers, p.GuildWars == null ? null : new Dictionary<string, GuildWarInfo>(p.GuildWars)));
        foreach (var p in players) { p.GuildBasicInfo = null; p.GuildInfo = null; }
        try { action(); }
        finally { for (int i = 0; i < players.Length; i++) (players[i].GuildBasicInfo, players[i].GuildInfo, players[i].GuildMembers, players[i].GuildWars) = saved[i]; }
    }

    // A submit checks every field, each showing its own error, and a location is required,
    // picked from the picker's shown rows (the one location not hidden); a name guild/create says is taken is remembered and flagged; 19 of 20 leaves "1 character left";
    // closing the popup of a guild created goes to the guild root.
    [Fact]
    public void CreateChecksEachFieldAndFlagsATakenName()
    {
        StartUp();
        OutsideAGuild(CreateChecks);
    }

    static void CreateChecks()
    {
        EngineHost.Scenes["GuildCreateEdit"] = typeof(GuildCreateEditSceneController);
        var screen = Show<GuildCreateEditSceneController>(new GuildCreateEditSceneModel(null, true));
        var create = screen.buttonGroup.transform.GetChild(0).GetComponent<DarkenButton>();
        screen.displayInputField.text = "ab";
        screen.tagInputField.text = "TOOLONG";
        screen.descriptionInputField.text = new string('d', 201);
        create.SimulateClick(false);
        Assert.Equal("at least 3 characters", screen.displayErrorText.text);
        Assert.Equal("4 characters max", screen.tagErrorText.text);
        Assert.Equal("200 characters max", screen.descriptionErrorText.text);
        Assert.Equal("required", screen.locationErrorText.text);

        screen.displayInputField.text = " Dragons ";
        screen.tagInputField.text = "NEWT";
        screen.descriptionInputField.text = "";
        EngineHost.Scenes["GenericPrefabModal"] = typeof(GenericPrefabModalController);
        screen.locationButton.SimulateClick(false);
        Assert.True(Until(() => ModalManager.instance.modalController is GenericPrefabModalController modal && modal.prefabInstance != null));
        var picker = ((GenericPrefabModalController)ModalManager.instance.modalController).prefabInstance.GetComponent<LocationPicker>();
        picker.tableRect.content.GetComponentsInChildren<GuildInfoView>(false).Single().GetComponent<DarkenButton>().SimulateClick(false);
        Assert.Equal("loc_any", screen.model.guildInfo.LocationId);
        Assert.True(Until(() => ModalManager.instance.modalController == null));
        create.SimulateClick(false);
        Assert.True(Until(() => screen.model.lastUsedInvalidDisplay != string.Empty));
        Assert.Equal("Dragons", screen.model.lastUsedInvalidDisplay);
        Assert.Equal("guild name taken", screen.displayErrorText.text);
        Assert.Equal("", screen.tagErrorText.text);

        screen.displayInputField.text = new string('n', 19);
        Assert.Equal("1 character left", screen.displayStatusText.text);
        Assert.Equal("", screen.displayErrorText.text);

        // A created guild's popup, once closed, leads to the guild root: the new guild's details.
        EngineHost.Scenes["PopupMessageModal"] = typeof(PopupMessageModalController);
        screen.displayInputField.text = "Night Owls";
        screen.tagInputField.text = "OWLS";
        create.SimulateClick(false);
        Assert.True(Until(() => ModalManager.instance.modalController is PopupMessageModalController));
        ModalManager.instance.PopModal();
        Assert.True(Until(() => DORTATIA.SceneManager.instance.PeekScene().model is GuildDetailsSceneModel root && root.guildInfo.Display == "Night Owls"));
        GameServer.GuildWorld.Of(TestServer.Shared).Guilds.RemoveAll(guild => ((GuildInfo)guild).Display == "Night Owls");
    }

    // A blank term can't be searched; a search opens the guild found, or says "not found".
    [Fact]
    public void SearchOpensTheGuildOrSaysNotFound()
    {
        StartUp();
        EngineHost.Scenes["GuildSearch"] = typeof(GuildSearchSceneController);
        var screen = Show<GuildSearchSceneController>(new GuildSearchSceneModel(true));
        screen.guildSearchInputField.text = "   ";
        Assert.True(screen.guildSearchButton.Disabled);

        screen.guildSearchInputField.text = "nobody";
        Assert.False(screen.guildSearchButton.Disabled);
        screen.guildSearchButton.SimulateClick(false);
        Assert.True(Until(() => ModalManager.instance.PeekScene() != null));
        Assert.Equal("GUILD NOT FOUND", ((AlertViewModalModel)ModalManager.instance.PeekScene().model).title);
        ModalManager.instance.ClearAllModals();

        screen.guildSearchInputField.text = " wolves";
        screen.guildSearchButton.SimulateClick(false);
        Assert.True(Until(() => DORTATIA.SceneManager.instance.CurrentScene == Scene.GuildDetails));
        Assert.Equal("guild-wolves", ((GuildDetailsSceneModel)DORTATIA.SceneManager.instance.PeekScene().model).guildInfo.GuildId);
    }

    // The create popup closes and goes to the guild tab's root: the player's own guild.
    [Fact]
    public void CreatePopupGoesToTheGuildRoot()
    {
        OwnGuild();
        var popup = new GameObject("popup").AddComponent<GuildCreatePopup>();
        popup.button = popup.gameObject.AddComponent<DarkenButton>();
        Frames(2);
        popup.button.SimulateClick(false);
        Assert.True(Until(() => DORTATIA.SceneManager.instance.interactionEnabled));
        Assert.Single(DORTATIA.SceneManager.instance.navigationStack);
        var root = (GuildDetailsSceneModel)DORTATIA.SceneManager.instance.PeekScene().model;
        Assert.Equal("Testers", root.guildInfo.Display);
    }

    // The defender screen of a guild war, or of a PvP tower, names one defender situation.
    [Fact]
    public void DefenderScreenNamesOneDefenderSituation()
    {
        var data = StartUp();
        EngineHost.Scenes["DefenderTeamManagement"] = typeof(DefenderTeamManagementController);
        var screen = Show<DefenderTeamManagementController>(new DefenderTeamManagementModel("gw_season1", DefenderTeamManagementModel.ActivityType.GuildWar));
        Assert.Equal(new[] { data.Settings.DefenderSituationId }, screen.GetDefenderSituationIds());
        Assert.Empty(screen.GetAttackerSituationIds());
        screen = Show<DefenderTeamManagementController>(new DefenderTeamManagementModel("pvp_arena", DefenderTeamManagementModel.ActivityType.PvpTower));
        Assert.Equal(new[] { data.PvpSettings.DefenderSituationId }, screen.GetDefenderSituationIds());
    }

    // A section per league after the explanation's; the gold league's top rewards (ember,
    // gold, ember, ember for members; two for the leader, the first a crate) merge the embers into
    // one card of 3; the leader's crate card shows with its button off.
    [Fact]
    public void LeagueRewardsHaveASectionPerLeagueAndMergeEqualHeroes()
    {
        StartUp();
        EngineHost.Scenes["GuildLeaderboardLeagueRewards"] = typeof(GuildLeaderboardLeagueRewardsSceneController);
        var screen = Show<GuildLeaderboardLeagueRewardsSceneController>(new GuildLeaderboardLeagueRewardsSceneModel { leaderboardId = "glb_war" });
        var table = (ITableDataSource)screen;
        Assert.Equal(3, table.NumberOfSections(screen.tableRect));
        Assert.Equal(2 + 2 + 3, table.NumberOfItems(screen.tableRect, 1));
        Assert.Equal(0 + 0 + 3, table.NumberOfItems(screen.tableRect, 2));
        var ember = table.Item(screen.tableRect, 1, 1).GetComponent<LeaderboardRewardView>();
        Assert.Equal("x3", ember.countText.text);
        Assert.Equal("", table.Item(screen.tableRect, 1, 2).GetComponent<LeaderboardRewardView>().countText.text);
        var leaderCrate = table.Item(screen.tableRect, 1, 5).GetComponent<LeaderboardRewardView>().cardAnchor.GetChild(0).gameObject.GetComponents<CrateCard>();
        Assert.False(Assert.Single(leaderCrate).Button.enabled);
    }

    // The same hero at another amount, twice, is a card of its own beside the merged one.
    [Fact]
    public void LeagueRewardsKeepTheSameHeroAtAnotherAmountApart()
    {
        var data = StartUp();
        var rewards = data.GuildLeaderboards["glb_war"].Leagues["glb_gold"].TopRibbon.MemberRewards;
        var ember = new GuildLeaderboardReward { RewardType = LootItemType.Hero, RewardId = "hero_ember", RewardAmount = 2 };
        rewards.AddRange(new[] { ember, ember });
        try
        {
            EngineHost.Scenes["GuildLeaderboardLeagueRewards"] = typeof(GuildLeaderboardLeagueRewardsSceneController);
            var screen = Show<GuildLeaderboardLeagueRewardsSceneController>(new GuildLeaderboardLeagueRewardsSceneModel { leaderboardId = "glb_war" });
            var table = (ITableDataSource)screen;
            Assert.Equal("x3", table.Item(screen.tableRect, 1, 1).GetComponent<LeaderboardRewardView>().countText.text);
            Assert.Equal("x2", table.Item(screen.tableRect, 1, 3).GetComponent<LeaderboardRewardView>().countText.text);
        }
        finally { rewards.RemoveAll(reward => reward == ember); }
    }

    // Inviting a friend offers the guild's invitation made out to the friend; sending it
    // posts guild/invite/send and the friend's card shows sent; the sort modal closes over the
    // screen (nothing of the invite modal to clean up).
    [Fact]
    public void InviteSendsTheDefaultMessageAndMarksTheCardSent()
    {
        OwnGuild();
        EngineHost.Scenes["GuildInviteFriend"] = typeof(GuildInviteFriendController);
        EngineHost.Scenes["GenericPrefabModal"] = typeof(GenericPrefabModalController);
        var screen = Show<GuildInviteFriendController>(new GuildInviteFriendModel());
        var card = ((ITableDataSource)screen).Item(screen.tableRect, 0, 0).GetComponent<GuildInviteSelectionHeroCard>();
        Assert.Equal("gamer-0301", card.socialInfo.GamerId);
        card.inviteButton.SimulateClick(false);
        Assert.True(Until(() => ModalManager.instance.modalController is GenericPrefabModalController modal && modal.prefabInstance != null));
        var message = ((GenericPrefabModalController)ModalManager.instance.modalController).prefabInstance.GetComponent<InputGuildCustomMessage>();
        Assert.Equal("Elm, join Testers [TST]!", message.messageInputField.text);

        message.sendButton.SimulateClick(false);
        Assert.True(Until(() => card.inviteButton.Disabled));
        Assert.Equal("INVITE SENT", card.inviteButton.GetComponentInChildren<TMPro.TextMeshProUGUI>().text);
        Assert.Contains(new KeyValuePair<string, string>("gamer-0301", "Elm, join Testers [TST]!"), GameServer.GuildWorld.Of(TestServer.Shared).Invites);

        EngineHost.Scenes["CardFilterModal"] = typeof(CardFilterModalController);
        using (var log = new LogRecord())
        {
            ChromeManager.instance.chrome.navigationBar.sortFilterButton.SimulateClick(false);
            Assert.True(Until(() => ModalManager.instance.modalController is CardFilterModalController));
            var filter = (CardFilterModalController)ModalManager.instance.modalController;
            filter.closeButton.SimulateClick(false);
            Assert.True(Until(() => filter == null));
            Frames(5);
            Assert.DoesNotContain(log, message => message.Contains("Exception"));
        }
    }

    // Only leaders and co-leaders get roster buttons; a co-leader cannot promote the type
    // right after co-leader; with CreateRank 3, rank 2 may be made leader and rank 1 not.
    [Fact]
    public void RosterButtonsFollowTheViewersType()
    {
        var settings = StartUp().GuildSettings;
        var types = new List<GuildMemberType> { GuildMemberType.Leader, GuildMemberType.CoLeader, GuildMemberType.Member1, GuildMemberType.Member2 };
        Assert.Equal(ButtonState.Hide, GuildUtils.PromoteButtonState(GuildMemberType.Member1, GuildMemberType.Member2, types));
        Assert.Equal(ButtonState.Hide, GuildUtils.KickButtonState(GuildMemberType.Member1, GuildMemberType.Member2, types));
        Assert.Equal(ButtonState.ShowDarkened, GuildUtils.PromoteButtonState(GuildMemberType.CoLeader, GuildMemberType.Member1, types));
        Assert.Equal(ButtonState.Show, GuildUtils.PromoteButtonState(GuildMemberType.CoLeader, GuildMemberType.Member2, types));
        Assert.Equal(ButtonState.ShowDarkened, GuildUtils.DemoteButtonState(GuildMemberType.Leader, GuildMemberType.Member2, types));

        int createRank = settings.CreateRank;
        settings.CreateRank = 3;
        try
        {
            Assert.Equal(ButtonState.Show, GuildUtils.MakeLeaderButtonState(GuildMemberType.Leader, GuildMemberType.Member1, types, 2));
            Assert.Equal(ButtonState.ShowDarkened, GuildUtils.MakeLeaderButtonState(GuildMemberType.Leader, GuildMemberType.Member1, types, 1));
        }
        finally
        {
            settings.CreateRank = createRank;
        }
    }

    // An ended season offers its last match's result first, then the season's; a season not
    // started offers none.
    [Fact]
    public void UnviewedMatchResultComesBeforeTheSeasonResult()
    {
        var info = new GuildWarInfo { ActivityId = "gw_season1", State = GuildWarInfoState.SeasonEnded, PreviousMatchId = "match-1" };
        var result = GuildWarUtils.GetUnviewedResult(info);
        Assert.Equal(GuildWarUtils.ResultType.Match, result.resultType);
        Assert.Equal("match-1", result.matchId);

        info.PreviousMatchResultsViewed = true;
        result = GuildWarUtils.GetUnviewedResult(info);
        Assert.Equal(GuildWarUtils.ResultType.Season, result.resultType);
        Assert.Equal(string.Empty, result.matchId);

        info.SeasonResultsViewed = true;
        Assert.Null(GuildWarUtils.GetUnviewedResult(info));
        info.State = GuildWarInfoState.NotStarted;
        info.SeasonResultsViewed = false;
        Assert.Null(GuildWarUtils.GetUnviewedResult(info));
    }

    // Suggestions post guild/suggestions; the Unknown location is sent as no location, so
    // guilds of every location come back.
    [Fact]
    public void UnknownLocationSuggestsGuildsOfEveryLocation()
    {
        var settings = StartUp().GuildSettings;
        var model = new GuildSearchSceneModel(false);
        model.FetchRecommendations(settings.UnknownLocationId);
        Assert.True(Until(() => model.response.done));
        Assert.Equal(settings.UnknownLocationId, model.locationId);
        Assert.Equal(2, model.response.payload.Guilds.Count);
    }

    // A league's first page comes from leaderboard/guild/fetchbypage, keyed by rank, the best
    // score at rank 1; the top ribbon (ranks 1 to 10) holds the division's three guilds (the
    // player's made one stands last with no score); the top guild asked for by id is the first
    // row of the top ribbon.
    [Fact]
    public void LeaderboardRanksTheDivisionsGuildsFromOne()
    {
        OwnGuild();
        var source = GuildLeaderboardDataSource.SourceByLeaderboard("glb_war", "glb_gold", 1);
        source.FetchInitialResponse();
        Assert.True(Run(source.ParseInitialResponse()));
        Assert.Equal(3, source.divisionTotalGuilds);
        Assert.Null(source.PositionInfoForPosition(0));
        Assert.Equal(new[] { "Dragons", "Wolves", "Testers" }, new[] { 1, 2, 3 }.Select(rank => source.PositionInfoForPosition(rank).GuildInfo.Display));
        Assert.Equal(3, source.RibbonPlayerCount(source.league.TopRibbon));

        source = GuildLeaderboardDataSource.SourceByGuild("glb_war", "guild-dragons");
        source.FetchInitialResponse();
        Assert.True(Run(source.ParseInitialResponse()));
        Assert.Equal("glb_gold_top", source.focusedRibbonId);
        Assert.Equal(1, source.focusedIndexInRibbon);
    }

    // A player outside any guild has no season position.
    [Fact]
    public void SeasonResultHasNoPositionOutsideAGuild()
    {
        StartUp();
        OutsideAGuild(() =>
        {
            var model = new GuildWarSeasonResultModel("gw_season1");
            Assert.Equal(-1, model.yourGuildPosition);
            Assert.Null(model.yourGuildLeague);
        });
    }

    // The season result of the made guild's war shows its final place among the division's
    // guilds, the last of three; Continue posts guildwar/season/viewedresults and the war's
    // results are viewed in the profile.
    [Fact]
    public void SeasonResultShowsTheGuildsPlaceAndMarksItViewed()
    {
        OwnGuild();
        EngineHost.Scenes["GuildWarSeasonResult"] = typeof(GuildWarSeasonResultController);
        var screen = Show<GuildWarSeasonResultController>(new GuildWarSeasonResultModel("gw_season1"));
        Assert.Equal(2, screen.model.yourGuildPosition);
        Assert.Equal("Final Position #3/3", screen.yourFinalPositionText.text);
        screen.continueButton.SimulateClick(false);
        Assert.True(Until(() => ProfileManager.Player.GuildWars["gw_season1"].SeasonResultsViewed));
    }

    // A guild ranked nowhere on the war's leaderboard, with no entry for it, shows no position.
    [Fact]
    public void SeasonResultWithoutALeaderboardEntryShowsNoPosition()
    {
        OwnGuild();
        var guild = ProfileManager.Player.GuildInfo;
        var war = ProfileManager.Player.GuildWars["gw_season1"];
        var (entry, positions) = (guild.GuildLeaderboards["glb_war"], war.Positions);
        guild.GuildLeaderboards.Remove("glb_war");
        war.Positions = positions.Where(pair => pair.Value.GuildInfo.GuildId != guild.GuildId).ToDictionary(pair => pair.Key, pair => pair.Value);
        try
        {
            EngineHost.Scenes["GuildWarSeasonResult"] = typeof(GuildWarSeasonResultController);
            var screen = Show<GuildWarSeasonResultController>(new GuildWarSeasonResultModel("gw_season1"));
            Assert.Equal("Final Position #--/--", screen.yourFinalPositionText.text);
        }
        finally { (guild.GuildLeaderboards["glb_war"], war.Positions) = (entry, positions); }
    }

    // The debug screen's Fill Guild (debug/fillguild) fills the made
    // guild with members of their own (a co-leader, then members); the gift screen lists them
    // under their member types; gifts given to two members are sent and the player's gifts fall
    // by the total; taps past the gifts held stop at none remaining.
    [Fact]
    public void FilledGuildsMembersTakeGifts()
    {
        OwnGuild();
        EngineHost.Scenes["GuildGiftRecipients"] = typeof(GuildGiftRecipientsController);
        DebugButton("Fill Guild").SimulateClick(false);
        var player = ProfileManager.Player;
        int max = ConfigManager.Data.GuildSettings.MaxMemberCount;
        Assert.True(Until(() => player.GuildInfo.MemberCount == max));
        Assert.Equal(max, player.GuildMembers.Count);

        int held = player.Gifts["gift_gems"];
        Func<GuildGiftRecipientsController> open = () => Show<GuildGiftRecipientsController>(
            new GuildGiftRecipientsSceneModel(player.GuildInfo, player.GuildMembers, "gift_gems", player.Gifts["gift_gems"]));
        var screen = open();
        var table = (ITableDataSource)screen;
        Assert.Equal(max - 1 + 2, table.NumberOfItems(screen.tableRect, 0));
        Func<int, GameObject> row = index => screen.tableRect.ItemAt(new TableRect.IndexPath { section = 0, index = index });
        Assert.Equal("Co-leader", row(0).GetComponentInChildren<TMPro.TextMeshProUGUI>().text);
        Assert.Equal("Member", row(2).GetComponentInChildren<TMPro.TextMeshProUGUI>().text);
        row(1).GetComponent<DarkenButton>().SimulateClick(false);
        row(3).GetComponent<DarkenButton>().SimulateClick(false);
        row(3).GetComponent<DarkenButton>().SimulateClick(false);
        screen.sendButton.SimulateClick(false);
        Assert.True(Until(() => player.Gifts["gift_gems"] == held - 3));
        ModalManager.instance.ClearAllModals();

        screen = open();
        var card = screen.giftCardBanner.GetComponentInChildren<GiftCard>();
        for (int i = 0; i <= held - 3; i++) row(1).GetComponent<DarkenButton>().SimulateClick(false);
        Assert.Equal("x0", card.amountText.text);

        // A send the server refuses (more gifts than are left) shows no popup; the screen stays.
        screen = Show<GuildGiftRecipientsController>(new GuildGiftRecipientsSceneModel(player.GuildInfo, player.GuildMembers, "gift_gems", held));
        for (int i = 0; i < held; i++) row(1).GetComponent<DarkenButton>().SimulateClick(false);
        ModalManager.instance.ClearAllModals();
        Assert.True(Until(() => ModalManager.instance.modalStackCount == 0));
        using (var log = new LogRecord())
        {
            screen.sendButton.SimulateClick(false);
            Assert.True(Until(() => log.Exists(message => message.Contains("gifts/send"))));
            Frames(30);
        }
        Assert.Equal(0, ModalManager.instance.modalStackCount);
        Assert.Equal(held - 3, player.Gifts["gift_gems"]);
    }

    // The gift screen's members come from guild/members; the leader is the member of the
    // leader type, and the guild's member count follows the list (the caller's guild is copied).
    [Fact]
    public void GiftRecipientsAreTheGuildsMembers()
    {
        StartUp();
        var info = new GuildInfo { GuildId = "guild-dragons", Display = "Dragons", MemberCount = 1 };
        var model = new GuildGiftRecipientsSceneModel(info, new List<SocialBasicInfo>(), "gift_gems", 10);
        Assert.True(Until(() => model.response.done));
        model.ParseResponsePayload();
        Assert.Equal(3, model.guildMembers.Count);
        Assert.Equal("gamer-0101", model.leader.GamerId);
        Assert.Equal(3, model.guildInfo.MemberCount);
        Assert.Equal(1, info.MemberCount);
    }

    // The enemy details started on their own (as the host starts them) read the player's
    // current war: the guild made through guild/create meets the Wolves (ranked just above it) in
    // gw_season1, and their first player not defeated is the target; its team intel lists the
    // team's leader skills (each row as high as its texts) and the enemy's heroes on their cards.
    // A defeated target shows KILLED and no team picker, an under-attack one UNDER ATTACK with the
    // picker; own team intel has no battle button; ATTACK pushes the guild war battle, which comes
    // up running with the server's waves (the target's defender team, data/guilds.json).
    [Fact]
    public void EnemyDetailsFollowTheTargetStateAndPushTheWarBattle()
    {
        OwnGuild();
        EngineHost.Scenes["GuildWarEnemyDetails"] = typeof(GuildWarEnemyDetailsController);
        UnityEngine.SceneManagement.SceneManager.LoadScene("GuildWarEnemyDetails", UnityEngine.SceneManagement.LoadSceneMode.Additive);
        GuildWarEnemyDetailsController started = null;
        Assert.True(Until(() => (started = DORTATIA.SceneManager.instance.sceneController as GuildWarEnemyDetailsController) != null
            && DORTATIA.SceneManager.instance.interactionEnabled));
        var details = started.model.matchDetails;
        Assert.Equal("Wolves", details.GetGuildInfo(GuildWarMatch.Side.Theirs).Display);
        Assert.Equal("gamer-0201", started.model.enemyGamerId);
        Assert.Equal("ATTACK", started.battleButtonLabel.text);
        var enemy = started.model.EnemyPlayer;
        started.segmentedBar.buttons[1].darkenButton.SimulateClick(false);
        Assert.True(Until(() => enemy.Heroes.All(started.tableRect.content.GetComponentsInChildren<HeroCard>().Select(card => card.LastConfiguredHero).Contains)));
        var rows = started.tableRect.content.GetComponentsInChildren<TeamBuffedLeaderSkillView>();
        Assert.Equal(TeamUtil.instance.GetTeam(0).GetEquippedHeroes(ProfileManager.Player.Heroes).Count(hero => hero.HasLeaderSkill), rows.Length);
        Assert.All(rows, row => Assert.Equal(row.GetComponent<UnityEngine.UI.ILayoutElement>().preferredHeight, ((RectTransform)row.transform).rect.height));
        string me = ProfileManager.Player.BasicInfo.GamerId;
        Func<string, bool, GuildWarEnemyDetailsController> show = (id, own) => Show<GuildWarEnemyDetailsController>(
            GuildWarEnemyDetailsModel.ModelForGuildWar(id, details, own, new ScrollEquipUtil(ProfileManager.Player, details.GuildWarActivity)));
        var bar = ChromeManager.instance.chrome.navigationBar;

        // A team hero's relic missing from the enemy's relics counts in no set (the relic with a
        // set config gets its row and a "1/2" set row); a scroll whose set has no config keeps its
        // own row and adds no set row.
        var hero = TeamUtil.instance.GetTeam(0).GetEquippedHeroes(ProfileManager.Player.Heroes)[0];
        var relic = ProfileManager.Player.Relics["r1"];
        string setId = relic.ConfigRelic.SetId;
        var scroll = new Scroll("scroll_test", "Test Scroll", "icon_relic", 1, 1, null, new List<string>(), "gear_all", "target_all", 5, "gold", 10, 1) { ScrollSetId = "set_unknown" };
        scroll.Setup(ConfigManager.Data);
        try
        {
            hero.EquippedRelicIds.AddRange(new[] { "r1", "relic_missing" });
            enemy.Relics.Add(relic);
            enemy.Scrolls.Add(scroll);
            relic.ConfigRelic.SetId = "set_test";
            ConfigManager.Data.ConfigRelicSets["set_test"] = new WM.MessageBus.ConfigRelicSet { Id = "set_test", RelicSetAbilities = new[] { new WM.MessageBus.RelicSetAbility { Count = 2 } } };
            var intel = show("gamer-0201", false);
            intel.segmentedBar.buttons[1].darkenButton.SimulateClick(false);
            Frames(10);
            Assert.Equal(2, ((ITableDataSource)intel).NumberOfItems(intel.tableRect, 3)); // relics
            Assert.Equal(1, ((ITableDataSource)intel).NumberOfItems(intel.tableRect, 4)); // scrolls
        }
        finally
        {
            hero.EquippedRelicIds.RemoveRange(hero.EquippedRelicIds.Count - 2, 2);
            enemy.Relics.Remove(relic);
            enemy.Scrolls.Remove(scroll);
            relic.ConfigRelic.SetId = setId;
            ConfigManager.Data.ConfigRelicSets.Remove("set_test");
        }

        enemy.IsDefeated = true;
        var screen = show("gamer-0201", false);
        Assert.Equal("KILLED", screen.battleButtonLabel.text);
        Assert.Equal("DEFENDERS", bar.titleText.text);
        enemy.IsDefeated = false;
        enemy.IsUnderAttack = true;
        screen = show("gamer-0201", false);
        Assert.Equal("UNDER ATTACK", screen.battleButtonLabel.text);
        Assert.Equal("CHOOSE YOUR TEAM", bar.middleContainer.GetComponentInChildren<NavigationBarMiddleTextImage>().title.text);
        Assert.False(show(me, true).battleButton.gameObject.activeSelf);

        enemy.IsUnderAttack = false;
        screen = show("gamer-0201", false);
        Assert.Equal("ATTACK", screen.battleButtonLabel.text);
        EngineHost.Scenes[Scene.BattleTraversal.ToString()] = typeof(BattleController);
        screen.battleButton.SimulateClick(false);
        Assert.True(Until(() => BattleController.instance != null && BattleController.instance.running));
        var model = (BattleSceneModel)DORTATIA.SceneManager.instance.PeekScene().model;
        Assert.Equal(MissionParentType.GuildWar, model.gameMode);
        Assert.Same(enemy, model.GuildWarEnemyPlayer);
        var start = (DORTATIA.Protocol.GuildWar.GuildWarBattleStartResponse)model.missionProvider;
        Assert.Equal(2, start.MissionWaves[0].Enemies.Count);
        Assert.Equal(start.MissionWaves[0].Enemies.Count, BattleController.instance.battle.waves[0].enemies.Count);
        Assert.Equal(details.MatchId, GameServer.GuildWorld.Of(TestServer.Shared).Battles[start.BattleInstanceId]);
        DORTATIA.SceneManager.instance.PopScene();
        Assert.True(Until(() => BattleController.instance == null));
    }

    // A war battle counts in the match: its start (guildwar/battle/start) spends
    // one of the player's attacks, and won (its one wave cleared, guildwar/battle/waveclear) it
    // defeats the target with every hero killed; back from the battle, the target shows KILLED
    // with no attack.
    [Fact]
    public void WarBattleWonSpendsAnAttackAndDefeatsTheTarget()
    {
        OwnGuild();
        var world = GameServer.GuildWorld.Of(TestServer.Shared);
        try
        {
            string matchId = ProfileManager.Player.GuildWars["gw_season1"].CurrentMatch.MatchId, me = ProfileManager.Player.BasicInfo.GamerId;
            var details = new GuildWarMatchDetails(matchId, "gw_season1");
            details.SetWithResponse(Post<DORTATIA.Protocol.GuildWar.GuildWarMatchDetailsResponse>("guildwar/matchdetails", new DORTATIA.Protocol.GuildWar.GuildWarMatchDetailsRequest(matchId)).payload);
            int attacks = details.GetRemainingAttacksForGamerId(me, GuildWarMatch.Side.Ours);
            EngineHost.Scenes["GuildWarEnemyDetails"] = typeof(GuildWarEnemyDetailsController);
            EngineHost.Scenes[Scene.BattleTraversal.ToString()] = typeof(BattleController);
            var model = GuildWarEnemyDetailsModel.ModelForGuildWar("gamer-0201", details, false, new ScrollEquipUtil(ProfileManager.Player, details.GuildWarActivity));
            Show<GuildWarEnemyDetailsController>(model).battleButton.SimulateClick(false);
            Assert.True(Until(() => BattleController.instance != null && BattleController.instance.awaitingMove));
            var battle = BattleController.instance.battle;
            foreach (var enemy in battle.currentWave.enemies) enemy.currentHealthPoints = 1;
            while (BattleController.instance.gameInProgress)
            {
                int moves = battle.moveCount;
                BattleSceneTests.DragFireRow(ConfigManager.Data, battle);
                Assert.True(Until(() => battle.moveCount > moves && (BattleController.instance.awaitingMove || !BattleController.instance.gameInProgress)));
            }
            Func<DORTATIA.Protocol.GuildWar.GuildWarPlayerInfo> target = () => details.GetPlayerList(GuildWarMatch.Side.Theirs).Find(p => p.SocialBasicInfo.GamerId == "gamer-0201");
            Assert.True(Until(() => target().IsDefeated));
            Assert.Equal(attacks - 1, details.GetRemainingAttacksForGamerId(me, GuildWarMatch.Side.Ours));
            Assert.All(target().HeroesKilled, Assert.True);

            DORTATIA.SceneManager.instance.PopScene();
            GuildWarEnemyDetailsController screen = null;
            Assert.True(Until(() => (screen = DORTATIA.SceneManager.instance.sceneController as GuildWarEnemyDetailsController) != null && DORTATIA.SceneManager.instance.interactionEnabled));
            Assert.Equal("KILLED", screen.battleButtonLabel.text);
            Assert.False(screen.battleButtonImage.gameObject.activeSelf);
        }
        finally
        {
            world.AttacksSpent.Clear();
            world.Beaten.Clear();
        }
    }
}
