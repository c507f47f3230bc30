using System;
using System.Collections.Generic;
using System.Linq;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.Pvp;
using DORTATIA.Protocol.Battle;
using UnityEngine;
using Xunit;
using static TestServer;

// PvP through its screens (tower, battle prep, continue modal, victory) and rules, on the app
// started against the shared server stand-in.
[Collection("Engine")]
public class PvpTests
{
    static void StartUp()
    {
        EngineHost.Scenes["Chrome"] = typeof(ChromeController);
        EngineHost.Scenes["PvpTower"] = typeof(PvpTowerSceneController);
        EngineHost.Scenes["PvpBattlePrep"] = typeof(PvpBattlePrepController);
        EngineHost.Scenes["PvpContinueModal"] = typeof(PvpContinueModalController);
        EngineHost.Scenes["PvpBattleVictory"] = typeof(PvpBattleVictoryController);
        EngineHost.Scenes["BattleTraversal"] = typeof(BattleController);
        TestServer.StartApp("pvp-tests");
        TestServer.LoadChrome();
    }

    // The arena with no opponent waiting: one left by another test is fought and given up.
    static PvpActivityInfo NoOpponent()
    {
        if (ProfileManager.Player.PvpActivityInfos["pvp_arena"].Opponent != null)
        {
            var start = Post<BattleStartResponse>("pvp/battlestart", new BattleStartRequest("pvp_arena", false));
            Assert.Null(start.error);
            Assert.Null(Post<BattleDefeatResponse>("pvp/battledefeat", new BattleDefeatRequest(start.payload.BattleInstanceId)).error);
        }
        return ProfileManager.Player.PvpActivityInfos["pvp_arena"];
    }

    // The arena with an opponent waiting: pvp/nextopponent brings one when none is.
    static PvpActivityInfo WithOpponent()
    {
        if (ProfileManager.Player.PvpActivityInfos["pvp_arena"].Opponent == null)
        {
            Assert.Null(Post<NextOpponentResponse>("pvp/nextopponent", new NextOpponentRequest("pvp_arena")).error);
        }
        return ProfileManager.Player.PvpActivityInfos["pvp_arena"];
    }

    // A tower battle started as battle prep starts it (no battle scene), once the server has answered.
    static BattleSceneModel TowerBattle()
    {
        var info = WithOpponent();
        var battle = BattleSceneModel.CreatePvpModel(ConfigManager.Data.PvpActivities["pvp_arena"], info.Tower, info.Opponent, null,
            PvpOpponentType.Tower, false, 0, new List<Scroll>(), info);
        Assert.True(Until(() => battle.responseReady));
        Assert.Null(battle.startResponse.error);
        return battle;
    }

    // Battle prep pushed as the app pushes it, once it has set up its table.
    static PvpBattlePrepController ShowPrep(PvpBattlePrepModel model)
    {
        Singleton<DORTATIA.SceneManager>.instance.PushScene(model);
        PvpBattlePrepController prep = null;
        Assert.True(Until(() => (prep = Singleton<DORTATIA.SceneManager>.instance.sceneController as PvpBattlePrepController) != null
            && prep.model == model && prep.tableRect.dataSource != null));
        return prep;
    }

    // The tower pushed as the app pushes it, once it has set up its floors.
    static PvpTowerSceneController ShowTower()
    {
        var model = new PvpTowerSceneModel("pvp_arena");
        Singleton<DORTATIA.SceneManager>.instance.PushScene(model);
        PvpTowerSceneController tower = null;
        Assert.True(Until(() => (tower = Singleton<DORTATIA.SceneManager>.instance.sceneController as PvpTowerSceneController) != null
            && tower.model == model && tower.opponentButtonOverlay.bannerButtonText.text != ""));
        return tower;
    }

