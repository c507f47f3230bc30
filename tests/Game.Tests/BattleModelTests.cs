using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol;
using POW = DORTATIA.Protocol.POW;
using Xunit;
using static TestServer;

// The battle model on the config the app loads from the server stand-in (stubs/GameServer/data).
[Collection("Engine")]
public class BattleModelTests
{
    internal static Data StartUp()
    {
        TestServer.StartApp("battle-tests");
        return ConfigManager.Data;
    }

    static BattleTeamHero TeamHero(Data data, string configHeroId, int level)
    {
        var hero = new DORTATIA.Profile.Hero { HeroId = configHeroId + level, ConfigHeroId = configHeroId, Level = level };
        hero.Setup(data);
        return new BattleTeamHero(hero, false, false);
    }

    static BattleEnemy Enemy(Data data, string enemyId, int instanceId)
    {
        var waveEnemy = new MissionWaveEnemy(enemyId, 1, 2, new List<DORTATIA.Profile.Reward>());
        waveEnemy.EnemyInstanceId = instanceId;
        waveEnemy.LootRewards = new List<LootReward>();
        waveEnemy.Setup(data);
        return new BattleEnemy(waveEnemy.Enemy, waveEnemy);
    }

    static Battle NewBattle(Data data, List<BattleTeamHero> team, List<BattleEnemy> enemies, HashSet<POW.EventType> events)
    {
        var wave = new BattleWave(enemies, "form_line", MissionWaveType.Standard, 1);
        var battle = new Battle(data.Missions["mission_1"], new List<BattleWave> { wave }, team, null, 0, "battle-1", events);
        foreach (var hero in team) hero.SetBattle(battle);
        foreach (var enemy in enemies) enemy.SetBattle(battle);
        battle.currentWaveIdx = 0;
        return battle;
    }

    // A controller of the battle that the test drives (it does not update itself).
    static BattleController Controller(Battle battle)
    {
        var controller = new GameObject("battle").AddComponent<BattleController>();
        controller.enabled = false;
        controller.battle = battle;
        return controller;
    }

    // The same with the hero and enemy skill handlers on its board.
    static BattleController ControllerWithSkills(Battle battle)
    {
        var controller = Controller(battle);
        var board = controller.gameObject.AddComponent<BoardRenderController>();
        controller.heroSkills = SkillEffectHandler.CreateHeroSkillsHandler(battle, board);
        controller.enemySkills = SkillEffectHandler.CreateEnemySkillsHandler(battle, board);
        return controller;
    }

    // Moss's two health skills (x1.2, x1.1, Always, for earth and water heroes) multiply; each
    // hero's health is rounded before the sum (3 x round(601 x 1.32) = 2379, not 2380). Enemies
    // without an instance id get the same non-positive id from their config id.
    [Fact]
    public void TeamHealthMultipliesPercentSkillsAndRoundsPerHero()
    {
        var data = StartUp();
        var team = new List<BattleTeamHero> {
            TeamHero(data, "hero_moss", 0), TeamHero(data, "hero_tide", 1), TeamHero(data, "hero_tide", 1), TeamHero(data, "hero_tide", 1) };
        var enemies = new List<BattleEnemy> { Enemy(data, "enemy_imp", 0), Enemy(data, "enemy_imp", 0), Enemy(data, "enemy_slime", 7) };
        var battle = NewBattle(data, team, enemies, null);

        Assert.Equal(601, team[1].healthPoints);
        Assert.Equal(Mathf.RoundToInt(800 * 1.2f * 1.1f) + 3 * Mathf.RoundToInt(601 * 1.2f * 1.1f), battle.maxTeamHealthPoints);
        Assert.Equal(battle.maxTeamHealthPoints, battle.currentTeamHealthPoints);
        Assert.True(enemies[0].waveEnemy.EnemyInstanceId <= 0);
        Assert.Equal(enemies[0].waveEnemy.EnemyInstanceId, enemies[1].waveEnemy.EnemyInstanceId);
        Assert.Equal(7, enemies[2].waveEnemy.EnemyInstanceId);
    }

