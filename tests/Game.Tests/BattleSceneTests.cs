using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol;
using DORTATIA.Profile;
using DORTATIA.Protocol.Pvp;
using Xunit;
using static TestServer;

// The battle scene as SceneManager runs it, against the server stand-in.
[Collection("Engine")]
public class BattleSceneTests
{
    internal static Data StartUp()
    {
        BattleModelTests.StartUp();
        NewSession();
        // The new session's sign-in loads the config again: the battle reads the one loaded now.
        var data = ConfigManager.Data;
        EngineHost.Scenes[Scene.BattleTraversal.ToString()] = typeof(BattleController);
        // The battle's setup purges the chrome's card pools: an app started without the chrome scene gets it now.
        TestServer.LoadChrome();
        return data;
    }

    // A quest battle pushed as a scene asks the server for the mission (mission/start), builds
    // its waves from the answer and comes up: set up, running, WaveStart skills offered.
    [Fact]
    public void BattlePushedAsASceneStartsFromTheServersWaves()
    {
        var data = StartUp();
        var model = new BattleSceneModel { Mission = data.Missions["mission_1"], gameMode = MissionParentType.Quest };
        model.missionResponse = model.RequestStart<StartMissionResponse>(ProtocolConstants.StartMissionUrl, new StartMissionRequest("mission_1"));
        DORTATIA.SceneManager.instance.PushScene(model);

        Assert.True(Until(() => BattleController.instance != null && BattleController.instance.running));
        Battle battle = BattleController.instance.battle;
        Assert.Null(model.startResponse.error);
        Assert.StartsWith("mission-", model.missionProvider.missionInstanceId);
        Assert.Equal(2, battle.waves.Count);
        Assert.Equal(MissionWaveType.Boss, battle.waves[1].WaveType);
        Assert.Equal(new[] { "enemy_imp", "enemy_slime" }, battle.waves[0].enemies.ConvertAll(e => e.enemy.EnemyId).ToArray());
        Assert.Equal(data.Missions["mission_1"].Display, BattleController.instance.missionName.text);
        DORTATIA.SceneManager.instance.PopScene();
        Assert.True(Until(() => BattleController.instance == null));
    }

    // The enemy details screen's practice battle starts from practice/battle/start: one wave
    // of the target's defender team (data/guilds.json), no instance id, and comes up.
    [Fact]
    public void PracticeBattleStartsFromTheTargetsDefenders()
    {
        StartUp();
        var enemy = new DORTATIA.Protocol.GuildWar.GuildWarPlayerInfo { SocialBasicInfo = new DORTATIA.Profile.SocialBasicInfo { GamerId = "gamer-0201" } };
        var model = BattleSceneModel.CreatePracticeModel(enemy, "gamer-0201", 0, null);
        DORTATIA.SceneManager.instance.PushScene(model);

        Assert.True(Until(() => BattleController.instance != null && BattleController.instance.running));
        Assert.Equal("", BattleController.instance.battle.missionInstanceId);
        Assert.Equal(new[] { "hero_ember", "hero_moss" }, BattleController.instance.battle.waves[0].enemies.ConvertAll(e => e.enemy.HeroAssetId).ToArray());
        DORTATIA.SceneManager.instance.PopScene();
        Assert.True(Until(() => BattleController.instance == null));
    }

    // A quest battle of mission_2 (one wave of two imps) pushed as a scene, up and waiting for the
    // player's move.
    static BattleController QuestBattle(Data data)
    {
        var model = new BattleSceneModel { Mission = data.Missions["mission_2"], gameMode = MissionParentType.Quest };
        model.missionResponse = model.RequestStart<StartMissionResponse>(ProtocolConstants.StartMissionUrl, new StartMissionRequest("mission_2"));
        DORTATIA.SceneManager.instance.PushScene(model);
        Assert.True(Until(() => BattleController.instance != null && BattleController.instance.awaitingMove));
        return BattleController.instance;
    }

    // The board without a match, but for fire gems at (0,0), (1,0) and (3,0): a drag from (3,0)
    // to (2,0) makes a fire row of three.
    static void ReadyFireRow(Data data, BoardRenderController board)
    {
        var palette = new[] { data.Affinities[AffinityID.Earth], data.Affinities[AffinityID.Water], data.Affinities[AffinityID.Light] };
        for (int x = 0; x < board.columns; x++)
            for (int y = 0; y < board.rows; y++)
                board.PlaceGemAt(x, y, palette[(x + 2 * y) % 3]);
        foreach (var cell in new[] { (0, 0), (1, 0), (3, 0) })
            board.PlaceGemAt(cell.Item1, cell.Item2, data.Affinities[AffinityID.Fire]);
    }