    // The tower's requests: an opponent is revealed with a streak time, the defender team
    // is kept as sent (5 slots padded with "empty"), a skip costs one skip currency and brings
    // another opponent, and the streak cannot be reset while it has time.
    [Fact]
    public void OpponentTeamAndSkipReachTheProfile()
    {
        StartUp();
        NoOpponent();
        var activity = ConfigManager.Data.PvpActivities["pvp_arena"];
        Assert.Null(Post<NextOpponentResponse>("pvp/nextopponent", new NextOpponentRequest("pvp_arena")).error);
        var info = ProfileManager.Player.PvpActivityInfos["pvp_arena"];
        Assert.NotNull(info.Opponent);
        Assert.NotEmpty(info.Opponent.Heroes);
        Assert.True(info.StreakExpirationTime.ToDateTime() > DateTime.UtcNow);
        Assert.NotNull(Post<NextOpponentResponse>("pvp/nextopponent", new NextOpponentRequest("pvp_arena")).error);

        var slots = new List<string> { "h1", "h2", "h3", "empty", "empty" };
        Assert.Null(Post<SetTeamResponse>("pvp/setteam", new SetTeamRequest(slots, new List<string> { "r1" })).error);
        Assert.Equal(slots, ProfileManager.Player.PvpDefenderTeamInfo.HeroIds);

        long gems = ProfileManager.Player.Currencies[activity.SkipCurrencyId].Amount;
        string first = info.Opponent.SocialBasicInfo.GamerId;
        Assert.Null(Post<SkipOpponentResponse>("pvp/skipopponent", new SkipOpponentRequest("pvp_arena")).error);
        Assert.Equal(gems - 1, ProfileManager.Player.Currencies[activity.SkipCurrencyId].Amount);
        Assert.NotEqual(first, ProfileManager.Player.PvpActivityInfos["pvp_arena"].Opponent.SocialBasicInfo.GamerId);

        Assert.NotNull(Post<ResetStreakResponse>("pvp/resetstreak", new ResetStreakRequest("pvp_arena")).error);
    }

