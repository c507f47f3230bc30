using UnityEngine;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol;
using Xunit;
using static TestServer;

// The battle scene as SceneManager runs it, against the server stand-in.
[Collection("Engine")]
public class BattleSceneTests
{
    static Data StartUp()
    {
        var data = BattleModelTests.StartUp();
        NewSession();
        EngineHost.Scenes[Scene.BattleTraversal.ToString()] = typeof(BattleController);
        // The battle's setup purges the chrome's card pools: an app started without the chrome scene gets it now.
        TestServer.LoadChrome();
        return data;
    }

    // J18: a quest battle pushed as a scene asks the server for the mission (mission/start), builds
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

    // J48: the enemy details screen's practice battle starts from practice/battle/start: one wave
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
}
