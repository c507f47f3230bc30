// Stands in for the game server: the pvp tower urls (opponents, defender team, streak, battle start, wave clear, defeat and continue; the social data poll).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GameServer
{
    /// <summary>
    /// The pvp battles the server knows (battle instance id -> activity id, opponent fought,
    /// continues used, last wave cleared, won, revenge) and the count of opponents made so far,
    /// which names each new one.
    /// </summary>
    public class PvpWorld
    {
        private static readonly ConditionalWeakTable<Server, PvpWorld> worlds = new ConditionalWeakTable<Server, PvpWorld>();

        public Dictionary<string, string> Battles { get; private set; } = new Dictionary<string, string>();
        public Dictionary<string, int> ContinuesUsed { get; private set; } = new Dictionary<string, int>();
        public Dictionary<string, int> WavesCleared { get; private set; } = new Dictionary<string, int>();
        public Dictionary<string, object> Opponents { get; private set; } = new Dictionary<string, object>();
        public HashSet<string> Won { get; private set; } = new HashSet<string>();
        public HashSet<string> Revenges { get; private set; } = new HashSet<string>();
        public int OpponentCount { get; set; }

        public static PvpWorld Of(Server server)
        {
            lock (worlds) return worlds.GetValue(server, s => new PvpWorld());
        }
    }

    public static class PvpUrls
    {
        public const string EmptySlot = "empty";
        public const int TeamSize = 5;

        /// <summary>
        /// Gives the activity's info an opponent built from config for its current floor, with the
        /// streak running out BetweenBattleSeconds from now. An info that has one already is refused.
        /// </summary>
        [Url("pvp/nextopponent", "DORTATIA.Protocol.Pvp.NextOpponentRequest")]
        public static object NextOpponent(Call call)
        {
            var activity = Activity(call);
            var info = Info(call, activity);
            if (Obj.Get(info, "Opponent") != null)
                throw new ServerError("ErrorPopup", "An opponent is waiting already");
            SetOpponent(call, activity, info);
            call.ProfileUpdate = call.State.Update("PvpActivityInfos");
            return Types.New("DORTATIA.Protocol.Pvp.NextOpponentResponse");
        }

        /// <summary>Swaps the waiting opponent for a new one for one unit of the skip currency.</summary>
        [Url("pvp/skipopponent", "DORTATIA.Protocol.Pvp.SkipOpponentRequest")]
        public static object SkipOpponent(Call call)
        {
            var activity = Activity(call);
            var info = Info(call, activity);
            if (Obj.Get(info, "Opponent") == null)
                throw new ServerError("ErrorPopup", "No opponent to skip");
            StoreUrls.Spend(call, Obj.Get<string>(activity, "SkipCurrencyId"), 1);
            SetOpponent(call, activity, info);
            call.ProfileUpdate = call.State.Update("Currencies", "PvpActivityInfos");
            return Types.New("DORTATIA.Protocol.Pvp.SkipOpponentResponse");
        }

        /// <summary>
        /// Keeps the defender team: up to five hero slots ("empty" for none) and relics, all owned
        /// by the player.
        /// </summary>
        [Url("pvp/setteam", "DORTATIA.Protocol.Pvp.SetTeamRequest")]
        public static object SetTeam(Call call)
        {
            var player = call.State.Player;
            var heroIds = (IList<string>)Obj.Get(call.Request, "HeroIds");
            var relicIds = (IList<string>)Obj.Get(call.Request, "RelicIds");
            if (heroIds.Count > TeamSize)
                throw new ServerError("ErrorPopup", "A defender team has " + TeamSize + " slots");
            CheckOwned(heroIds, (IDictionary)Obj.Get(player, "Heroes"));
            CheckOwned(relicIds, (IDictionary)Obj.Get(player, "Relics"));

            var team = Types.New("DORTATIA.Protocol.Pvp.DefenderTeamInfo");
            Obj.Set(team, "HeroIds", heroIds);
            Obj.Set(team, "RelicIds", relicIds);
            Obj.Set(player, "PvpDefenderTeamInfo", team);
            call.ProfileUpdate = call.State.Update("PvpDefenderTeamInfo");
            return Types.New("DORTATIA.Protocol.Pvp.SetTeamResponse");
        }

        /// <summary>
        /// The streak ran out: the waiting opponent is dropped and the streak counts as lost (see
        /// Lose). Refused while the streak still has time.
        /// </summary>
        [Url("pvp/resetstreak", "DORTATIA.Protocol.Pvp.ResetStreakRequest")]
        public static object ResetStreak(Call call)
        {
            var activity = Activity(call);
            var info = Info(call, activity);
            var expiration = Obj.Get(info, "StreakExpirationTime");
            if (expiration != null && GameTime.ToDateTime(expiration) > DateTime.UtcNow)
                throw new ServerError("ErrorPopup", "The streak has not run out");
            Lose(call, activity, info);
            call.ProfileUpdate = call.State.Update("PvpActivityInfos");
            return Types.New("DORTATIA.Protocol.Pvp.ResetStreakResponse");
        }

        /// <summary>
        /// Starts a battle against the tower's waiting opponent, or against a revenge target when
        /// RevengeTargetId is set, for the attack (or revenge) cost, boosted for a power attack. The
        /// battle is known from then on (see Battles). Each wave is one of the opponent's heroes (a
        /// defender) at its config base attack and health, numbered in the full run of five, so an
        /// opponent of fewer heroes starts further on (the client's BattleStartResponse.InitialWaveIndex);
        /// winning gives the opponent's solo currency prize.
        /// </summary>
        [Url("pvp/battlestart", "DORTATIA.Protocol.Pvp.BattleStartRequest")]
        public static object BattleStart(Call call)
        {
            var activity = Activity(call);
            var info = Info(call, activity);
            string targetId = Obj.Get<string>(call.Request, "RevengeTargetId");
            object opponent = targetId == null ? Obj.Get(info, "Opponent") : Obj.Get(RevengeTarget(call, activity, targetId), "Opponent");
            if (opponent == null)
                throw new ServerError("ErrorPopup", "No opponent to battle");
            bool boosted = Obj.Get<bool>(call.Request, "IsPowerAttack");
            StoreUrls.Spend(call, Obj.Get<string>(activity, targetId == null ? "AttackCurrencyId" : "RevengeCurrencyId"),
                Obj.Get<int>(activity, boosted ? "BoostedCurrencyCost" : "AttackCurrencyCost"));

            var world = PvpWorld.Of(call.Server);
            string battleId = Server.NewId("pvpb-");
            world.Battles[battleId] = Obj.Get<string>(activity, "PvpActivityId");
            world.Opponents[battleId] = opponent;
            if (targetId != null) world.Revenges.Add(battleId);

            var response = Types.New("DORTATIA.Protocol.Pvp.BattleStartResponse");
            Obj.Set(response, "BattleInstanceId", battleId);
            var waves = (IList)Obj.NewValue(response, "MissionWaves");
            var defenders = ((IEnumerable)Obj.Get(opponent, "Heroes")).Cast<object>().Where(hero => hero != null).ToList();
            for (int wave = 0; wave < defenders.Count; wave++)
                waves.Add(Wave(call, opponent, TotalWaves - defenders.Count + wave, defenders[wave]));
            Obj.Set(response, "MissionWaves", waves);
            Obj.Set(response, "DefenderRelics", Obj.Get(opponent, "Relics"));
            var victory = (IList)Obj.NewValue(response, "VictoryRewards");
            var prize = Types.New("DORTATIA.Profile.Reward");
            Obj.Set(prize, "Id", Obj.Get<string>(activity, "SoloCurrencyId"));
            Obj.Set(prize, "Amount", (int)Obj.Get<long>(opponent, "SoloCurrencyAmount"));
            Obj.Set(prize, "Type", "Currency");
            victory.Add(prize);
            Obj.Set(response, "VictoryRewards", victory);
            Obj.Set(response, "StolenRewards", Obj.NewValue(response, "StolenRewards"));
            call.ProfileUpdate = call.State.Update("Currencies");
            return response;
        }

        public const int TotalWaves = 5;

        /// <summary>The waves a win takes; the ones after them are overkill (the client's BattleStartResponse.OVERKILL_WAVE).</summary>
        public const int OverkillWave = 3;

        /// <summary>
        /// One wave of the opponent's (or a guild war defender's) heroes, or only the one given, in the first enemy formation;
        /// each hero takes the effects of the config enemy drawn with the same art (or of the first enemy).
        /// </summary>
        internal static object Wave(Call call, object opponent, int wave, object only = null)
        {
            var config = call.Server.Config;
            var result = Types.New("DORTATIA.Protocol.Battle.PvPBattleWave");
            Obj.Set(result, "WaveNumber", wave);
            Obj.Set(result, "EnemyFormationId", ((IDictionary)Obj.Get(config, "EnemyFormations")).Keys.Cast<string>().First());
            var enemies = (IList)Obj.NewValue(result, "Enemies");
            var configHeroes = (IDictionary)Obj.Get(config, "Heroes");
            var configEnemies = ((IDictionary)Obj.Get(config, "Enemies")).Values.Cast<object>().ToList();
            int n = 0;
            foreach (var hero in (IEnumerable)Obj.Get(opponent, "Heroes"))
            {
                if (hero == null || only != null && hero != only) continue;
                string configHeroId = Obj.Get<string>(hero, "ConfigHeroId");
                var configHero = configHeroes[configHeroId];
                var look = configEnemies.FirstOrDefault(e => Obj.Get<string>(e, "HeroAssetId") == configHeroId) ?? configEnemies[0];
                var enemy = Types.New("Common.Overrides.PvPEnemy");
                Obj.Set(enemy, "EnemyInstanceId", wave * TeamSize + n++);
                Obj.Set(enemy, "HeroAssetId", configHeroId);
                Obj.Set(enemy, "HeroTypeIds", Obj.Get(configHero, "HeroTypeIds"));
                Obj.Set(enemy, "Turn", Obj.Get<int>(look, "Turn"));
                Obj.Set(enemy, "InitialTurn", Obj.Get<int>(look, "InitialTurn"));
                Obj.Set(enemy, "Attack", (long)Obj.Get<int>(configHero, "AttackBase"));
                Obj.Set(enemy, "Defense", 0L);
                Obj.Set(enemy, "Health", (long)Obj.Get<int>(configHero, "HealthBase"));
                Obj.Set(enemy, "EnemyFxAssetId", Obj.Get<string>(look, "EnemyFxAssetId"));
                Obj.Set(enemy, "DeathFxAssetId", Obj.Get<string>(look, "DeathFxAssetId"));
                Obj.Set(enemy, "SkillIds", Obj.NewValue(enemy, "SkillIds"));
                Obj.Set(enemy, "Rewards", Obj.NewValue(enemy, "Rewards"));
                enemies.Add(enemy);
            }
            Obj.Set(result, "Enemies", enemies);
            return result;
        }

        private static object RevengeTarget(Call call, object activity, string targetId)
        {
            var infos = (IDictionary)Obj.Get(call.State.Player, "PvpRevengeInfos");
            string activityId = Obj.Get<string>(activity, "PvpActivityId");
            var targets = infos != null && infos.Contains(activityId) ? (IEnumerable)Obj.Get(infos[activityId], "RevengeTargets") : null;
            foreach (var target in targets ?? new object[0])
                if (Obj.Get<string>(target, "RevengeTargetId") == targetId) return target;
            throw new ServerError("ErrorPopup", "No revenge target " + targetId);
        }

        /// <summary>
        /// Gives up a known battle: it ends and counts as lost, unless it was won already (given up
        /// in overkill). An unknown battle is refused.
        /// </summary>
        [Url("pvp/battledefeat", "DORTATIA.Protocol.Pvp.BattleDefeatRequest")]
        public static object BattleDefeat(Call call)
        {
            var world = PvpWorld.Of(call.Server);
            string battleId = Battle(call, world);
            var activity = ActivityOf(call, world.Battles[battleId]);
            world.Battles.Remove(battleId);
            world.ContinuesUsed.Remove(battleId);
            if (!world.Won.Contains(battleId)) Lose(call, activity, Info(call, activity));
            call.ProfileUpdate = call.State.Update("PvpActivityInfos");
            return Types.New("DORTATIA.Protocol.Pvp.BattleDefeatResponse");
        }

        /// <summary>
        /// A wave of a known battle is cleared: the battle's last cleared wave becomes the wave
        /// reported. The clear of the last wave before overkill wins the battle, once: the
        /// opponent's solo currency prize is paid, and a tower opponent is beaten (the player
        /// climbs a floor, not above the last, and the next opponent is to be revealed); a revenge
        /// battle leaves the tower as it is. An unknown battle is refused.
        /// </summary>
        [Url("pvp/battlewaveclear", "DORTATIA.Protocol.Pvp.BattleWaveClearRequest")]
        public static object BattleWaveClear(Call call)
        {
            var world = PvpWorld.Of(call.Server);
            string battleId = Battle(call, world);
            world.WavesCleared[battleId] = Obj.Get<int>(call.Request, "WaveNumber");
            if (world.WavesCleared[battleId] + 1 >= OverkillWave && world.Won.Add(battleId))
            {
                var activity = ActivityOf(call, world.Battles[battleId]);
                var info = Info(call, activity);
                var opponent = world.Opponents[battleId];
                CraftingUrls.Give(call, "Currency", Obj.Get<string>(activity, "SoloCurrencyId"), (int)Obj.Get<long>(opponent, "SoloCurrencyAmount"));
                if (opponent == Obj.Get(info, "Opponent"))
                {
                    var floors = Floors(call, activity);
                    Obj.Set(info, "FloorId", floors[Math.Min(floors.IndexOf(Obj.Get<string>(info, "FloorId")) + 1, floors.Count - 1)]);
                    Obj.Clear(info, "Opponent");
                }
                call.ProfileUpdate = call.State.Update("Currencies", "PvpActivityInfos");
            }
            return Types.New("DORTATIA.Protocol.Pvp.BattleWaveClearResponse");
        }

        /// <summary>
        /// Continues a known battle for the attack cost (boosted cost for a power attack), in the
        /// attack currency (a revenge's in the revenge currency), at most AllowedContinues times.
        /// </summary>
        [Url("pvp/battlecontinue", "DORTATIA.Protocol.Pvp.BattleContinueRequest")]
        public static object BattleContinue(Call call)
        {
            var world = PvpWorld.Of(call.Server);
            string battleId = Battle(call, world);
            var activity = ActivityOf(call, world.Battles[battleId]);
            int used;
            world.ContinuesUsed.TryGetValue(battleId, out used);
            if (used >= Obj.Get<int>(activity, "AllowedContinues"))
                throw new ServerError("ErrorPopup", "No continues left");
            bool boosted = Obj.Get<bool>(call.Request, "IsPowerAttack");
            StoreUrls.Spend(call, Obj.Get<string>(activity, world.Revenges.Contains(battleId) ? "RevengeCurrencyId" : "AttackCurrencyId"),
                Obj.Get<int>(activity, boosted ? "BoostedCurrencyCost" : "AttackCurrencyCost"));
            world.ContinuesUsed[battleId] = used + 1;
            call.ProfileUpdate = call.State.Update("Currencies");
            return Types.New("DORTATIA.Protocol.Pvp.BattleContinueResponse");
        }

        /// <summary>
        /// The social data that others change (the pvp infos, revenge targets and logs), sent again
        /// as they stand; the poll tags are not needed for that.
        /// </summary>
        [Url("socialdata/poll", "DORTATIA.Protocol.PollSocialDataRequest")]
        public static object PollSocialData(Call call)
        {
            call.ProfileUpdate = call.State.Update("PvpActivityInfos", "PvpRevengeInfos");
            return Types.New("DORTATIA.Protocol.PollSocialDataResponse");
        }

        private static string Battle(Call call, PvpWorld world)
        {
            string battleId = Obj.Get<string>(call.Request, "BattleInstanceId") ?? "";
            if (!world.Battles.ContainsKey(battleId))
                throw new ServerError("ErrorPopup", "No battle " + battleId);
            return battleId;
        }

        private static object Activity(Call call)
        {
            return ActivityOf(call, Obj.Get<string>(call.Request, "ActivityId"));
        }

        private static object ActivityOf(Call call, string activityId)
        {
            var activities = (IDictionary)Obj.Get(call.Server.Config, "PvpActivities");
            if (activityId == null || activities == null || !activities.Contains(activityId))
                throw new ServerError("ErrorPopup", "Unknown pvp activity " + activityId);
            return activities[activityId];
        }

        /// <summary>The player's info of the activity; a first one starts on the first floor of its first tower.</summary>
        private static object Info(Call call, object activity)
        {
            var infos = (IDictionary)Obj.GetOrNew(call.State.Player, "PvpActivityInfos");
            string activityId = Obj.Get<string>(activity, "PvpActivityId");
            if (!infos.Contains(activityId))
            {
                var info = Types.New("DORTATIA.Profile.PvpActivityInfo");
                Obj.Set(info, "ActivityId", activityId);
                Obj.Set(info, "FloorId", Floors(call, activity)[0]);
                infos[activityId] = info;
            }
            return infos[activityId];
        }

        /// <summary>The floor ids of the activity's first tower, lowest first.</summary>
        private static List<string> Floors(Call call, object activity)
        {
            var config = call.Server.Config;
            string groupId = ((IList<string>)Obj.Get(activity, "PvpGroupIds"))[0];
            var group = ((IDictionary)Obj.Get(config, "PvpGroups"))[groupId];
            string towerId = ((IList<string>)Obj.Get(group, "PvpTowerIds"))[0];
            var tower = ((IDictionary)Obj.Get(config, "PvpTowers"))[towerId];
            return new List<string>((IList<string>)Obj.Get(tower, "PvpFloorIds"));
        }

        /// <summary>
        /// An opponent from config: the config heroes in id order (up to five), each at a level
        /// of five per floor, and a solo currency prize of ten per floor.
        /// </summary>
        private static void SetOpponent(Call call, object activity, object info)
        {
            var world = PvpWorld.Of(call.Server);
            int n = ++world.OpponentCount;
            int floor = Floors(call, activity).IndexOf(Obj.Get<string>(info, "FloorId")) + 1;

            var social = Types.New("DORTATIA.Profile.SocialBasicInfo");
            Obj.Set(social, "GamerId", "stranger-" + n);
            Obj.Set(social, "Display", "Stranger " + n);

            var opponent = Types.New("DORTATIA.Profile.PvpOpponent");
            var heroes = (IList)Obj.NewValue(opponent, "Heroes");
            var configHeroes = (IDictionary)Obj.Get(call.Server.Config, "Heroes");
            foreach (string configHeroId in configHeroes.Keys.Cast<string>().OrderBy(id => id, StringComparer.Ordinal).Take(TeamSize))
            {
                var hero = Types.New("DORTATIA.Profile.Hero");
                Obj.Set(hero, "HeroId", "stranger-" + n + "-" + configHeroId);
                Obj.Set(hero, "ConfigHeroId", configHeroId);
                Obj.Set(hero, "Level", 5 * floor);
                heroes.Add(hero);
            }
            Obj.Set(social, "ProfileHero", heroes[0]);
            Obj.Set(opponent, "SocialBasicInfo", social);
            Obj.Set(opponent, "Heroes", heroes);
            Obj.Set(opponent, "Relics", Obj.NewValue(opponent, "Relics"));
            Obj.Set(opponent, "SoloCurrencyAmount", 10L * floor);
            Obj.Set(info, "Opponent", opponent);

            Obj.Set(info, "StreakExpirationTime", GameTime.From(DateTime.UtcNow.AddSeconds(Obj.Get<long>(activity, "BetweenBattleSeconds"))));
        }

        /// <summary>
        /// A lost streak: the opponent and the streak time are dropped and a loss is counted; at
        /// DemotionLossCount losses the player drops a floor (not below the first) and the count
        /// starts again.
        /// </summary>
        private static void Lose(Call call, object activity, object info)
        {
            Obj.Clear(info, "Opponent");
            Obj.Clear(info, "StreakExpirationTime");
            int losses = Obj.Get<int>(info, "Losses") + 1;
            if (losses >= Obj.Get<int>(activity, "DemotionLossCount"))
            {
                var floors = Floors(call, activity);
                int at = floors.IndexOf(Obj.Get<string>(info, "FloorId"));
                if (at > 0) Obj.Set(info, "FloorId", floors[at - 1]);
                losses = 0;
            }
            Obj.Set(info, "Losses", losses);
        }

        private static void CheckOwned(IList<string> ids, IDictionary owned)
        {
            if (ids == null) return;
            foreach (string id in ids)
                if (id != EmptySlot && !string.IsNullOrEmpty(id) && (owned == null || !owned.Contains(id)))
                    throw new ServerError("ErrorPopup", "Not owned: " + id);
        }
    }
}