    // A tap on the tower asks pvp/nextopponent and shows the opponent on its floor; the
    // suggested defenders go to the server as five hero slots padded with "empty".
    [Fact]
    public void TowerRevealsTheOpponentAndSendsPaddedDefenders()
    {
        StartUp();
        NoOpponent();
        var tower = ShowTower();
        tower.opponentButtonOverlay.overlay.GetComponent<DarkenButton>().SimulateClick(false);
        Assert.True(Until(() => ProfileManager.Player.PvpActivityInfos["pvp_arena"].Opponent != null));
        string name = ProfileManager.Player.PvpActivityInfos["pvp_arena"].Opponent.SocialBasicInfo.Display;
        Assert.True(Until(() => tower.opponentButtonOverlay.topText.text == name));
        Assert.Contains(tower.GetComponentsInChildren<PvpOpponentView>(true), view => view.displayText.text == name);

        var suggested = new DefenderTeamInfo(new List<string> { "h2", "h3" }, new List<string>());
        suggested.Setup(ConfigManager.Data);
        typeof(PvpTowerSceneController).GetMethod("OnEditTeamContinuePressed", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(tower, new object[] { suggested });
        Assert.True(Until(() => ProfileManager.Player.PvpDefenderTeamInfo.HeroIds.IndexOf("h2") == 0));
        Assert.Equal(new List<string> { "h2", "h3", "empty", "empty", "empty" }, ProfileManager.Player.PvpDefenderTeamInfo.HeroIds);
    }

    // Battle prep checks the hero cap before the currency, offers no Skip against a revenge
    // target, and Battle pushes the battle scene in its place.
    [Fact]
    public void BattlePrepChecksCapsFirstAndPushesTheBattle()
    {
        StartUp();
        var info = WithOpponent();

        var target = new PvpRevengeTarget("target-1", info.Opponent, DateTimeUTC.FromDateTime(DateTime.UtcNow.AddHours(1)), 10, 10, info.FloorId, info.Opponent.SocialBasicInfo, 100);
        Assert.False(ShowPrep(PvpBattlePrepModel.ModelForRevenge(target, "pvp_arena")).skipButtonGroup.activeSelf);

        var tower = ShowPrep(PvpBattlePrepModel.ModelForTower(info));
        Assert.True(tower.skipButtonGroup.activeSelf);
        var player = ProfileManager.Player;
        int maxHeroes = player.Stats.MaxHeroes;
        long energy = player.Currencies["pvp_energy"].Amount;
        player.Stats.MaxHeroes = player.Heroes.Count - 1;
        player.Currencies["pvp_energy"].Amount = 0;
        tower.attackButton.SimulateClick(false);
        player.Stats.MaxHeroes = maxHeroes;
        player.Currencies["pvp_energy"].Amount = energy;
        Assert.IsType<HeroMaxModel>(ModalManager.instance.PeekScene().model);
        ModalManager.instance.ClearAllModals();

        tower.attackButton.SimulateClick(false);
        var stack = Singleton<DORTATIA.SceneManager>.instance.navigationStack;
        Assert.True(Until(() => stack.Exists(record => record.model is BattleSceneModel)));
        Assert.True(tower.model.removeFromStack);
        // The battle comes up with the waves of the server's pvp start: the opponent's heroes.
        var battleModel = (BattleSceneModel)stack.Find(record => record.model is BattleSceneModel).model;
        Assert.True(Until(() => BattleController.instance != null && BattleController.instance.running));
        var waves = ((BattleStartResponse)battleModel.missionProvider).MissionWaves;
        Assert.Equal(waves.Count, BattleController.instance.battle.waves.Count);
        Assert.Equal(waves[0].Enemies.Count, BattleController.instance.battle.waves[0].enemies.Count);
        Singleton<DORTATIA.SceneManager>.instance.PopScene();
        Assert.True(Until(() => BattleController.instance == null));
    }

    // A relic tapped behind an empty relic slot opens its details on that relic.
    [Fact]
    public void RelicBehindAnEmptySlotOpensItsDetails()
    {
        StartUp();
        var team = ProfileManager.Player.Teams[0];
        var relicIds = team.RelicIds;
        team.RelicIds = new List<string> { "", "r1" };
        try { ShowPrep(PvpBattlePrepModel.ModelForTower(WithOpponent())).scrollableTeamView.relicCardPressed.Invoke("r1", 1); }
        finally { team.RelicIds = relicIds; }
        RelicDetailsSceneModel details = null;
        Assert.True(Until(() => (details = Singleton<DORTATIA.SceneManager>.instance.PeekScene().model as RelicDetailsSceneModel) != null));
        Assert.Equal("r1", details.relics[details.relicIndex].RelicId);
    }

    // A revenge on the player's revenge target (data/profile.json) from its battle prep
    // spends the revenge currency and starts the battle against the target's heroes, a wave each.
    [Fact]
    public void RevengeSpendsTheRevengeCurrencyAndStartsTheBattle()
    {
        StartUp();
        var activity = ConfigManager.Data.PvpActivities["pvp_arena"];
        var target = ProfileManager.Player.PvpRevengeInfos["pvp_arena"].RevengeTargets[0];
        long tokens = ProfileManager.Player.Currencies[activity.RevengeCurrencyId].Amount;
        ShowPrep(PvpBattlePrepModel.ModelForRevenge(target, "pvp_arena")).revengeButton.SimulateClick(false);
        Assert.True(Until(() => BattleController.instance != null && BattleController.instance.running));
        Assert.Equal(tokens - activity.AttackCurrencyCost, ProfileManager.Player.Currencies[activity.RevengeCurrencyId].Amount);
        Assert.Equal(target.Opponent.Heroes.Count, BattleController.instance.battle.waves.Count);
        Singleton<DORTATIA.SceneManager>.instance.PopScene();
        Assert.True(Until(() => BattleController.instance == null));
    }

    // A revenge on the player's revenge target (data/profile.json) from its battle prep, up and
    // waiting for the player's move.
    static BattleController RevengeBattle()
    {
        var target = ProfileManager.Player.PvpRevengeInfos["pvp_arena"].RevengeTargets[0];
        ShowPrep(PvpBattlePrepModel.ModelForRevenge(target, "pvp_arena")).revengeButton.SimulateClick(false);
        Assert.True(Until(() => BattleController.instance != null && BattleController.instance.awaitingMove));
        return BattleController.instance;
    }

    // A revenge has no mid-battle win: it goes on through its waves with no modal, and
    // its last wave's clear goes to the server (pvp/battlewaveclear), which counts the win.
    [Fact]
    public void ARevengeGoesThroughItsWavesToItsWin()
    {
        StartUp();
        var battleController = RevengeBattle();
        var battle = battleController.battle;
        for (int wave = 0; wave < battle.waves.Count; wave++)
        {
            Assert.Equal(wave, battle.currentWaveIdx);
            foreach (var enemy in battle.currentWave.enemies) enemy.currentHealthPoints = 1;
            int moves = battle.moveCount;
            BattleSceneTests.DragFireRow(ConfigManager.Data, battle);
            Assert.True(Until(() => battle.moveCount > moves && (battleController.awaitingMove || !battleController.gameInProgress
                || UnityEngine.Object.FindObjectOfType<PvpContinueModalController>() != null)));
        }
        Assert.True(Until(() => Singleton<DORTATIA.SceneManager>.instance.sceneController is PvpBattleVictoryController));
        Assert.Contains(battle.missionInstanceId, GameServer.PvpWorld.Of(TestServer.Shared).Won);
        Singleton<DORTATIA.SceneManager>.instance.PopScene();
        Assert.True(Until(() => !(Singleton<DORTATIA.SceneManager>.instance.sceneController is PvpBattleVictoryController)));
    }

    // A revenge lost continues (pvp/battlecontinue) for revenge tokens; with none left, its
    // button offers the revenge tokens' card offer instead, as an attack's offers energy's.
    [Fact]
    public void ARevengeContinuePaysRevengeTokensOrOffersThem()
    {
        StartUp();
        var activity = ConfigManager.Data.PvpActivities["pvp_arena"];
        var battleController = RevengeBattle();
        BattleSceneTests.MoveIntoTheEnemiesAttack(ConfigManager.Data, battleController.battle);
        PvpContinueModalController modal = null;
        Assert.True(Until(() => (modal = UnityEngine.Object.FindObjectOfType<PvpContinueModalController>()) != null && modal.revengeButton.gameObject.activeInHierarchy));
        var tokens = ProfileManager.Player.Currencies[activity.RevengeCurrencyId];
        long held = tokens.Amount;
        tokens.Amount = 0;
        modal.revengeButton.SimulateClick(false);
        tokens.Amount = held;
        Assert.True(Until(() => ModalManager.instance.PeekScene().model is GenericPrefabModel));
        Assert.Same(activity.DerivedRevengeCurrencyCardOffer, ((GenericPrefabModel)ModalManager.instance.PeekScene().model).userInfo);
        ModalManager.instance.PopModal();
        Assert.True(Until(() => ModalManager.instance.modalStackCount == 1 && ModalManager.instance.modalController == (IModalController)modal));

        modal.revengeButton.SimulateClick(false);
        Assert.True(Until(() => battleController.awaitingMove));
        Assert.Equal(held - activity.AttackCurrencyCost, ProfileManager.Player.Currencies[activity.RevengeCurrencyId].Amount);
        Singleton<DORTATIA.SceneManager>.instance.PopScene();
        Assert.True(Until(() => BattleController.instance == null));
    }

    // Clearing the last wave before overkill wins a tower battle once: the opponent's solo
    // currency prize is paid, the player climbs a floor and the next opponent is to be revealed;
    // giving up in overkill afterwards counts no loss.
    [Fact]
    public void AWinPaysThePrizeAndClimbsAFloor()
    {
        StartUp();
        var activity = ConfigManager.Data.PvpActivities["pvp_arena"];
        var before = WithOpponent();
        Func<long> points = () => ProfileManager.Player.Currencies.TryGetValue(activity.SoloCurrencyId, out var solo) ? solo.Amount : 0;
        long held = points();
        var tower = before.Tower.PvpFloorIds;
        string next = tower[Math.Min(tower.IndexOf(before.FloorId) + 1, tower.Count - 1)];
        int losses = before.Losses;
        long prize = before.Opponent.SoloCurrencyAmount;
        string battle = TowerBattle().missionProvider.missionInstanceId;

        Assert.Null(Post<BattleWaveClearResponse>("pvp/battlewaveclear", new BattleWaveClearRequest(battle, 1)).error);
        Assert.Equal(held, points());
        Assert.Null(Post<BattleWaveClearResponse>("pvp/battlewaveclear", new BattleWaveClearRequest(battle, 2)).error);
        Assert.Null(Post<BattleWaveClearResponse>("pvp/battlewaveclear", new BattleWaveClearRequest(battle, 3)).error);
        var after = ProfileManager.Player.PvpActivityInfos["pvp_arena"];
        Assert.Equal(held + prize, points());
        Assert.Equal(next, after.FloorId);
        Assert.Null(after.Opponent);

        Assert.Null(Post<BattleDefeatResponse>("pvp/battledefeat", new BattleDefeatRequest(battle)).error);
        Assert.Equal(losses, ProfileManager.Player.PvpActivityInfos["pvp_arena"].Losses);
    }

    // Giving up posts pvp/battledefeat and closes; a defeat the server refuses (the battle is
    // over) still closes the modal, after a poll of the social data.
    [Fact]
    public void GivingUpEndsTheBattleAndAFailedDefeatClosesAfterAPoll()
    {
        StartUp();
        var battle = TowerBattle();
        PvpContinueModalController GiveUp()
        {
            ModalManager.instance.PushModal(PvpContinueModalModel.CreateModel(battle.missionProvider, 0, false));
            PvpContinueModalController modal = null;
            Assert.True(Until(() => (modal = ModalManager.instance.modalController as PvpContinueModalController) != null));
            modal.giveUpButton.SimulateClick(false);
            Assert.True(Until(() => ModalManager.instance.modalStackCount == 0 && ModalManager.instance.modalController == null));
            return modal;
        }

        Assert.Null(GiveUp().model.requestError);
        Assert.Null(ProfileManager.Player.PvpActivityInfos["pvp_arena"].Opponent);

        var polledBefore = ProfileManager.Player.pvpRevengeTargetsLastUpdated;
        Assert.NotNull(GiveUp().model.requestError);
        Assert.True(ProfileManager.Player.pvpRevengeTargetsLastUpdated > polledBefore);
    }

    // The victory screen shows the prize won; leaving it flags the tower records on the stack
    // for their win animation, but not after a revenge win.
    [Fact]
    public void VictoryMarksTheTowerButNotForRevenge()
    {
        StartUp();
        var tower = ShowTower().model;
        var response = (BattleStartResponse)TowerBattle().missionProvider;
        void Continue()
        {
            Singleton<DORTATIA.SceneManager>.instance.PushScene(PvpBattleVictoryModel.CreateModelWithMissionProvider(response));
            PvpBattleVictoryController victory = null;
            Assert.True(Until(() => (victory = Singleton<DORTATIA.SceneManager>.instance.sceneController as PvpBattleVictoryController) != null));
            Until(() => false, 0.5);
            // The prize shows; under the Victory Rewards header for a tower win only.
            var headers = victory.tableRect.content.GetComponentsInChildren<CheckboxRowView>();
            Assert.Equal(response.battleContinueType == BattleContinueType.PvpTower, headers.Any(h => h.row.title == LocalizedPvpStrings.PVP_VICTORY_REWARDS));
            Assert.Equal(response.VictoryRewards.Count, victory.tableRect.content.GetComponentsInChildren<CurrencyCard>().Length);
            victory.continueButton.SimulateClick(false);
            Assert.True(Until(() => Singleton<DORTATIA.SceneManager>.instance.sceneController is PvpTowerSceneController));
        }

        response.battleContinueType = BattleContinueType.PvpRevenge;
        Continue();
        Assert.False(tower.fromBattleVictory);
        response.battleContinueType = BattleContinueType.PvpTower;
        Continue();
        Assert.True(tower.fromBattleVictory);
    }

    // Targets sort by expiry, earliest first; equal ids compare equal whatever their expiry.
    [Fact]
    public void TargetsSortByExpiry()
    {
        var now = DateTime.UtcNow;
        var late = new PvpRevengeTarget { RevengeTargetId = "a", ExpireTime = DateTimeUTC.FromDateTime(now.AddHours(2)) };
        var early = new PvpRevengeTarget { RevengeTargetId = "b", ExpireTime = DateTimeUTC.FromDateTime(now.AddHours(1)) };
        var list = new List<object> { late, early };
        list.Sort(new PvpTargetComparer());
        Assert.Same(early, list[0]);
        var sameId = new PvpRevengeTarget { RevengeTargetId = "a", ExpireTime = early.ExpireTime };
        Assert.Equal(0, new PvpTargetComparer().Compare(late, sameId));
    }

    // The log appends only rows after the last one held; an empty original gives them all.
    [Fact]
    public void LogDiffAddsOnlyNewRows()
    {
        var t = DateTimeUTC.FromDateTime(DateTime.UtcNow);
        var a = new PvpRevengeLog("A", t, "a", false);
        var b = new PvpRevengeLog("B", t, "b", true);
        var c = new PvpRevengeLog("C", t, "c", false);
        var all = new List<PvpRevengeLog> { a, b, c };
        Assert.Equal(all, LogDiffUtils.FindAddedElements(new List<PvpRevengeLog>(), all));
        Assert.Equal(new List<PvpRevengeLog> { c }, LogDiffUtils.FindAddedElements(new List<PvpRevengeLog> { a, b }, all));
    }

    // Overkill starts at the fourth wave of a full five-wave run.
    [Fact]
    public void OverkillWaves()
    {
        Assert.True(BattleStartResponse.IsInOverkill(3, 5));
        Assert.False(BattleStartResponse.IsInOverkill(2, 5));
        Assert.True(BattleStartResponse.IsInOverkill(1, 3));
        Assert.Equal(2, BattleStartResponse.InitialWaveIndex(3));
        Assert.Equal(0, BattleStartResponse.InitialWaveIndex(7));
        Assert.Equal(2, BattleStartResponse.NumberOfWavesUntilOverkill(1, 5));
    }
}
