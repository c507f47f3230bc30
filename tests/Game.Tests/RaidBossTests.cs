using System;
using System.Linq;
using DORTATIA;
using DORTATIA.Protocol.RB;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using static TestServer;
using RaidBoss = DORTATIA.Profile.RaidBoss;

// Raid bosses on the config and profile the app loads from the server stand-in.
[Collection("Engine")]
public class RaidBossTests
{
    static T Post<T>(string url, Thrift.Protocol.TBase payload) where T : Thrift.Protocol.TBase, new()
    {
        var response = TestServer.Post<T>(url, payload);
        Assert.True(response.error == null, response.error == null ? "" : response.error.ErrorReason + ": " + response.error.ErrorDetails);
        return response.payload;
    }

    static void GiveEnergy(int amount)
    {
        Post<DORTATIA.Protocol.Debug.GiveCurrencyResponse>("debug/givecurrency", new DORTATIA.Protocol.Debug.GiveCurrencyRequest("rb_energy", amount));
    }

    // A battle started on the boss and one attack of the damage, as the raid battle sends them.
    static RBBattleAttackResponse Attack(string bossId, int damage)
    {
        var start = Post<RBBattleStartResponse>("rb/battlestart", new RBBattleStartRequest(bossId, false));
        return Post<RBBattleAttackResponse>("rb/battleattack", new RBBattleAttackRequest(start.BattleInstanceId) { Damage = damage });
    }

    static DORTATIA.SceneManager Scenes { get { return Singleton<DORTATIA.SceneManager>.instance; } }

    // The shown row of a boss (of any boss when id is null).
    static RaidBossInstanceView Row(string id = null)
    {
        return UnityEngine.Object.FindObjectsOfType<RaidBossInstanceView>().FirstOrDefault(v => v.raidBoss != null && (id == null || v.raidBoss.Id == id));
    }

    // The list of the server's activity, pushed as the game pushes it, with the player's boss shown.
    static void OpenList()
    {
        StartApp("raid-tests");
        EngineHost.Scenes["RaidBossList"] = typeof(RaidBossListController);
        TestServer.LoadChrome();
        Post<RBListResponse>("rb/list", RBListRequest.RequestWithPlayerRevisions(true));
        Scenes.PushScene(new RaidBossListModel("rb_weekly"));
        Assert.True(Until(() => Scenes.CurrentScene == Scene.RaidBossList && Scenes.sceneController != null && Row() != null));
    }

    static void Leave(Scene scene)
    {
        Scenes.PopScene();
        Assert.True(Until(() => Scenes.CurrentScene != scene && !Scenes.isAnimatingOut));
    }

    // A touched boss row opens rewards when it is over for the player (killed, escaped, full),
    // details while it can be fought, and dismisses nothing.
    [Fact]
    public void ListOpensRewardsOrDetailsByState()
    {
        OpenList();
        var cases = new (Action<RaidBoss> set, Scene scene)[] {
            (b => { }, Scene.RaidBossDetails),
            (b => b.Damage = 10, Scene.RaidBossDetails),
            (b => b.CurrentHealth = 0, Scene.RaidBossRewards),
            (b => b.SpawnTime = DORTATIA.Config.DateTimeUTC.FromDateTime(DateTime.UtcNow.AddDays(-2)), Scene.RaidBossRewards),
            (b => b.ParticipantCount = 6, Scene.RaidBossRewards),
        };
        foreach (var c in cases)
        {
            var row = Row();
            var boss = row.raidBoss;
            boss.CurrentHealth = boss.MaxHealth;
            boss.Damage = boss.TopDamage = boss.ParticipantCount = 0;
            boss.SpawnTime = DORTATIA.Config.DateTimeUTC.Now;
            c.set(boss);
            // A touch on the row opens it, not its dismiss button too.
            using (var log = new LogRecord())
            {
                ExecuteEvents.ExecuteHierarchy(row.gameObject, new PointerEventData(null), ExecuteEvents.pointerClickHandler);
                Assert.True(Until(() => Scenes.CurrentScene == c.scene));
                Assert.DoesNotContain(log, message => message.Contains("rb/claim"));
            }
            Leave(c.scene);
            Assert.True(Until(() => Scenes.sceneController != null && Row() != null));
        }
        Leave(Scene.RaidBossList);
    }