    // Events are timed from the ledger's reference and kept only when their type is in the
    // battle's set; a chop hands the ledger over and starts a new one.
    [Fact]
    public void ProofOfWorkKeepsEnabledEventsTimedFromTheReference()
    {
        var data = StartUp();
        var battle = NewBattle(data, new List<BattleTeamHero> { TeamHero(data, "hero_tide", 1) },
            new List<BattleEnemy> { Enemy(data, "enemy_imp", 0) }, new HashSet<POW.EventType> { POW.EventType.TurnBegin, POW.EventType.NewWave });
        battle.POWTurnBegin();
        battle.POWPlayerDeath(false);
        battle.POWNewWave();

        var ledger = battle.POWChop();
        Assert.Equal(2, ledger.Ledger.Count);
        Assert.Equal(POW.EventType.TurnBegin, ledger.Ledger[0].GetEventType());
        Assert.Equal(POW.EventType.NewWave, ledger.Ledger[1].GetEventType());
        Assert.InRange(ledger.Ledger[0].Time, 0, 10000);
        Assert.Empty(battle.pow.Ledger);
    }

    // Ember's Surge charges 2 per matched fire gem; full, it fires, buffs attack x1.5 while
    // active, and its two-turn window ends on the second TurnEnd. Fired again, the ended
    // activation's x1.5 is gone before the new one's applies: x1.5, not x2.25.
    [Fact]
    public void ChargedHeroSkillFiresEndsAfterItsTurnsAndFiresAgainOnce()
    {
        var data = StartUp();
        var ember = TeamHero(data, "hero_ember", 0);
        var battle = NewBattle(data, new List<BattleTeamHero> { ember }, new List<BattleEnemy> { Enemy(data, "enemy_imp", 0) }, null);
        var surge = ember.skills.Find(s => s.SkillId == "active_surge");
        double baseAttack = ember.attackPoints;

        Assert.False(surge.TryTrigger(SkillTriggerType.TurnBegin));
        Assert.True(surge.Charge(AffinityID.Fire, 1f));
        Assert.True(surge.TryTrigger(SkillTriggerType.TurnBegin));
        Assert.True(surge.activated);
        Assert.Equal(0f, surge.currentCharge);
        Assert.Equal(baseAttack * 1.5, ember.attackPoints, 3);

        Assert.False(surge.TurnEnd());
        Assert.True(surge.TurnEnd());
        Assert.False(surge.activated);
        Assert.True(surge.Charge(AffinityID.Fire, 1f));
        Assert.True(surge.TryTrigger(SkillTriggerType.TurnBegin));
        Assert.Equal(baseAttack * 1.5, ember.attackPoints, 3);
    }

    // The charged active skills act as the config describes them. Ember's
    // Fireball hits the first enemy for 3 x attack less its defence, Tide's wave heals a fifth of
    // the team's health, and Moss's Thorns puts up a shield of 100, which takes the imp's attack.
    [Fact]
    public void ActiveSkillsDamageHealAndShield()
    {
        var data = StartUp();
        var team = new List<BattleTeamHero> { TeamHero(data, "hero_ember", 0), TeamHero(data, "hero_tide", 1), TeamHero(data, "hero_moss", 0) };
        var slime = Enemy(data, "enemy_slime", 5);
        var imp = Enemy(data, "enemy_imp", 6);
        var battle = NewBattle(data, team, new List<BattleEnemy> { slime, imp }, null);
        battle.CreateMissionProxies(null, null);
        var controller = ControllerWithSkills(battle);
        battle.currentTeamHealthPoints = 1;
        var skills = new List<AbstractSkill>();
        foreach (var hero in team)
        {
            Assert.True(hero.skills[1].Charge(hero.AffinityId, 1f));
            Assert.True(hero.skills[1].TryTrigger(SkillTriggerType.Match));
            skills.Add(hero.skills[1]);
        }
        Assert.True(Run(controller.ResolveMixedSkills(skills, true)));

        Assert.Equal(slime.maxHealthPoints - (3 * team[0].baseAttackPoints - slime.defense), slime.currentHealthPoints);
        Assert.Equal(1 + battle.maxTeamHealthPoints / 5, battle.currentTeamHealthPoints);
        Assert.Equal(100, battle.currentTeamShieldPoints);
        int health = battle.currentTeamHealthPoints;
        Assert.True(Run(controller.DoEnemyAttack(imp.attackPoints, null, false, imp)));
        Assert.Equal(100 - imp.attackPoints, battle.currentTeamShieldPoints);
        Assert.Equal(health, battle.currentTeamHealthPoints);
        UnityEngine.Object.Destroy(controller.gameObject);
    }