    // The player's drag from one gem's cell onto another's, as the touch screen hands it on.
    static void Drag(BoardRenderController board, string from, string onto)
    {
        var drag = new PointerEventData(EventSystem.current) { pointerEnter = board.transform.Find(from).gameObject };
        ExecuteEvents.ExecuteHierarchy(drag.pointerEnter, drag, ExecuteEvents.pointerDownHandler);
        drag.pointerEnter = board.transform.Find(onto).gameObject;
        ExecuteEvents.ExecuteHierarchy(board.transform.Find(from).gameObject, drag, ExecuteEvents.dragHandler);
    }

    // The fire row made ready and dragged.
    internal static void DragFireRow(Data data, Battle battle)
    {
        ReadyFireRow(data, battle.matchBoard);
        Drag(battle.matchBoard, "gem3,0", "gem2,0");
    }

    const long OutOfReach = 100000;

    // The team at 1 HP and every enemy of the wave due to attack and out of the move's reach (a
    // cascade with the leader's buff can clear a wave), the fire row dragged.
    internal static void MoveIntoTheEnemiesAttack(Data data, Battle battle)
    {
        battle.currentTeamHealthPoints = 1;
        foreach (var enemy in battle.currentWave.enemies) { enemy.turnsUntilAttack = 1; enemy.currentHealthPoints = OutOfReach; }
        DragFireRow(data, battle);
    }

    static void EndBattle()
    {
        DORTATIA.SceneManager.instance.PopScene();
        Assert.True(Until(() => BattleController.instance == null));
    }

    // Fire rows dragged on the board charge Ember's Fireball, and Ember's hits bring down
    // the two imps (left at 1 HP), one a move; the last wave cleared wins the battle.
    [Fact]
    public void MovesOnTheBoardWinTheBattle()
    {
        var data = StartUp();
        var battleController = QuestBattle(data);
        Battle battle = battleController.battle;
        var ember = battle.teamHeroes.Find(hero => hero.profileHero.ConfigHeroId == "hero_ember");
        foreach (var imp in battle.currentWave.enemies) imp.currentHealthPoints = 1;

        while (battleController.gameInProgress && battle.moveCount < 2)
        {
            int moves = battle.moveCount;
            DragFireRow(data, battle);
            Assert.True(Until(() => battle.moveCount > moves && (battleController.awaitingMove || !battleController.gameInProgress)));
        }

        Assert.False(battleController.gameInProgress);
        Assert.True(ember.skills.Find(skill => skill.SkillId == "active_fireball").chargePercent > 0f);
        Assert.All(battle.currentWave.enemies, imp => Assert.Equal(0, imp.currentHealthPoints));
        Assert.Contains(data.Enemies["enemy_imp"], battle.enemiesDefeated);
        EndBattle();
    }

    // With the team at 1 HP and the imps due to attack, a move that kills no one lets them
    // attack, and the team at no health loses the quest battle.
    [Fact]
    public void EnemyAttacksOnTheirTurnLoseTheBattle()
    {
        var data = StartUp();
        var battleController = QuestBattle(data);
        Battle battle = battleController.battle;
        MoveIntoTheEnemiesAttack(data, battle);
        Assert.True(Until(() => !battleController.gameInProgress));

        Assert.Equal(0, battle.currentTeamHealthPoints);
        Assert.True(battle.currentWave.enemies[0].currentHealthPoints < OutOfReach);
        Assert.False(battleController.awaitingMove);
        EndBattle();
    }