    // The dismiss (claim) button of a won boss slides its row out at once, and the row leaves
    // the list once the claim is sent.
    [Fact]
    public void DismissedBossLeavesTheList()
    {
        OpenList();
        var row = Row();
        var claim = row.GetComponentInChildren<RaidBossInstanceButtonClaim>();
        string id = row.raidBoss.Id;
        GiveEnergy(1);
        Attack(id, row.raidBoss.MaxHealth);
        Assert.Equal(RaidBoss.State.Victory, ProfileManager.Player.RaidBosses.Single(b => b.Id == id).GetState());

        claim.OnPointerClick(null);
        Assert.True(row.GetComponent<RaidBossInstanceViewAnimator>().animatingBannerView);
        Assert.True(Until(() => Row(id) == null));
        Assert.DoesNotContain(ProfileManager.Player.RaidBosses, b => b.Id == id);
        Leave(Scene.RaidBossList);
    }

    // Details polls rb/details, the debug attack deals half the max health rounded up (1001
    // gives 501), hero capacity is checked before energy, and Attack pushes the raid battle.
    [Fact]
    public void DetailsPollsAttacksAndChecksCapacityFirst()
    {
        EngineHost.Scenes["RaidBossDetails"] = typeof(RaidBossDetailsController);
        OpenList();
        var poll = ConfigManager.Data.PollSettings.RaidBossIntervalFrequentSeconds;
        ConfigManager.Data.PollSettings.RaidBossIntervalFrequentSeconds = 0.1;
        PELDENOR.Constants.showDebugOptions = true;
        try
        {
            GiveEnergy(5);
            // The screen's debug section is switched on as its scene loads (an inspector setting).
            RaidBossDetailsController details = null;
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> loaded = (scene, mode) => {
                details = scene.GetRootGameObjects().Select(o => o.GetComponent<RaidBossDetailsController>()).FirstOrDefault(c => c != null) ?? details;
                if (details != null) typeof(RaidBossDetailsController).GetField("showDebugSection", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(details, true);
            };
            UnityEngine.SceneManagement.SceneManager.sceneLoaded += loaded;
            Row().GetComponent<DarkenButton>().SimulateClick(false);
            Assert.True(Until(() => details != null));
            // The player scrolls to the debug section.
            var table = (TableRect)typeof(RaidBossDetailsController).GetField("tableRect", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(details);
            var debugRow = new TableRect.IndexPath { section = 2, index = 0 };
            Assert.True(Until(() => table.dataSource != null && (table.verticalNormalizedPosition = table.GetVerticalNormalizedPositionToIndexPath(debugRow, TableRect.TableRectScrollPosition.Top)) >= 0 && table.ItemAt(debugRow) != null));
            var massive = table.ItemAt(debugRow).GetComponentInChildren<TMPro.TextMeshProUGUI>();
            Assert.Equal("MASSIVE ATTACK", massive.text);
            UnityEngine.SceneManagement.SceneManager.sceneLoaded -= loaded;
            var observed = ((RaidBossDetailsModel)Scenes.PeekScene().model).raidBossInstance;
            Assert.Equal(1001, observed.RaidBoss.CurrentHealth);

            Attack(observed.RaidBoss.Id, 1);
            Assert.True(Until(() => observed.RaidBoss.CurrentHealth == 1000));
            // The player's hit replaces the empty most-damage placeholder with the player's row.
            Assert.True(Until(() => table.ItemAt(new TableRect.IndexPath { section = 3 })?.name == details.mostDamagePlayerPrefab.name + "(Clone)"));
            massive.GetComponentInParent<DarkenButton>().SimulateClick(false);
            Assert.True(Until(() => observed.RaidBoss.CurrentHealth == 1000 - 501));

            var team = Singleton<TeamUtil>.instance.GetTeamForSituation(observed.RaidBoss.ConfigRaidBoss);
            if (team.EmptyTeam) team.HeroIds[0] = ProfileManager.Player.Heroes.Keys.First();
            var stats = ProfileManager.Player.Stats;
            int maxHeroes = stats.MaxHeroes;
            long energy = ProfileManager.Player.Currencies["rb_energy"].Amount;
            stats.MaxHeroes = 0;
            ProfileManager.Player.Currencies["rb_energy"].Amount = 0;
            details.attackButton.SimulateClick(false);
            stats.MaxHeroes = maxHeroes;
            ProfileManager.Player.Currencies["rb_energy"].Amount = energy;
            Assert.IsType<HeroMaxModel>(Singleton<ModalManager>.instance.PeekScene().model);
            Singleton<ModalManager>.instance.PopModal();
            // Out of energy with the energy offer sold out, Attack says the energy is short.
            Assert.True(Until(() => Singleton<ModalManager>.instance.modalStackCount == 0));
            var bought = ProfileManager.Player.CardOffersPurchased;
            ProfileManager.Player.CardOffersPurchased = new System.Collections.Generic.Dictionary<string, int> { ["rb_energy_offer"] = 5 };
            ProfileManager.Player.Currencies["rb_energy"].Amount = 0;
            details.attackButton.SimulateClick(false);
            ProfileManager.Player.CardOffersPurchased = bought;
            ProfileManager.Player.Currencies["rb_energy"].Amount = energy;
            Assert.IsType<AlertViewModalModel>(Singleton<ModalManager>.instance.PeekScene().model);
            Singleton<ModalManager>.instance.PopModal();

            EngineHost.Scenes.Remove(Scene.BattleTraversal.ToString(), out var battle);
            details.attackButton.SimulateClick(false);
            Assert.True(Until(() => Scenes.CurrentScene == Scene.BattleTraversal));
            if (battle != null) EngineHost.Scenes[Scene.BattleTraversal.ToString()] = battle;
            Assert.True(((BattleSceneModel)Scenes.PeekScene().model).raidBossResponse != null);
            Leave(Scene.BattleTraversal);
            Leave(Scene.RaidBossDetails);
            Leave(Scene.RaidBossList);
        }
        finally
        {
            ConfigManager.Data.PollSettings.RaidBossIntervalFrequentSeconds = poll;
            PELDENOR.Constants.showDebugOptions = false;
        }
    }

    // A boss killed with the player's help opens rewards from the list with 1 + objectives + 1
    // sections, the objectives' banners showing their texts; Claim marks it claimed at once, posts
    // rb/claim and leaves the screen.
    [Fact]
    public void RewardsClaimAKilledBoss()
    {
        EngineHost.Scenes["RaidBossRewards"] = typeof(RaidBossRewardsController);
        OpenList();
        var row = Row();
        GiveEnergy(1);
        Attack(row.raidBoss.Id, row.raidBoss.MaxHealth);
        row.raidBoss.CurrentHealth = 0;
        row.raidBoss.Damage = 0;
        row.GetComponent<DarkenButton>().SimulateClick(false);
        RaidBossRewardsController rewards = null;
        RaidBoss boss = null;
        // The screen takes the boss as the server has it (won by the player) from rb/details.
        Assert.True(Until(() => (rewards = UnityEngine.Object.FindObjectOfType<RaidBossRewardsController>()) != null && Scenes.sceneController != null
            && (boss = ((RaidBossRewardsModel)Scenes.PeekScene().model).raidBossObservable.RaidBoss).GetState() == RaidBoss.State.Victory));
        Assert.Equal(1 + boss.ConfigRaidBoss.ObjectiveIds.Count + 1, ((ITableDataSource)rewards).NumberOfSections(null));
        Assert.Contains(UnityEngine.Object.FindObjectsOfType<RaidBossObjectiveView>(), v => v.titleText.text == "Top damage" && v.detailsText.text == "Deal the most damage");
        Assert.Equal("CLAIM", rewards.claimDismissButton.GetComponentInChildren<TMPro.TextMeshProUGUI>().text);
        rewards.claimDismissButton.GetComponentInChildren<DarkenButton>().SimulateClick(false);
        Assert.True(boss.claimed);
        Assert.True(Until(() => Scenes.CurrentScene == Scene.RaidBossList && !ProfileManager.Player.RaidBosses.Exists(b => b.Id == boss.Id)));
        Leave(Scene.RaidBossList);
    }

    // Hits on a listed boss play one at a time: each shows on its row when its card lands, and
    // the next starts when the row's animator is back at idle.
    [Fact]
    public void ListRowPlaysAttacksOneAtATime()
    {
        OpenList();
        var row = Row();
        var animator = row.GetComponent<RaidBossInstanceViewAnimator>();
        var engineAnimator = row.GetComponent<Animator>();
        int health = row.raidBoss.CurrentHealth;
        GiveEnergy(2);
        for (int i = 0; i < 2; i++)
        {
            Attack(row.raidBoss.Id, 10);
        }
        // The second hit waits behind the first, the animator sped up to catch up.
        Assert.True(Until(() => engineAnimator.speed == 5f));
        Assert.Equal(health, row.raidBoss.CurrentHealth);

        foreach (int shown in new[] { health - 10, health - 20 })
        {
            animator.AnimatorEventHook("attack-start");
            Assert.Equal("Attacked by: Player One", animator.attackedByText.text);
            animator.AnimatorEventHook("card-landed");
            Assert.Equal(shown, row.raidBoss.CurrentHealth);
            animator.AnimatorEventHook("explosion-end");
            animator.AnimatorEventHook("card-offscreen");
            engineAnimator.GetBehaviour<RaidBossListItemStateIdle>().OnStateEnter(engineAnimator, default(AnimatorStateInfo), 0);
            Assert.Equal(1f, engineAnimator.speed);
        }
        Leave(Scene.RaidBossList);
    }

    // A raid battle won by moves reports its damage (rb/battleattack): the boss falls on the server
    // and in the observable the battle was handed.
    [Fact]
    public void RaidBattleWonByMovesDamagesTheBoss()
    {
        var data = BattleSceneTests.StartUp();
        Post<RBListResponse>("rb/list", RBListRequest.RequestWithPlayerRevisions(true));
        GiveEnergy(1);
        var boss = ProfileManager.Player.RaidBosses.Last(b => b.GetState() == RaidBoss.State.New);
        var details = new RaidBossObservable(boss, null);
        Scenes.PushScene(BattleSceneModel.CreateRaidBossModel(RaidBossObservable.ForwardObservable(details), 0, false, new System.Collections.Generic.List<DORTATIA.Config.Scroll>()));
        Assert.True(Until(() => BattleController.instance != null && BattleController.instance.awaitingMove));
        Battle battle = BattleController.instance.battle;
        battle.currentWave.enemies[0].currentHealthPoints = 1;
        BattleSceneTests.DragFireRow(data, battle);

        Assert.True(Until(() => details.RaidBoss.CurrentHealth < boss.CurrentHealth));
        Assert.Equal(0, details.RaidBoss.CurrentHealth);
        Assert.Equal(0, Post<RBDetailsResponse>("rb/details", new RBDetailsRequest(boss.Id)).RaidBoss.CurrentHealth);
        Scenes.PopScene();
        Assert.True(Until(() => BattleController.instance == null));

        // A battle on the dead boss is refused with the raid boss texts; OK leaves the battle.
        Scenes.PushScene(BattleSceneModel.CreateRaidBossModel(RaidBossObservable.ForwardObservable(details), 0, false, new System.Collections.Generic.List<DORTATIA.Config.Scroll>()));
        AlertViewModalModel alert = null;
        Assert.True(Until(() => (alert = ModalManager.instance.PeekScene()?.model as AlertViewModalModel) != null));
        Assert.Equal(("Raid Boss", "This boss has already been defeated."), (alert.title, alert.body));
        alert.buttonInfo[0].callback(alert.buttonInfo[0].param);
        Assert.True(Until(() => BattleController.instance == null));
        Post<RBClaimResponse>("rb/claim", new RBClaimRequest(boss.Id));
    }

    // A power attack costs more energy than a normal one. The server's boss falls with attacks: a power attack of half the max health (rounded up)
    // twice kills it; the player is then the victor, a dead boss cannot be fought, and the claim
    // pays gold and drops the boss.
    [Fact]
    public void AttacksKillTheBossAndTheClaimPays()
    {
        StartApp("raid-tests");
        Post<RBListResponse>("rb/list", RBListRequest.RequestWithPlayerRevisions(true));
        var boss = ProfileManager.Player.RaidBosses.Last(b => b.GetState() == RaidBoss.State.New);
        Assert.Contains(boss, ProfileManager.Player.GetAvailableRaidBosses());
        ProfileManager.Player.Currencies["rb_energy"].Amount = 2;
        Assert.False(boss.PlayerHasBattleEnergy(true));
        Assert.True(boss.PlayerHasBattleEnergy(false));
        int half = Util.Ceil(boss.MaxHealth / 2.0);
        for (int i = 0; i < 2; i++)
        {
            var attack = Attack(boss.Id, half);
            Assert.Equal(Math.Max(0, boss.MaxHealth - half * (i + 1)), attack.RaidBoss.CurrentHealth);
            Assert.Equal(i == 0 ? RaidBoss.State.MVP : RaidBoss.State.Victory, attack.RaidBoss.GetState());
        }
        var again = TestServer.Post<RBBattleStartResponse>("rb/battlestart", new RBBattleStartRequest(boss.Id, false));
        Assert.Equal(DORTATIA.Protocol.ErrorReason.RaidBoss_BossIsDead, again.error.ErrorReason);
        Assert.Equal("This boss has already been defeated.", RaidBoss.ErrorDetailsForResponseErrorReason(again.error.ErrorReason));

        long gold = ProfileManager.Player.Currencies["gold"].Amount;
        Post<RBClaimResponse>("rb/claim", new RBClaimRequest(boss.Id));
        Assert.Equal(gold + 2 * 102, ProfileManager.Player.Currencies["gold"].Amount);
        Assert.DoesNotContain(ProfileManager.Player.RaidBosses, b => b.Id == boss.Id);
    }
}

// A change made on the screen a boss was handed to (details to rewards) reaches the screen that
// handed it on.
public class RaidBossObservableTests
{
    [Fact]
    public void ForwardedChangesReachTheSource()
    {
        var boss = new RaidBoss { Id = "rb-1", ConfigId = "rb_golem", Revision = 1, CurrentHealth = 10 };
        var source = new RaidBossObservable(boss, null);
        RaidBoss seen = null;
        source.observerCallbacks += (b, participants, id) => seen = b;
        var forward = RaidBossObservable.ForwardObservable(source);
        Assert.Null(forward.Participants);

        var changed = new RaidBoss { Id = "rb-1", ConfigId = "rb_golem", Revision = 2, CurrentHealth = 4 };
        forward.RaidBossDidChange(changed, new System.Collections.Generic.List<RBParticipant>(), null);
        Assert.Same(changed, seen);
        Assert.Same(changed, source.RaidBoss);
        Assert.NotNull(source.Participants);
    }
}