    // The leader's Blazing Lead (a Leadership trigger) fires for the leader alone and,
    // for as long as the battle lasts, raises the fire heroes' attack x1.5, not the water heroes'.
    // The imp's Rage fires once it is below half health and raises its attack x1.5 for the rest
    // of the battle; its turn-end event resolves without an error. Dispelled and fired again, the
    // attack is x1.5, not x2.25.
    [Fact]
    public void LeaderAndRageSkillsRaiseAttack()
    {
        var data = StartUp();
        var ember = TeamHero(data, "hero_ember", 0);
        var tide = TeamHero(data, "hero_tide", 1);
        var imp = Enemy(data, "enemy_imp", 8);
        var battle = NewBattle(data, new List<BattleTeamHero> { ember, tide }, new List<BattleEnemy> { imp }, null);
        battle.CreateMissionProxies(null, null);
        var controller = ControllerWithSkills(battle);
        var lead = ember.skills[0];
        var rage = imp.skills[0];
        int attack = imp.attackPoints;

        Assert.False(tide.skills[0].TryTrigger(SkillTriggerType.WaveStart));
        Assert.True(lead.TryTrigger(SkillTriggerType.WaveStart));
        for (int turn = 0; turn < 5; turn++)
            Assert.False(lead.TurnEnd());
        Assert.Equal(1.5f, lead.GetAttackPercent(ember, imp), 3);
        Assert.Equal(1f, lead.GetAttackPercent(tide, imp), 3);

        Assert.False(rage.TryTrigger(Trigger.BATTLE_START));
        imp.currentHealthPoints = imp.maxHealthPoints / 2 - 1;
        Assert.True(rage.TryTrigger(Trigger.BATTLE_START));
        Assert.False(rage.TurnEnd());
        var log = new LogRecord();
        Assert.True(Run(controller.ResolveMixedSkills(new List<AbstractSkill> { rage }, true)));
        log.Dispose();
        Assert.Empty(log.FindAll(message => message.Contains("Exception")));
        Assert.Equal((int)(attack * 1.5), imp.attackPoints);
        rage.Dispel();
        Assert.True(rage.TryTrigger(Trigger.BATTLE_START));
        Assert.Equal((int)(attack * 1.5), imp.attackPoints);
        UnityEngine.Object.Destroy(controller.gameObject);
    }

    // A NewSkill copy is spawned onto the mission proxy hero; when it expires, its Reset takes
    // it off there, so it acts no more.
    [Fact]
    public void ExpiredSpawnedSkillLeavesTheMissionProxy()
    {
        var data = StartUp();
        var ember = TeamHero(data, "hero_ember", 0);
        var battle = NewBattle(data, new List<BattleTeamHero> { ember }, new List<BattleEnemy> { Enemy(data, "enemy_imp", 0) }, null);
        battle.CreateMissionProxies(null, null);
        var spawn = new SkillEffect(SkillEffectType.NewSkill) { Skillids = new List<string> { "active_surge" }, VsHeroes = new Expression(0), VsEnemies = new Expression(0), Count = new Expression(1) };
        var copy = (BattleHeroSkill)ember.skills[0].CreateSubSkills(spawn)[0];
        Assert.Contains(copy, battle.missionProxyHero.skills);
        copy.Reset();
        Assert.DoesNotContain(copy, battle.missionProxyHero.skills);
    }

