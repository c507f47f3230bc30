/*
 * Holds the live state of one match-board battle: the team with its pooled health, the enemy
 * waves, per-turn counters, and a proof-of-work ledger of battle events. CreateBattle is the entry
 * point. It builds the waves and team from the scene model and picks the instance id and the
 * recordable event types by game mode. It then constructs the Battle, which totals team health
 * from always-on skills, links every hero and enemy back to it, and builds the mission proxies.
 * During play, ResetTurnStats, currentWaveIdx and ApplyTeamHealthChange move the state on, while
 * the target, existence and active-skill helpers answer skill queries. Each POW event method
 * builds a timestamped event and appends it only if its type is in the events set, and POWChop
 * hands the finished ledger off and starts a new one.
 */
using PELDENOR;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using DORTATIA.Config;
using DORTATIA.Protocol;
using DORTATIA.Protocol.POW;
using DORTATIA.Profile;

namespace DORTATIA
{
    public class Battle : IExpressionContextProvider
    {
        [PlayerPref]
        public const int debugBonusHp = 0;

        #region Class members

        /// <summary>
        /// Team heroes in slot order, with the helper, if any, appended last; IsLeader treats
        /// whichever hero sits first in this list as the leader.
        /// </summary>
        public List<BattleTeamHero> teamHeroes;
        /// <summary>
        /// Pooled health of the whole team, kept between 0 and maxTeamHealthPoints by
        /// ApplyTeamHealthChange.
        /// </summary>
        public int currentTeamHealthPoints;
        public long currentTeamShieldPoints;
        /// <summary>
        /// Seconds left on the move clock; CreateBattle sets it from the raid boss battle timer,
        /// and DecrementMoveClock never takes it below zero.
        /// </summary>
        public float moveClock;
        public BattleWave currentWave;
        /// <summary>
        /// Created on the first ResetTurnStats call and cleared on later ones.
        /// </summary>
        public List<BattleTeamHero> turnAttackOrder;
        /// <summary>
        /// Per-turn counter; ResetTurnStats zeroes it along with turnMatchComboCount,
        /// turnTeamHealthPointsIncrease and turnArgmageddon.
        /// </summary>
        public int turnMatchMoveCount;
        public int turnMatchComboCount;
        public int turnTeamHealthPointsIncrease;
        public bool turnArgmageddon;
        /// <summary>
        /// ResetTurnStats resets this to 0, not 1, at each turn start.
        /// </summary>
        public float turnTeamHealthMultiplier;
        public int turnsWithMultiMatchCount;
        public int manualTargetCount;
        public int skillUsedCount;
        public int teamAttackCount;
        /// <summary>
        /// UTC time at which the Battle was constructed.
        /// </summary>
        public DateTime startTime;
        public int attemptedContinues;

        #endregion Class members

        /// <summary>
        /// Stores the inputs, totals maximum team health from the heroes' always-on skills and
        /// their own health, fills in missing enemy instance ids, and starts a fresh ledger.
        /// CreateBattle calls this before any hero or enemy is linked to the battle, so the Always
        /// evaluation gets the battle passed in directly.
        /// </summary>
        public Battle(
            Mission newMission,
            List<BattleWave> newWaves,
            List<BattleTeamHero> newTeamHeroes,
            BattleTeamHero newHelperHero,
            int newTotalGoldToDrop,
            string missionInstanceId,
            HashSet<Protocol.POW.EventType> powEvents)
        {
            this.mission = newMission;
            this.waves = newWaves;
            this.teamHeroes = newTeamHeroes;
            this.helper = newHelperHero;
            this.attemptedContinues = 0;
            this.moveCount = 0;
            this.turnsWithMultiMatchCount = 0;
            this.startTime = DateTime.UtcNow;
            this.missionInstanceId = missionInstanceId;
            // Enemies counted as defeated in this battle; being a HashSet, repeat defeats of the
            // same config enemy add nothing.
            this.enemiesDefeated = new HashSet<Enemy>();
            this.totalGoldToDrop = newTotalGoldToDrop;

            // Flat health bonuses from always-on skills are added directly; percentage ones are applied per hero.
            this.maxTeamHealthPoints = 0;
            float teamHealthMultiplier = 1.0f;
            // Skills with a percent health effect are collected here and applied in the second
            // pass, after every flat bonus has been summed.
            List<BattleHeroSkill> healthPercentSkills = new List<BattleHeroSkill>();
            foreach (BattleTeamHero battleTeamHero in this.teamHeroes)
            {
                foreach (BattleHeroSkill battleSkill in battleTeamHero.skills)
                {
                    // Only skills whose trigger evaluates true for SkillTriggerType.Always
                    // contribute health.
                    if (battleSkill.skill.Evaluate(null, this, battleSkill, SkillTriggerType.Always, 0d, AffinityID.Any, string.Empty))
                    {
                        foreach (SkillEffect skillEffect in battleSkill.skill.SkillEffects)
                        {
                            if (skillEffect.Type == SkillEffectType.ModifyHealthFlat)
                            {
                                // Flat bonuses are truncated to int, so a value of 150.7 adds 150.
                                this.maxTeamHealthPoints += (int)skillEffect.Value;
                            }
                            else if (skillEffect.Type == SkillEffectType.ModifyHealthTotalPercent)
                            {
                                healthPercentSkills.Add(battleSkill);
                            }
                        }
                    }
                }
            }

            // Second pass: each hero's own health is multiplied by every percent effect whose
            // skill can apply to that hero, then rounded and added. Example: a flat +200, heroes
            // of 1000 and 800, and one 1.1 effect that applies only to the first give 200 + 1100 +
            // 800 = 2100.
            foreach (BattleTeamHero battleTeamHero in this.teamHeroes)
            {
                float heroHealthPoints = battleTeamHero.healthPoints;
                foreach (BattleHeroSkill battleSkill in healthPercentSkills)
                {
                    if (battleSkill.CanApplyToHero(battleTeamHero))
                    {
                        foreach (SkillEffect skillEffect in battleSkill.skill.SkillEffects)
                        {
                            if (skillEffect.Type == SkillEffectType.ModifyHealthTotalPercent)
                            {
                                // Effects multiply rather than add, so two 1.1 effects on one hero
                                // give 1.21 times its health.
                                heroHealthPoints *= (float)skillEffect.Value;
                            }
                        }
                    }
                }
                // Mathf.RoundToInt returns the even integer on a .5, so 1000.5 becomes 1000 and
                // 1001.5 becomes 1002.
                this.maxTeamHealthPoints += Mathf.RoundToInt(heroHealthPoints);
            }

            // Enemies without an instance id get a non-positive one derived from their config id.
            foreach (BattleWave battleWave in newWaves)
            {
                foreach (BattleEnemy battleEnemy in battleWave.enemies)
                {
                    if (battleEnemy.waveEnemy.EnemyInstanceId <= 0)
                    {
                        // Example: a hash of 12345 becomes -12345, a hash of -42 stays -42, and a
                        // hash of 0 leaves the id at 0. Instance ids above 0 from the wave data
                        // are left untouched.
                        int enemyIdHash = battleEnemy.enemy.EnemyId.GetHashCode();
                        battleEnemy.waveEnemy.EnemyInstanceId = enemyIdHash > 0 ? -enemyIdHash : enemyIdHash;
                    }
                }
            }

            this.maxTeamHealthPoints = Mathf.FloorToInt(teamHealthMultiplier * this.maxTeamHealthPoints);
            this.currentTeamHealthPoints = this.maxTeamHealthPoints;
            // Debug switch that starts the team on 1 health while keeping the full maximum.
            if (PELDENOR.Constants.startBattleWithOnlyOneHealth)
            {
                this.currentTeamHealthPoints = 1;
            }

            // Board config from the loaded data; SetBoard can replace it later.
            this.board = ConfigManager.Data.Board;
            // Fresh ledger; POWNewGame and POWChop replace it the same way.
            this.pow = new ProofOfWork(2);
            // With null, the events field keeps its empty initial set, so POWAppendEvent drops
            // every event.
            if (powEvents != null)
            {
                this.events = powEvents;
            }
        }