    // A drag that makes no match is undone: the gems are back, no turn is used and the
    // battle still waits for a move.
    [Fact]
    public void MoveWithoutAMatchIsUndone()
    {
        var data = StartUp();
        var battleController = QuestBattle(data);
        BoardRenderController board = battleController.battle.matchBoard;
        ReadyFireRow(data, board);
        BoardGem left = board.gems[5, 5];

        Drag(board, "gem5,5", "gem6,5");
        Frames(5);

        Assert.Same(left, board.gems[5, 5]);
        Assert.False(board.moveMade);
        Assert.Equal(0, battleController.battle.moveCount);
        Assert.True(battleController.awaitingMove);
        EndBattle();
    }
    // A pvp tower battle against the arena's waiting opponent (pvp/nextopponent brings one when
    // none waits), pushed as battle prep pushes it, up and waiting for the player's move.
    static BattleController PvpBattle(Data data)
    {
        EngineHost.Scenes[Scene.PvpContinueModal.ToString()] = typeof(PvpContinueModalController);
        EngineHost.Scenes[Scene.PvpBattleVictory.ToString()] = typeof(PvpBattleVictoryController);
        if (ProfileManager.Player.PvpActivityInfos["pvp_arena"].Opponent == null)
            Assert.Null(Post<NextOpponentResponse>("pvp/nextopponent", new NextOpponentRequest("pvp_arena")).error);
        var info = ProfileManager.Player.PvpActivityInfos["pvp_arena"];
        DORTATIA.SceneManager.instance.PushScene(BattleSceneModel.CreatePvpModel(data.PvpActivities["pvp_arena"], info.Tower, info.Opponent, null,
            PvpOpponentType.Tower, false, 0, new List<Scroll>(), info));
        Assert.True(Until(() => BattleController.instance != null && BattleController.instance.awaitingMove));
        return BattleController.instance;
    }

    // A pvp team at no health gets the continue modal; continuing (pvp/battlecontinue) brings
    // it back to full health and the battle waits for the next move.
    [Fact]
    public void PvpContinueBringsTheFallenTeamBack()
    {
        var data = StartUp();
        var battleController = PvpBattle(data);
        Battle battle = battleController.battle;
        MoveIntoTheEnemiesAttack(data, battle);
        PvpContinueModalController modal = null;
        Assert.True(Until(() => (modal = Object.FindObjectOfType<PvpContinueModalController>()) != null && modal.attackButton.gameObject.activeInHierarchy));
        modal.attackButton.SimulateClick(false);

        Assert.True(Until(() => battleController.awaitingMove));
        Assert.Equal(battle.maxTeamHealthPoints, battle.currentTeamHealthPoints);
        EndBattle();
    }

    // The pvp battle at the wave before the overkill waves, its defender at 1 HP, the fire row
    // dragged: the mid-battle win modal is up.
    static PvpContinueModalController MidBattleWin(Data data, Battle battle)
    {
        battle.currentWaveIdx = 2;
        foreach (var enemy in battle.currentWave.enemies) enemy.currentHealthPoints = 1;
        DragFireRow(data, battle);
        PvpContinueModalController modal = null;
        Assert.True(Until(() => (modal = Object.FindObjectOfType<PvpContinueModalController>()) != null && modal.winClaimButton.gameObject.activeInHierarchy));
        Assert.True(modal.model.isMidBattleWinModal);
        return modal;
    }

    // Clearing the pvp wave before the overkill waves offers the mid-battle win; claiming
    // it wins: the cleared wave goes to the server (pvp/battlewaveclear) and the victory screen
    // takes the battle's place.
    [Fact]
    public void PvpWinClaimedBeforeOverkillShowsTheVictory()
    {
        var data = StartUp();
        var battleController = PvpBattle(data);
        Battle battle = battleController.battle;
        MidBattleWin(data, battle).winClaimButton.SimulateClick(false);

        Assert.True(Until(() => DORTATIA.SceneManager.instance.sceneController is PvpBattleVictoryController));
        Assert.True(battleController.model.missionProvider.IsPartialGamerWin);
        Assert.Equal(2, GameServer.PvpWorld.Of(TestServer.Shared).WavesCleared[battle.missionInstanceId]);
        DORTATIA.SceneManager.instance.PopScene();
        Assert.True(Until(() => !(DORTATIA.SceneManager.instance.sceneController is PvpBattleVictoryController)));
    }

    // Going on into overkill from the mid-battle win reports the cleared wave, so the
    // server has the win before the overkill waves, which may yet fell the team.
    [Fact]
    public void PvpGoingOnIntoOverkillReportsTheWin()
    {
        var data = StartUp();
        var battleController = PvpBattle(data);
        Battle battle = battleController.battle;
        MidBattleWin(data, battle).winContinueOverkillButton.SimulateClick(false);

        Assert.True(Until(() => battleController.awaitingMove));
        Assert.Equal(3, battle.currentWaveIdx);
        Assert.Contains(battle.missionInstanceId, GameServer.PvpWorld.Of(TestServer.Shared).Won);
        EndBattle();
    }
}