    // A skill whose only effect is ModifyAffinityMultiplier (Lucky Strike, 0.25) scales a
    // fire hero's hits on an enemy of the affected affinity.
    [Fact]
    public void AffinityMultiplierSkillScalesMatchingHits()
    {
        var data = StartUp();
        var ember = TeamHero(data, "hero_ember", 0);
        var imp = Enemy(data, "enemy_imp", 0);
        NewBattle(data, new List<BattleTeamHero> { ember }, new List<BattleEnemy> { imp }, null);
        var effect = data.Skills["passive_lucky_strike"].SkillEffects[0];
        var (source, affected) = (effect.SourceAffinity, effect.AffectedAffinity);
        effect.SourceAffinity = AffinityID.Fire;
        effect.AffectedAffinity = imp.enemy.AffinityId;
        float multiplier = new BattleHeroSkill(data.Skills["passive_lucky_strike"], ember).GetAffinityMultiplier(ember, imp);
        (effect.SourceAffinity, effect.AffectedAffinity) = (source, affected);
        Assert.Equal(0.25f, multiplier, 3);
    }

    // The slime's Shell fires when it is hit and its two DefensePercent effects multiply
    // (0.8 x 0.5 = 0.4) for the one turn it is active.
    [Fact]
    public void EnemySkillTriggersAndItsDefenceApplies()
    {
        var data = StartUp();
        var tide = TeamHero(data, "hero_tide", 1);
        var slime = Enemy(data, "enemy_slime", 3);
        var battle = NewBattle(data, new List<BattleTeamHero> { tide }, new List<BattleEnemy> { slime }, null);
        var shell = slime.skills[0];

        Assert.False(shell.TryTrigger(SkillTriggerType.TurnBegin));
        Assert.True(shell.TryTrigger(Trigger.SELF_DAMAGED, 0, AffinityID.Any, "", slime));
        Assert.Equal(0.4f, shell.GetDefensePercent(tide, slime), 3);
        Assert.True(shell.TurnEnd());
        Assert.False(shell.activated);
    }

    // Swapping a fire gem into the corner of a fire row and a fire column makes one
    // group of 5 (the corner counts once); the gems go, the board falls and refills full, and
    // the group charges Ember's Surge by 2 per gem to full.
    [Fact]
    public void SwapIntoCrossingRunsMakesOneGroupOfFive()
    {
        var data = StartUp();
        var board = new GameObject("board").AddComponent<BoardRenderController>();
        board.Setup(BoardConfig.LoadForMission(data.Missions["mission_1"]), null);
        var palette = new[] { data.Affinities[AffinityID.Earth], data.Affinities[AffinityID.Fire], data.Affinities[AffinityID.Water] };
        for (int x = 0; x < board.columns; x++)
            for (int y = 0; y < board.rows; y++)
                board.PlaceGemAt(x, y, palette[(x + 2 * y) % 3]);
        foreach (var cell in new[] { (0, 0), (1, 0), (3, 0), (2, 2) })
            board.PlaceGemAt(cell.Item1, cell.Item2, palette[1]);
        Assert.Empty(board.FindMatches());

        var handed = new List<IMatchInfo>();
        board.matchHandler = match => { handed.Add(match); return null; };
        Assert.True(Run(board.Swap(new BoardCoord(3, 0), new BoardCoord(2, 0))));

        Assert.True(board.moveMade);
        MatchGroup group = handed[0].matchGroup;
        Assert.Equal(5, group.matchLength);
        Assert.All(group.gems, gem => Assert.Equal(AffinityID.Fire, gem.affinity.AffinityId));
        Assert.All(group.gems, gem => Assert.True(gem.destroyed));
        for (int x = 0; x < board.columns; x++)
            for (int y = 0; y < board.rows; y++)
                Assert.False(board.gems[x, y] == null || board.gems[x, y].destroyed);

        var ember = TeamHero(data, "hero_ember", 0);
        var surge = ember.skills.Find(s => s.SkillId == "active_surge");
        Assert.True(surge.Charge(group));
        Assert.Equal(1f, surge.chargePercent);
    }