        /// <summary>
        /// Empty for practice battles; otherwise the id comes from the start response for the game
        /// mode.
        /// </summary>
        public string missionInstanceId { get; private set; }

        public Board board { get; private set; }

        // Properties from battle model.
        public List<BattleWave> waves { get; private set; }
        public BattleTeamHero helper { get; private set; }
        public Mission mission { get; private set; }

        // Properties computed from parameters.
        public int maxTeamHealthPoints { get; private set; }
        public HashSet<Enemy> enemiesDefeated { get; private set; }
        /// <summary>
        /// Fraction of maximum team health left; for example, 525 of 2100 is 0.25.
        /// </summary>
        public float currentTeamHealthPercent
        {
            get
            {
                return (float)(currentTeamHealthPoints) / (float)(maxTeamHealthPoints);
            }
        }
        /// <summary>
        /// CreateBattle passes 0 here.
        /// </summary>
        public int totalGoldToDrop { get; private set; }

        /// <summary>
        /// Event types the ledger records; the constructor replaces this set with powEvents when
        /// that is not null.
        /// </summary>
        public HashSet<Protocol.POW.EventType> events = new HashSet<Protocol.POW.EventType>();

        /// <summary>
        /// Setting a new index also moves currentWave to that wave. An index past the last wave is
        /// still stored, but currentWave keeps the previous wave and a warning is logged. Setting
        /// the same index again does nothing.
        /// </summary>
        public int currentWaveIdx
        {
            get { return _currentWaveIdx; }
            set
            {
                if (value != _currentWaveIdx)
                {
                    _currentWaveIdx = value;
                    if (this.waves.Count > value)
                    {
                        this.currentWave = this.waves[_currentWaveIdx];
                    }
                    else
                    {
                        Debug.LogWarning("Cannot set wave index:" + value);
                    }
                }
            }
        }

        /// <summary>
        /// Read as the turn number for TurnBegin and GameOver events.
        /// </summary>
        public int moveCount { get; set; }
        public BattleEnemy selectedEnemy { get; set; }

        public ProofOfWork pow { get; private set; }