    // An enemy attack goes to the shield first (shield 30 stops 30 of 50), and the rest is
    // scaled by the team's resistance averaged by health (0.5 and 1.0 on equal health: 0.75).
    [Fact]
    public void EnemyAttackHitsShieldThenTeamByAveragedResistance()
    {
        var data = StartUp();
        var team = new List<BattleTeamHero> { TeamHero(data, "hero_tide", 1), TeamHero(data, "hero_tide", 1) };
        var imp = Enemy(data, "enemy_imp", 0);
        var battle = NewBattle(data, team, new List<BattleEnemy> { imp }, null);
        battle.CreateMissionProxies(null, null);
        team[0].AddModifier(null, HeroStat.RES, 1f, 0.5f);
        team[1].AddModifier(null, HeroStat.RES, 1f, 1.0f);
        battle.currentTeamShieldPoints = 30;
        int health = battle.currentTeamHealthPoints;

        var controller = Controller(battle);
        Assert.True(Run(controller.DoEnemyAttack(50, imp.skills[0], false)));

        Assert.Equal(0, battle.currentTeamShieldPoints);
        Assert.Equal(health - 15, battle.currentTeamHealthPoints);
        UnityEngine.Object.Destroy(controller.gameObject);
    }

    // With the dolly's 2 s walk segments, progress 3.25 evaluates the walk curve at 0.5 s
    // and stands the camera that far between path points 3 and 4.
    [Fact]
    public void DollyWalksAlongTheEnvironmentPath()
    {
        StartUp();
        var environment = new GameObject("env").AddComponent<BattleEnvironment>();
        environment.cameraPath = new Transform[5];
        for (int i = 0; i < 5; i++)
        {
            environment.cameraPath[i] = new GameObject("p" + i).transform;
            environment.cameraPath[i].position = new Vector3(10f * i, 0f, 0f);
        }
        new GameObject("manager").AddComponent<BattleEnvironmentManager>().environment = environment;
        var dolly = new GameObject("dolly").AddComponent<Dolly>();
        dolly.walkAnimation.clip = new AnimationClip { name = "walk" };

        EngineHost.RunFrame();
        dolly.SetWalkProgress(3.25f);
        EngineHost.RunFrame();
        Assert.Equal(30f + 10f * dolly.walkAcceleration.Evaluate(0.5f), dolly.transform.position.x, 3);
    }

    // A hero skill's HealPlayerPercent goes through the hero effect handler: 0.25 of the
    // team's max health (601) heals floor(150.25) = 150.
    [Fact]
    public void HealEffectRunsThroughTheHeroEffectHandler()
    {
        var data = StartUp();
        var tide = TeamHero(data, "hero_tide", 1);
        var battle = NewBattle(data, new List<BattleTeamHero> { tide }, new List<BattleEnemy> { Enemy(data, "enemy_imp", 0) }, null);
        battle.CreateMissionProxies(null, null);
        battle.currentTeamHealthPoints = 1;
        var controller = Controller(battle);
        var handler = SkillEffectHandler.CreateHeroSkillsHandler(battle, controller.gameObject.AddComponent<BoardRenderController>());

        var heal = new SkillEffect(SkillEffectType.HealPlayerPercent) { Value = new Expression(0.25) };
        var runner = new GameObject("runner").AddComponent<Runner>();
        Assert.True(Run(handler.ResolveEffect(runner, tide.skills[0], heal, new List<AbstractSkill>())));

        Assert.Equal(151, battle.currentTeamHealthPoints);
        Assert.Equal(0, battle.skillTeamHealthPointsIncrease);
        UnityEngine.Object.Destroy(controller.gameObject);
    }

    // An enemy's KnockoutHero with a count of one knocks out one of three conscious heroes; a
    // count that covers them all knocks out every one.
    [Fact]
    public void KnockoutCountDecidesOneHeroOrAll()
    {
        var data = StartUp();
        var team = new List<BattleTeamHero> { TeamHero(data, "hero_ember", 0), TeamHero(data, "hero_tide", 1), TeamHero(data, "hero_moss", 0) };
        var imp = Enemy(data, "enemy_imp", 0);
        var battle = NewBattle(data, team, new List<BattleEnemy> { imp }, null);
        battle.CreateMissionProxies(null, null);
        var controller = ControllerWithSkills(battle);
        var runner = new GameObject("runner").AddComponent<Runner>();
        var knockout = new SkillEffect(SkillEffectType.KnockoutHero) { Count = new Expression(1) };
        Assert.True(Run(controller.enemySkills.ResolveEffect(runner, imp.skills[0], knockout, new List<AbstractSkill>())));
        Assert.Single(team.FindAll(hero => hero.isKOd));
        knockout.Count = new Expression(2);
        Assert.True(Run(controller.enemySkills.ResolveEffect(runner, imp.skills[0], knockout, new List<AbstractSkill>())));
        Assert.True(team.TrueForAll(hero => hero.isKOd));
        UnityEngine.Object.Destroy(controller.gameObject);
    }

    // A hero's hit on the slime sets off its Shell (the enemy's own damage reaction), which
    // resolves through the enemy effect handler.
    [Fact]
    public void HeroHitSetsOffTheEnemyDamageReaction()
    {
        var data = StartUp();
        var tide = TeamHero(data, "hero_tide", 1);
        var slime = Enemy(data, "enemy_slime", 4);
        var battle = NewBattle(data, new List<BattleTeamHero> { tide }, new List<BattleEnemy> { slime }, null);
        battle.CreateMissionProxies(null, null);
        var controller = ControllerWithSkills(battle);

        var hit = new GamerAttackData { hero = tide, enemy = slime, attackPoints = 10 };
        var mechanics = typeof(BattleController).GetMethod("DefenceSkillsMechanics", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        Assert.True(Run((IEnumerator)mechanics.Invoke(controller, new object[] { new List<GamerAttackData> { hit }, null })));

        Assert.True(slime.skills[0].activated);
        Assert.Equal(10f, slime.skills[0].lastDamage);
        UnityEngine.Object.Destroy(controller.gameObject);
    }

    // The end of a pvp battle's wave reports the wave number and the proof of work to the
    // server (pvp/battlewaveclear), which records the clear on the battle it started.
    [Fact]
    public void GameEndReportsTheClearedWaveToTheServer()
    {
        var data = StartUp();
        NewSession();
        var tide = TeamHero(data, "hero_tide", 1);
        var battle = NewBattle(data, new List<BattleTeamHero> { tide }, new List<BattleEnemy> { Enemy(data, "enemy_imp", 1) }, null);
        battle.CreateMissionProxies(null, null);
        var controller = ControllerWithSkills(battle);
        controller.model = new BattleSceneModel { Mission = data.Missions["mission_1"], gameMode = MissionParentType.PvP };
        controller.model.SetStartResponse(new DORTATIA.Protocol.Pvp.BattleStartResponse { BattleInstanceId = "pvp-battle-27" }, null);
        // The battle as the server's pvp start leaves it.
        GameServer.PvpWorld.Of(TestServer.Shared).Battles["pvp-battle-27"] = "pvp_arena";

        Assert.True(Run(controller.GameEnded()));

        Assert.Equal(1, GameServer.PvpWorld.Of(TestServer.Shared).WavesCleared["pvp-battle-27"]);
        UnityEngine.Object.Destroy(controller.gameObject);
    }
}