        /// <summary>
        /// Builds a battle from the scene model in a set order. The Battle is constructed first,
        /// then every hero and enemy is given it through SetBattle, then CreateMissionProxies runs.
        /// Raid boss timer and health are applied last, replacing the values the constructor set.
        /// </summary>
        static public Battle CreateBattle(
            Mission newMission,
            BattleSceneModel model)
        {
            // Create waves.
            List<BattleWave> newWaves = new List<BattleWave>();
            List<MissionWave> missionWaves = model.MissionWaves;
            // Only logs loot totals; it changes nothing.
            TestDebugHasLoots(missionWaves);
            foreach (MissionWave missionWave in missionWaves)
            {
                List<BattleEnemy> battleEnemies = new List<BattleEnemy>();
                for (int idx = 0; idx < missionWave.Enemies.Count; idx++)
                {
                    var missionWaveEnemy = missionWave.Enemies[idx];
                    // Setup runs with the config data before the entry's Enemy is read for the
                    // BattleEnemy.
                    missionWaveEnemy.Setup(ConfigManager.Data);

                    battleEnemies.Add(new BattleEnemy(missionWaveEnemy.Enemy, missionWaveEnemy));
                }
                newWaves.Add(new BattleWave(battleEnemies, missionWave.EnemyFormationId, missionWave.WaveType, missionWave.WaveNumber));
            }

            SocialBasicInfo helper = model.helper;
            Player player = ProfileManager.Player;

            // Get helper hero.  And create the team.
            List<BattleTeamHero> newTeamHeroes = new List<BattleTeamHero>();

            // Reads team slots 0 to 4 of the chosen team and skips empty slots, so list positions
            // close up. Slot 0 is built with the first flag set, and the rest with both flags
            // clear. If slot 0 is empty, the first filled slot lands at list index 0, which
            // IsLeader then treats as leader.
            var leaderProfileHero = player.GetHeroAt(model.teamIndex, 0);
            if (leaderProfileHero != null)
            {
                newTeamHeroes.Add(new BattleTeamHero(leaderProfileHero, true, false));
            }

            var benchProfileHero1 = player.GetHeroAt(model.teamIndex, 1);
            if (benchProfileHero1 != null)
            {
                newTeamHeroes.Add(new BattleTeamHero(benchProfileHero1, false, false));
            }

            var benchProfileHero2 = player.GetHeroAt(model.teamIndex, 2);
            if (benchProfileHero2 != null)
            {
                newTeamHeroes.Add(new BattleTeamHero(benchProfileHero2, false, false));
            }

            var benchProfileHero3 = player.GetHeroAt(model.teamIndex, 3);
            if (benchProfileHero3 != null)
            {
                newTeamHeroes.Add(new BattleTeamHero(benchProfileHero3, false, false));
            }

            var benchProfileHero4 = player.GetHeroAt(model.teamIndex, 4);
            if (benchProfileHero4 != null)
            {
                newTeamHeroes.Add(new BattleTeamHero(benchProfileHero4, false, false));
            }

            BattleTeamHero newHelperHero = null;
            if (helper != null)
            {
                // The helper is built with the second flag set and stored in the helper property.
                // It is also appended to the team list, so loops over teamHeroes include it.
                newHelperHero = new BattleTeamHero(helper.ProfileHero, false, true);
                newTeamHeroes.Add(newHelperHero);
                Debug.Log("helperHero: " + helper.LeaderConfigHeroId);
            }


            // Stays empty for practice battles.
            string newMissionInstanceId = string.Empty;
            HashSet<Protocol.POW.EventType> powEvents = null;
            // Raid boss battles record a fixed set of event types. Other modes use the set from
            // the mission (or pvp or guild war start) response, or none when powEvents is not set
            // there, which leaves the ledger empty. A practice battle has no instance id and none.
            switch (model.gameMode)
            {
                case MissionParentType.RaidBoss:
                    newMissionInstanceId = model.raidBossResponse.payload.BattleInstanceId;
                    powEvents = new HashSet<Protocol.POW.EventType>();
                    powEvents.Add(Protocol.POW.EventType.TurnBegin);
                    powEvents.Add(Protocol.POW.EventType.NewWave);
                    powEvents.Add(Protocol.POW.EventType.PlayerSkillActivation);
                    powEvents.Add(Protocol.POW.EventType.EnemySkillActivation);
                    powEvents.Add(Protocol.POW.EventType.MatchList);
                    powEvents.Add(Protocol.POW.EventType.GemStatusEffect);
                    powEvents.Add(Protocol.POW.EventType.TileStatusEffect);
                    powEvents.Add(Protocol.POW.EventType.HeroAttack);
                    powEvents.Add(Protocol.POW.EventType.EnemyAttack);
                    powEvents.Add(Protocol.POW.EventType.TeamHealthChange);
                    powEvents.Add(Protocol.POW.EventType.EnemyHealthChange);
                    powEvents.Add(Protocol.POW.EventType.PlayerDeath);
                    powEvents.Add(Protocol.POW.EventType.PlayerInvestedContinue);
                    powEvents.Add(Protocol.POW.EventType.TurnEnd);
                    powEvents.Add(Protocol.POW.EventType.GameOver);
                    powEvents.Add(Protocol.POW.EventType.AppEvent);
                    break;
                case MissionParentType.PvP:
                    // Casts the mission provider to the PvP start response; any other provider
                    // type throws InvalidCastException here.
                    var pvpResponse = (Protocol.Pvp.BattleStartResponse)model.missionProvider;
                    newMissionInstanceId = pvpResponse.BattleInstanceId;
                    if (pvpResponse.__isset.powEvents)
                    {
                        powEvents = new HashSet<Protocol.POW.EventType>(pvpResponse.PowEvents);
                    }
                    break;
                case MissionParentType.GuildWar:
                    var guildWarResponse = (Protocol.GuildWar.GuildWarBattleStartResponse)model.missionProvider;
                    newMissionInstanceId = guildWarResponse.BattleInstanceId;
                    if (guildWarResponse.__isset.powEvents)
                    {
                        powEvents = new HashSet<Protocol.POW.EventType>(guildWarResponse.PowEvents);
                    }
                    break;
                case MissionParentType.Practice:
                    break;
                default:
                    var missionResponse = model.missionResponse;
                    newMissionInstanceId = missionResponse.payload.MissionInstanceId;
                    if (missionResponse.payload.__isset.powEvents)
                    {
                        powEvents = new HashSet<Protocol.POW.EventType>(missionResponse.payload.PowEvents);
                    }
                    break;
            }
            // Create the battle model.
            Battle newBattle = new Battle(
                newMission,
                newWaves,
                newTeamHeroes,
                newHelperHero,
                0,
                newMissionInstanceId,
                powEvents);

            // Assign parent battle on children.
            foreach (BattleTeamHero battleTeamHero in newTeamHeroes)
            {
                battleTeamHero.SetBattle(newBattle);
            }

            foreach (BattleWave battleWave in newWaves)
            {
                foreach (BattleEnemy battleEnemy in battleWave.enemies)
                {
                    battleEnemy.SetBattle(newBattle);
                }
            }

            // Builds the proxy hero and enemy and gathers skill-spawned assets;
            // model.missionProvider also supplies the defender relics.
            newBattle.CreateMissionProxies(model.scrolls, model.missionProvider);

            if (model.gameMode == MissionParentType.RaidBoss)
            {
                var raidBossPayload = model.raidBossResponse.payload;
                // Raid boss: the move clock starts at the boss's battle timer. Maximum health is
                // scaled by the power attack multiplier, and the int cast truncates, e.g. 2100 ×
                // 1.5 = 3150 and 2101 × 1.5 = 3151.5 → 3151. Current health is then set to the new
                // maximum.
                newBattle.moveClock = (float)raidBossPayload.RaidBoss.ConfigRaidBoss.BattleTimerSeconds;
                newBattle.maxTeamHealthPoints = (int)(model.powerAttackDamageMultiplier * newBattle.maxTeamHealthPoints);
                newBattle.currentTeamHealthPoints = newBattle.maxTeamHealthPoints;
            }

            return newBattle;
        }

        public void SetBoard(Board newboard)
        {
            this.board = newboard;
        }

        //track the move clock down to zero, not negative
        public void DecrementMoveClock(float deltaTime)
        {
            // Example: 0.3 seconds left and a 0.5 second step give 0, not -0.2.
            moveClock = Mathf.Max(0, moveClock - deltaTime);
        }

        /// <summary>
        /// Starts a new turn's counters. The very first call only creates the attack-order list.
        /// Later calls reset each hero's own turn stats and clear the list.
        /// </summary>
        public void ResetTurnStats()
        {
            this.turnMatchComboCount = 0;
            this.turnMatchMoveCount = 0;
            this.turnTeamHealthPointsIncrease = 0;
            if (this.turnAttackOrder == null)
            {
                this.turnAttackOrder = new List<BattleTeamHero>();
            }
            else
            {
                foreach (BattleTeamHero battleTeamHero in this.teamHeroes)
                {
                    battleTeamHero.ResetTurnStats();
                }
                this.turnAttackOrder.Clear();
            }
            this.turnArgmageddon = false;
            this.turnTeamHealthMultiplier = 0.0f;
        }

        /// <summary>
        /// Forwards to every team hero, the helper included.
        /// </summary>
        public void DecrementKO()
        {
            foreach (BattleTeamHero battleTeamHero in this.teamHeroes)
            {
                battleTeamHero.DecrementKO();
            }
        }

        public void AddDefeatEnemy(Enemy enemy)
        {
            this.enemiesDefeated.Add(enemy);
        }

        /// <summary>
        /// True when the enemy was defeated earlier in this battle, or when TryGetValue on the
        /// profile's hero histories yields anything but Unencountered for the enemy's hero asset.
        /// </summary>
        public bool EnemyHasBeenDefeated(Enemy enemy)
        {
            if (this.enemiesDefeated.Contains(enemy))
            {
                return true;
            }

            HeroHistory compendiumStatusForHero = HeroHistory.Unencountered;
            Player player = ProfileManager.Player;
            player.HeroHistories.TryGetValue(enemy.HeroAssetId, out compendiumStatusForHero);
            return compendiumStatusForHero != HeroHistory.Unencountered;
        }

        public bool IsLeader(BattleTeamHero hero)
        {
            // Leader means position 0 in teamHeroes, found by reference; a hero not in the list
            // gives -1 and so false.
            if (this.teamHeroes.FindIndex(obj => obj == hero) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool IsHelper(BattleTeamHero hero)
        {
            // Reference comparison with the helper; with no helper, a null argument also returns
            // true.
            return (this.helper == hero);
        }

        public static bool AffinityIsHealth(Affinity affinity)
        {
            return affinity.AffinityId == AffinityID.Health;
        }

        /// <summary>
        /// Scans the waves for any loot, then logs the totals of drop heroes, gold and catalyst
        /// amounts. The break leaves only the inner loop, so the scan still visits every wave.
        /// </summary>
        static void TestDebugHasLoots(List<MissionWave> missionWaves) {
            bool hasLoot = false;
            foreach (MissionWave missionWave in missionWaves) 
            {
                foreach (MissionWaveEnemy missionWaveEnemy in missionWave.Enemies)
                {
                    if (missionWaveEnemy.LootRewards.Count > 0)
                        {
                        hasLoot = true;
                        break;
                    }
                }
            }

            if (hasLoot)
            {
                Debug.Log("CreateBattle has LOOT!");
                int catalystCounter = 0;
                int goldCounter = 0;
                int cardCounter = 0;
                foreach (MissionWave missionWave in missionWaves)
                {
                    foreach (MissionWaveEnemy missionWaveEnemy in missionWave.Enemies)
                    {
                        catalystCounter += missionWaveEnemy.GetTotalDropCatalystAmount();
                        goldCounter += missionWaveEnemy.GetDropCurrencyAmount(ConfigManager.Data.Settings.GoldCurrencyId);
                        cardCounter += missionWaveEnemy.GetDropHero() != null ? 1 : 0;
                    }
                }
                StringBuilder builder = new StringBuilder();
                builder.AppendFormat("\tHero count: {0}", cardCounter).AppendLine();
                builder.AppendFormat("\tGold count: {0}", goldCounter).AppendLine();
                builder.AppendFormat("\tCatalysts count: {0}", catalystCounter).AppendLine();
                Debug.Log(builder.ToString());
            }
            else
            {
                Debug.Log("CreateBattle NO LOOT!");
            }
        }

        /// <summary>
        /// Test helper that adds a random catalyst loot to fixed enemy slots. The map keys are wave
        /// indexes and the values are the enemy indexes that get loot, e.g. wave 0 enemies 0 and 2,
        /// and wave 2 enemy 0. Waves or enemy indexes beyond the lists are skipped.
        /// </summary>
        static void TestCreateCatalystLoots(List<MissionWave> missionWaves)
        {
            // Test catalyst.
            Dictionary<int, List<int>> testLootLocations = new Dictionary<int, List<int>>()
            {
                { 0, new List<int>() { 0, 2 }},
                { 1, new List<int>() { 0, 1 }},
                { 2, new List<int>() { 0 }}
            }; // waveIdx -> enemyIdx
            for (int waveIdx = 0; waveIdx < missionWaves.Count; waveIdx++)
            {
                var missionWave = missionWaves[waveIdx];
                if (testLootLocations.ContainsKey(waveIdx))
                {
                    var enemyIdxs = testLootLocations[waveIdx];
                    for (int enemyIdx = 0; enemyIdx < missionWave.Enemies.Count; enemyIdx++)
                    {
                        if (enemyIdxs.Contains(enemyIdx))
                        {
                            var missionWaveEnemy = missionWave.Enemies[enemyIdx];
                            var testLootReward = new LootReward();
                            var catalystCount = ConfigManager.Data.Catalysts.Count;
                            int randIdx = UnityEngine.Random.Range(0, catalystCount - 1);
                            List<string> catalystKeys = new List<string>(ConfigManager.Data.Catalysts.Keys);
                            testLootReward.CatalystId = catalystKeys[randIdx];
                            // The int overload of Random.Range excludes its maximum, so the amount
                            // is 1 to 9.
                            testLootReward.CatalystAmount = UnityEngine.Random.Range(1, 10);
                            missionWaveEnemy.LootRewards.Add(testLootReward);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gold counterpart of the catalyst helper: wave 0 enemies 1 and 2 and wave 1 enemy 1 each
        /// get 1 to 999 gold.
        /// </summary>
        static void TestCreateGoldCurrencyLoots(List<MissionWave> missionWaves)
        {
            // Test gold.
            Dictionary<int, List<int>> testLootLocations = new Dictionary<int, List<int>>()
            {
                { 0, new List<int>() { 1, 2 }},
                { 1, new List<int>() { 1 }}
            }; // waveIdx -> enemyIdx
            for (int waveIdx = 0; waveIdx < missionWaves.Count; waveIdx++)
            {
                var missionWave = missionWaves[waveIdx];
                if (testLootLocations.ContainsKey(waveIdx))
                {
                    var enemyIdxs = testLootLocations[waveIdx];
                    for (int enemyIdx = 0; enemyIdx < missionWave.Enemies.Count; enemyIdx++)
                    {
                        if (enemyIdxs.Contains(enemyIdx))
                        {
                            var missionWaveEnemy = missionWave.Enemies[enemyIdx];
                            var testLootReward = new LootReward();
                            testLootReward.CurrencyId = ConfigManager.Data.Settings.GoldCurrencyId;
                            testLootReward.CurrencyAmount = UnityEngine.Random.Range(1, 1000);
                            missionWaveEnemy.LootRewards.Add(testLootReward);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hands back the ledger built so far and starts an empty one, so each returned ledger
        /// holds only the events since the previous chop, construction or POWNewGame.
        /// </summary>
        public ProofOfWork POWChop()
        {
            var out_pow = pow;
            pow = new ProofOfWork(2);
            return out_pow;
        }
        /// <summary>
        /// Shared gate for the event methods: events whose type is not in events are built but
        /// dropped.
        /// </summary>
        void POWAppendEvent(DORTATIA.Protocol.POW.Event levent)
        {
            if (events.Contains(levent.GetEventType()))
            {
                pow.Ledger.Add(levent);
            }
        }
        public void POWTurnBegin()
        {
            Protocol.POW.Event ev = this.CreateEvent();
            ev.TurnBegin = new Protocol.POW.Turn(this.moveCount);
            this.POWAppendEvent(ev);
        }
        public void POWNewWave()
        {
            Protocol.POW.Event ev = this.CreateEvent();
            // The wave index is written as an sbyte, alongside the ledger's indexes for the
            // current wave's enemies.
            ev.NewWave = new Protocol.POW.NewWave((sbyte)this.currentWaveIdx);
            ev.NewWave.EnemyIdxs = pow.EnemyIndexes(this.currentWave.enemies);
            this.POWAppendEvent(ev);
        }
        public void POWPlayerSkillActivation(BattleHeroSkill skill)
        {
            // Only activatable skills are recorded; the hero and skill are written as ledger
            // indexes rather than objects.
            if (skill.activatable)
            {
                Protocol.POW.Event ev = this.CreateEvent();
                ev.HeroSkill = new Protocol.POW.HeroSkillActivation(pow.HeroIndex(skill.owner), pow.HeroSkillIndex(skill));
                this.POWAppendEvent(ev);
            }
        }
        public void POWEnemySkillActivation(BattleEnemySkill skill)
        {
            if (skill.activatable)
            {
                Protocol.POW.Event ev = this.CreateEvent();
                ev.EnemySkill = new Protocol.POW.EnemySkillActivation(pow.EnemyIndex(skill.owner), pow.EnemySkillIndex(skill));
                this.POWAppendEvent(ev);
            }
        }
        public void POWMatchList(List<Match2> matches)
        {
            Protocol.POW.Event ev = this.CreateEvent();
            ev.MatchList = new Protocol.POW.MatchList(matches);
            this.POWAppendEvent(ev);
        }
        /// <summary>
        /// Records a hero attack with its numbers. The gem and buff multipliers are written only
        /// when they are not nearly 1, and the skill index only for skill attacks; otherwise those
        /// optional fields stay unset.
        /// </summary>
        public void POWHeroAttack(GamerAttackData attack)
        {
            Protocol.POW.Event ev = this.CreateEvent();
            ev.HeroAttack = new Protocol.POW.HeroAttack(
                pow.HeroIndex(attack.hero),
                pow.EnemyIndex(attack.enemy),
                attack.startingHP,
                attack.attackPoints,
                attack.affinityAttackMultiplier,
                attack.matchComboAttackMultiplier,
                attack.blockedDamage);
            if (!Util.NearlyEqual(attack.gemsMultiplier, 1f))
            {
                ev.HeroAttack.GemsMultiplier = attack.gemsMultiplier;
            }
            if (!Util.NearlyEqual(attack.buffMultiplier, 1f))
            {
                ev.HeroAttack.BuffMultiplier = attack.buffMultiplier;
            }
            if (attack.IsSkill)
            {
                ev.HeroAttack.SkillIdx = pow.HeroSkillIndex(attack.source);
            }
            this.POWAppendEvent(ev);
        }
        /// <summary>
        /// Damage and buff multiplier are always written; the skill index only when a skill caused
        /// the attack.
        /// </summary>
        public void POWEnemyAttack(BattleEnemy enemy, long damage, double buffMultiplier, BattleEnemySkill skill = null)
        {
            Protocol.POW.Event ev = this.CreateEvent();
            ev.EnemyAttack = new Protocol.POW.EnemyAttack(
                pow.EnemyIndex(enemy));
            ev.EnemyAttack.Damage = damage;
            ev.EnemyAttack.BuffMultiplier = buffMultiplier;
            if (skill != null)
            {
                ev.EnemyAttack.SkillIdx = pow.EnemySkillIndex(skill);
            }
            this.POWAppendEvent(ev);
        }
        public void POWGemStatusEffect(GemStatus status, Int32 count)
        {
            Protocol.POW.Event ev = this.CreateEvent();
            ev.GemStatus = new Protocol.POW.GemStatusEffect(
                status,
                count);
            this.POWAppendEvent(ev);
        }
        public void POWTileStatusEffect(TileStatus status, Int32 count)
        {
            Protocol.POW.Event ev = this.CreateEvent();
            ev.TileStatus = new Protocol.POW.TileStatusEffect(
                status,
                count);
            this.POWAppendEvent(ev);
        }
        public void POWTeamHealthChange(Int32 starting, Int32 change)
        {
            Protocol.POW.Event ev = this.CreateEvent();
            ev.TeamHealthChange = new Protocol.POW.TeamHealthChange(starting, change);
            this.POWAppendEvent(ev);
        }
        /// <summary>
        /// Starting value and change are always written. The source is written as a hero or an
        /// enemy skill index depending on its type, so a source of neither type, or null, adds no
        /// skill index. The hero index is written only when a hero is given.
        /// </summary>
        public void POWEnemyHealthChange(BattleEnemy enemy, long starting, long change, AbstractSkill source, BattleTeamHero hero)
        {
            Protocol.POW.Event ev = this.CreateEvent();
            ev.EnemyHealthChange = new Protocol.POW.EnemyHealthChange(
                pow.EnemyIndex(enemy));
            ev.EnemyHealthChange.StartingValue = starting;
            ev.EnemyHealthChange.Change = change;
            if (source is BattleHeroSkill)
            {
                ev.EnemyHealthChange.HeroSkillIdx = pow.HeroSkillIndex(source);
            }
            else if (source is BattleEnemySkill)
            {
                ev.EnemyHealthChange.EnemySkillIdx = pow.EnemySkillIndex((BattleEnemySkill)source);
            }
            if (hero != null)
            {
                ev.EnemyHealthChange.HeroIdx = pow.HeroIndex(hero);
            }
            this.POWAppendEvent(ev);
        }
        public void POWPlayerDeath(Boolean videoAvailable)
        {
            Protocol.POW.Event ev = this.CreateEvent();
            ev.Death = new Protocol.POW.PlayerDeath(videoAvailable);
            this.POWAppendEvent(ev);
        }
        public void POWInvestedContinue(InvestedContinueMethod method)
        {
            Protocol.POW.Event ev = this.CreateEvent();
            ev.InvestedContinue = new Protocol.POW.PlayerInvestedContinue(method);
            this.POWAppendEvent(ev);
        }
        /// <summary>
        /// Ends the record with the result, the move count and the team's current health.
        /// </summary>
        public void POWGameOver(Boolean didWin)
        {
            Protocol.POW.Event ev = this.CreateEvent();
            ev.GameOver = new Protocol.POW.GameOver(didWin, this.moveCount, this.currentTeamHealthPoints);
            this.POWAppendEvent(ev);
        }
        public void POWAppEvent(AppEventType type)
        {
            Protocol.POW.Event ev = this.CreateEvent();
            ev.AppEvent = new AppEvent(type);
            this.POWAppendEvent(ev);
        }


        public Protocol.POW.Event CreateEvent()
        {
            // Timestamps are server-time milliseconds since the epoch, relative to the ledger's
            // ReferenceTimestamp; a reference of 1,000,000 and a current time of 1,002,500 give
            // 2500.
            return new Protocol.POW.Event(ServerTimeManager.instance.GetUTC().MillisecondsSinceEpoch() - this.pow.ReferenceTimestamp);
        }

        #region Battle scene members

        /// <summary>
        /// Holds the skills that belong to the mission rather than to a hero: the mission's own
        /// hero skills and the skills of the scrolls taken into battle.
        /// </summary>
        public BattleTeamHero missionProxyHero { get; private set; }
        /// <summary>
        /// Holds the mission's enemy skills and the enemy skill instances that outlive their owner.
        /// </summary>
        public BattleEnemy missionProxyEnemy { get; private set; }
        /// <summary>
        /// Enemies that skills of this battle can spawn, by enemy id, so their assets load with the
        /// battle.
        /// </summary>
        public Dictionary<string, Enemy> skillEnemies { get; private set; }
        /// <summary>
        /// Hero assets that enemy skills load during the battle, by hero asset id.
        /// </summary>
        public Dictionary<string, HeroAsset> skillHeroAssets { get; private set; }
        /// <summary>
        /// Relics the mission provider reports for the defender; empty when there is no provider.
        /// </summary>
        public List<DORTATIA.Profile.Relic> DefenderRelics { get; private set; }
        /// <summary>
        /// Health that skills have queued for the team this turn.
        /// </summary>
        public long skillTeamHealthPointsIncrease;
        /// <summary>
        /// The board the battle is played on, set by the board when it comes up; GemCount triggers
        /// count gems on it.
        /// </summary>
        public BoardRenderController matchBoard { get; set; }
        /// <summary>
        /// Named values that skill formulas read (see BattleHeroSkill.LoadExpressionContext).
        /// </summary>
        public Dictionary<string, double> expressionContext = new Dictionary<string, double>();
        /// <summary>
        /// Skills that watch an expression variable, by the context that holds it and the variable.
        /// </summary>
        public Dictionary<object, Dictionary<string, List<AbstractSkill>>> exprVarWatchers = new Dictionary<object, Dictionary<string, List<AbstractSkill>>>();

        /// <summary>
        /// The mission's hero skills and the scroll skills go to a proxy hero, the mission's enemy
        /// skills to a proxy enemy; then the enemies and hero assets that any skill of the battle
        /// can bring in are collected.
        /// </summary>
        public void CreateMissionProxies(Scroll[] scrolls, IBattleStartMissionProvider provider)
        {
            // The proxy hero has no profile hero and neither flag set, and it is linked to the
            // battle before its skills are added.
            this.missionProxyHero = new BattleTeamHero(null, false, false);
            this.missionProxyHero.SetBattle(this);
            if (this.mission != null)
            {
                foreach (Skill skill in this.mission.Skills)
                {
                    this.missionProxyHero.AddSkill(new BattleHeroSkill(skill, this.missionProxyHero));
                }
            }
            if (scrolls != null)
            {
                foreach (Scroll scroll in scrolls)
                {
                    if (scroll == null)
                    {
                        continue;
                    }
                    foreach (Skill skill in scroll.Skills)
                    {
                        // Scroll skills take the scroll's skill power and keep a link back to
                        // their scroll; null scroll entries are skipped above.
                        BattleHeroSkill scrollSkill = new BattleHeroSkill(skill, this.missionProxyHero, scroll.SkillPower);
                        scrollSkill.scroll = scroll;
                        this.missionProxyHero.AddSkill(scrollSkill);
                    }
                }
            }

            this.missionProxyEnemy = new BattleEnemy(this);
            if (this.mission != null)
            {
                foreach (EnemySkill skill in this.mission.EnemySkills)
                {
                    this.missionProxyEnemy.AddSkillInstance(new BattleEnemySkill(this, skill, this.missionProxyEnemy));
                }
            }

            // The provider is asked with an empty array.
            this.DefenderRelics = provider != null ? provider.GetDefenderRelics(new string[0]) : new List<DORTATIA.Profile.Relic>();

            this.skillEnemies = new Dictionary<string, Enemy>();
            this.skillHeroAssets = new Dictionary<string, HeroAsset>();
            // Shared across every skill walked here, so a skill reached from several enemies, or
            // through its own sub-skills, is expanded only once.
            HashSet<EnemySkill> walked = new HashSet<EnemySkill>();
            foreach (BattleWave wave in this.waves)
            {
                foreach (BattleEnemy enemy in wave.enemies)
                {
                    foreach (BattleEnemySkill skill in enemy.skills)
                    {
                        CollectSkillAssets(skill.skill, walked);
                    }
                }
            }
            foreach (BattleEnemySkill skill in this.missionProxyEnemy.skills)
            {
                CollectSkillAssets(skill.skill, walked);
            }
        }

        /// <summary>
        /// Depth-first walk of one enemy skill. HashSet.Add returns false for a skill already seen,
        /// which ends that branch and stops cycles. Spawned enemies and loaded hero assets are read
        /// from config by id, so an id missing there throws KeyNotFoundException; a repeated id
        /// just overwrites the same entry.
        /// </summary>
        void CollectSkillAssets(EnemySkill skill, HashSet<EnemySkill> walked)
        {
            if (!walked.Add(skill))
            {
                return;
            }
            foreach (SkillEffect effect in skill.SkillEffects)
            {
                switch (effect.Type)
                {
                case SkillEffectType.SpawnEnemy:
                    this.skillEnemies[effect.Enemy] = ConfigManager.Data.Enemies[effect.Enemy];
                    break;
                case SkillEffectType.LoadEnemyHeroAsset:
                    Enemy enemy = ConfigManager.Data.Enemies[effect.Enemy];
                    this.skillHeroAssets[enemy.HeroAssetId] = ConfigManager.Data.HeroAssets[enemy.HeroAssetId];
                    break;
                case SkillEffectType.NewSkill:
                case SkillEffectType.SubSkill:
                    // New and sub skills are followed by id into the config enemy skills and
                    // walked the same way.
                    foreach (string skillId in effect.Skillids)
                    {
                        CollectSkillAssets(ConfigManager.Data.EnemySkills[skillId], walked);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// The team heroes, without the knocked out ones unless includeKOd, and with the mission
        /// proxy hero last when includeProxy.
        /// </summary>
        public List<BattleTeamHero> GetTeamHeroes(bool includeKOd, bool includeProxy)
        {
            List<BattleTeamHero> heroes = new List<BattleTeamHero>();
            foreach (BattleTeamHero hero in this.teamHeroes)
            {
                if (includeKOd || !hero.isKOd)
                {
                    heroes.Add(hero);
                }
            }
            if (includeProxy && this.missionProxyHero != null)
            {
                heroes.Add(this.missionProxyHero);
            }
            return heroes;
        }

        /// <summary>
        /// Changes team health by change (negative for damage), kept between 0 and max, and
        /// records the change in the ledger with the health before it.
        /// </summary>
        public void ApplyTeamHealthChange(long change, BattleTeamHero hero, BattleEnemy enemy, AbstractSkill source, GamerAttackData attack)
        {
            int starting = this.currentTeamHealthPoints;
            // The int cast cannot overflow, because the sum is clamped to the int maximum first.
            // Example: with a maximum of 1000, a start of 900 and a change of +300 give 1000 and
            // record +100; a start of 500 and a change of -700 give 0 and record -500.
            this.currentTeamHealthPoints = (int)Util.Clamp(starting + change, 0L, (long)this.maxTeamHealthPoints);
            this.POWTeamHealthChange(starting, this.currentTeamHealthPoints - starting);
        }

        /// <summary>
        /// The sum of the recovery of the heroes still standing.
        /// </summary>
        public double RCVForTeam()
        {
            // Includes the helper, who is in teamHeroes, but not the proxy hero.
            double recovery = 0;
            foreach (BattleTeamHero hero in this.teamHeroes)
            {
                if (!hero.isKOd)
                {
                    recovery += hero.healthRecoveryPoints;
                }
            }
            return recovery;
        }

        /// <summary>
        /// Activated skills of all heroes, knocked-out ones included, and of the mission proxy
        /// hero.
        /// </summary>
        public List<BattleHeroSkill> GetActiveHeroSkills()
        {
            List<BattleHeroSkill> active = new List<BattleHeroSkill>();
            foreach (BattleTeamHero hero in GetTeamHeroes(true, true))
            {
                foreach (BattleHeroSkill skill in hero.skills)
                {
                    if (skill.activated)
                    {
                        active.Add(skill);
                    }
                }
            }
            return active;
        }

        public List<BattleHeroSkill> GetActiveSkills()
        {
            // Same list as GetActiveHeroSkills.
            return GetActiveHeroSkills();
        }

        /// <summary>
        /// Active skills of the living enemies of the current wave and of the mission proxy.
        /// </summary>
        public List<BattleEnemySkill> GetActiveEnemySkills()
        {
            List<BattleEnemySkill> active = new List<BattleEnemySkill>();
            if (this.currentWave != null)
            {
                foreach (BattleEnemy enemy in this.currentWave.enemies)
                {
                    // Enemies at 0 health or below contribute none of their skills.
                    if (enemy.currentHealthPoints > 0)
                    {
                        active.AddRange(enemy.GetActiveSkills());
                    }
                }
            }
            if (this.missionProxyEnemy != null)
            {
                active.AddRange(this.missionProxyEnemy.GetActiveSkills());
            }
            return active;
        }

        /// <summary>
        /// Heroes still standing that the skill can apply to (any, without a skill), leaving out
        /// one hero.
        /// </summary>
        public List<BattleTeamHero> GetConsciousHeroTargets(AbstractSkill skill, BattleTeamHero exclude)
        {
            List<BattleTeamHero> heroes = new List<BattleTeamHero>();
            foreach (BattleTeamHero hero in this.teamHeroes)
            {
                if (hero.isKOd || hero == exclude)
                {
                    continue;
                }
                if (skill == null || skill.CanApplyToHero(hero))
                {
                    heroes.Add(hero);
                }
            }
            return heroes;
        }

        /// <summary>
        /// Living enemies of the current wave that the skill can apply to.
        /// </summary>
        public List<BattleEnemy> GetConsciousEnemyTargets(AbstractSkill skill)
        {
            List<BattleEnemy> enemies = new List<BattleEnemy>();
            // Reads currentWave without the null check that EnemyExists makes, so a current wave
            // must be set before calling.
            foreach (BattleEnemy enemy in this.currentWave.enemies)
            {
                if (enemy.currentHealthPoints > 0 && (skill == null || skill.CanApplyToEnemy(enemy)))
                {
                    enemies.Add(enemy);
                }
            }
            return enemies;
        }

        /// <summary>
        /// True when another active enemy skill shares a type with this exclusive one.
        /// </summary>
        public bool ExclusiveTypes(BattleEnemySkill skill)
        {
            // Compares against every other active enemy skill, on any living enemy of the wave or
            // on the proxy; the first shared type ends the search.
            foreach (BattleEnemySkill other in GetActiveEnemySkills())
            {
                if (other == skill)
                {
                    continue;
                }
                foreach (string type in other.skill.Types)
                {
                    if (skill.skill.Types.Contains(type))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// A standing hero of the trigger's hero type (0: any) and affinity (Clear: any).
        /// </summary>
        public bool HeroExists(SkillTrigger trigger)
        {
            return HeroExists(trigger.Hero, trigger.Affinity);
        }

        public bool HeroExists(EnemySkillTrigger trigger)
        {
            return HeroExists(trigger.Hero, trigger.Affinity);
        }

        /// <summary>
        /// Example: heroType 3 with affinity Clear is true for the first standing hero whose config
        /// lists type 3, whatever its affinity.
        /// </summary>
        bool HeroExists(int heroType, AffinityID affinity)
        {
            foreach (BattleTeamHero hero in this.teamHeroes)
            {
                if (hero.isKOd)
                {
                    continue;
                }
                if (heroType != 0 && !hero.profileHero.ConfigHero.HeroTypeIdsSet.Contains(heroType))
                {
                    continue;
                }
                if (affinity != AffinityID.Clear && hero.AffinityId != affinity)
                {
                    continue;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// A living enemy of the current wave of the trigger's hero type (0: any) and affinity
        /// (Clear: any).
        /// </summary>
        public bool EnemyExists(SkillTrigger trigger)
        {
            return EnemyExists(trigger.Hero, trigger.Affinity);
        }

        public bool EnemyExists(EnemySkillTrigger trigger)
        {
            return EnemyExists(trigger.Hero, trigger.Affinity);
        }

        bool EnemyExists(int heroType, AffinityID affinity)
        {
            // Without a current wave, no enemy can exist.
            if (this.currentWave == null)
            {
                return false;
            }
            foreach (BattleEnemy enemy in this.currentWave.enemies)
            {
                if (enemy.currentHealthPoints <= 0)
                {
                    continue;
                }
                if (heroType != 0 && !enemy.enemy.HeroTypeIdsSet.Contains(heroType))
                {
                    continue;
                }
                if (affinity != AffinityID.Clear && enemy.enemy.AffinityId != affinity)
                {
                    continue;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// At least count active Status effects named status (their Event), on any active skill or,
        /// with a source, on that skill only.
        /// </summary>
        public bool ActiveStatus(string status, int count, AbstractSkill source)
        {
            List<AbstractSkill> skills = new List<AbstractSkill>();
            // With a source, only that skill counts, and only while it is activated; without one,
            // every active hero and enemy skill is scanned.
            if (source != null)
            {
                if (source.activated)
                {
                    skills.Add(source);
                }
            }
            else
            {
                skills.AddRange(GetActiveHeroSkills().ToArray());
                skills.AddRange(GetActiveEnemySkills().ToArray());
            }
            int found = 0;
            foreach (AbstractSkill skill in skills)
            {
                foreach (SkillEffect effect in skill.skillDesc.SkillEffects)
                {
                    // Each matching effect counts once, so one skill with two such effects counts
                    // 2.
                    if (effect.Type == SkillEffectType.Status && effect.Event == status && skill.SkillEffectActive(effect))
                    {
                        found++;
                    }
                }
            }
            // A count of 0 or below still asks for at least one match; count 0 with none found is
            // false.
            return found >= Math.Max(count, 1);
        }

        /// <summary>
        /// At least count active enemy skills of the type; with a source, only those aimed at the
        /// source's target.
        /// </summary>
        public bool ActiveEnemySkill(string skillType, int count, AbstractSkill source)
        {
            int found = 0;
            foreach (BattleEnemySkill skill in GetActiveEnemySkills())
            {
                if (skill.skill.Types.Contains(skillType) && (source == null || SharesTarget(skill, source)))
                {
                    found++;
                }
            }
            return found >= Math.Max(count, 1);
        }

        /// <summary>
        /// At least count active hero skills of the type; with a source, only those aimed at the
        /// source's target.
        /// </summary>
        public bool ActiveHeroSkill(string skillType, int count, AbstractSkill source)
        {
            int found = 0;
            foreach (BattleHeroSkill skill in GetActiveHeroSkills())
            {
                if (skill.skill.Types.Contains(skillType) && (source == null || SharesTarget(skill, source)))
                {
                    found++;
                }
            }
            return found >= Math.Max(count, 1);
        }

        static bool SharesTarget(AbstractSkill skill, AbstractSkill source)
        {
            // An enemy target on the source takes precedence over a hero target; a source with
            // neither matches every skill.
            if (source.hasEnemyTarget)
            {
                return skill.hasEnemyTarget && skill.enemyTarget == source.enemyTarget;
            }
            if (source.hasHeroTarget)
            {
                return skill.hasHeroTarget && skill.heroTarget == source.heroTarget;
            }
            return true;
        }

        /// <summary>
        /// Starts the ledger afresh when play begins, so loading time is not part of it.
        /// </summary>
        public void POWNewGame()
        {
            // Replaces the ledger; events recorded in the old one are dropped with it.
            this.pow = new ProofOfWork(2);
        }

        /// <summary>
        /// Records how one stat of a hero is made: its base value, each modifier on it and the
        /// final value.
        /// </summary>
        public void POWEmitStat(HeroStat stat, BattleTeamHero hero)
        {
            sbyte heroIdx = pow.HeroIndex(hero);
            double baseValue = hero.GetBaseStat(stat);
            List<HeroStatModified> mods = new List<HeroStatModified>();
            foreach (BattleTeamHero.Modifier modifier in hero.modifiers)
            {
                if (modifier.stat != stat)
                {
                    continue;
                }
                // Each modifier on this stat becomes one entry. Its source is written as a hero or
                // an enemy skill index by type, so other sources get neither.
                HeroStatModified mod = new HeroStatModified(heroIdx, stat, false);
                mod.Multiply = modifier.multiply;
                mod.Add = modifier.add;
                mod.Stacker = modifier.stacker;
                if (modifier.source is BattleHeroSkill)
                {
                    mod.HeroSkillIdx = pow.HeroSkillIndex(modifier.source);
                }
                else if (modifier.source is BattleEnemySkill)
                {
                    mod.EnemySkillIdx = pow.EnemySkillIndex((BattleEnemySkill)modifier.source);
                }
                mods.Add(mod);
            }
            Protocol.POW.Event ev = this.CreateEvent();
            // The final value comes from hero.GetStat with the same base, so the base, the
            // modifiers and the result appear together in one event.
            ev.EmitStat = new EmitStat(heroIdx, stat, baseValue, mods, hero.GetStat(stat, baseValue));
            this.POWAppendEvent(ev);
        }

        #region IExpressionContextProvider implementation

        /// <summary>
        /// The battle has no parent expression context.
        /// </summary>
        public IExpressionContextProvider parentSource { get { return null; } }
        public ExprVarType providerType { get { return ExprVarType.Battle; } }

        Dictionary<string, double> _exprVars;
        /// <summary>
        /// Created on first access.
        /// </summary>
        public Dictionary<string, double> exprVars
        {
            get
            {
                if (_exprVars == null)
                    _exprVars = new Dictionary<string, double>();
                return _exprVars;
            }
        }

        /// <summary>
        /// Only HP, the current team health, and bHP, the maximum, are answered; other keys yield 0
        /// and false.
        /// </summary>
        public bool TryGetValue(ExprOp key, out double value)
        {
            switch (key)
            {
            case ExprOp.HP: value = this.currentTeamHealthPoints; return true;
            case ExprOp.bHP: value = this.maxTeamHealthPoints; return true;
            default:
                value = 0;
                return false;
            }
        }

        #endregion

        #endregion Battle scene members

        #region backing members

        /// <summary>
        /// Starts at -1 so that the first assignment of wave 0 counts as a change and sets
        /// currentWave.
        /// </summary>
        private int _currentWaveIdx = -1;

        #endregion backing members
    }
}
