// Stands in for the game server: the raid boss urls (the player's bosses spawned from the config's raid boss activities, attacks that wear down their health, claims that pay the rewards).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GameServer
{
    public static class RaidBossUrls
    {
        /// <summary>Damage dealt to each boss by gamer id, in the order the gamers first struck, and the open battles.</summary>
        private class RaidWorld
        {
            public readonly Dictionary<string, List<KeyValuePair<string, long>>> Damage = new Dictionary<string, List<KeyValuePair<string, long>>>();
            public readonly Dictionary<string, string> Battles = new Dictionary<string, string>();
            public readonly Dictionary<string, object> Gamers = new Dictionary<string, object>();
        }

        private static readonly ConditionalWeakTable<Server, RaidWorld> worlds = new ConditionalWeakTable<Server, RaidWorld>();

        private static RaidWorld World(Call call)
        {
            lock (worlds) return worlds.GetValue(call.Server, s => new RaidWorld());
        }

        /// <summary>
        /// Sends the player's raid bosses as a profile change, first spawning (level 0, full health)
        /// each config raid boss fought with an activity's battle energy that the player holds none of.
        /// </summary>
        [Url("rb/list", "DORTATIA.Protocol.RB.RBListRequest")]
        public static object List(Call call)
        {
            SpawnBosses(call);
            call.ProfileUpdate = call.State.Update("RaidBosses");
            return Types.New("DORTATIA.Protocol.RB.RBListResponse");
        }

        /// <summary>The spawning rb/list does; the profile fetch does it too, so a profile always carries its bosses.</summary>
        public static void SpawnBosses(Call call)
        {
            var bosses = (IList)Obj.GetOrNew(call.State.Player, "RaidBosses");
            var config = call.Server.Config;
            var energies = new HashSet<string>();
            foreach (var activity in ((IDictionary)Obj.Get(config, "RaidBossActivities") ?? new Hashtable()).Values)
                energies.Add(Obj.Get<string>(activity, "BattleEnergyId"));
            foreach (DictionaryEntry entry in (IDictionary)Obj.Get(config, "RaidBosses") ?? new Hashtable())
            {
                if (!energies.Contains(Obj.Get<string>(entry.Value, "DerivedAttackCurrencyId"))) continue;
                if (bosses.Cast<object>().Any(b => Obj.Get<string>(b, "ConfigId") == (string)entry.Key)) continue;
                bosses.Add(Spawn((string)entry.Key, entry.Value));
            }
        }

        private static object Spawn(string configId, object config)
        {
            int level = 0;
            var boss = Types.New("DORTATIA.Profile.RaidBoss");
            Obj.Set(boss, "Id", Server.NewId("rb-"));
            Obj.Set(boss, "ConfigId", configId);
            Obj.Set(boss, "Level", level);
            Obj.Set(boss, "Attack", (int)(Obj.Get<long>(config, "Attack") * (1 + Obj.Get<double>(config, "AttackGrowth") * level)));
            Obj.Set(boss, "Defense", (int)(Obj.Get<long>(config, "Defense") * (1 + Obj.Get<double>(config, "DefenseGrowth") * level)));
            int health = (int)(Obj.Get<long>(config, "Health") * (1 + Obj.Get<double>(config, "HealthGrowth") * level));
            Obj.Set(boss, "MaxHealth", health);
            Obj.Set(boss, "CurrentHealth", health);
            Obj.Set(boss, "Revision", 1);
            Obj.Set(boss, "SpawnTime", GameTime.From(DateTime.UtcNow));
            return boss;
        }

        private static object Boss(Call call, string id)
        {
            foreach (var boss in (IList)Obj.Get(call.State.Player, "RaidBosses") ?? new ArrayList())
                if (Obj.Get<string>(boss, "Id") == id) return boss;
            throw new ServerError("RaidBoss_BossNotOnList", "No raid boss " + id);
        }

        private static object Participants(Call call, string bossId, object response)
        {
            var list = (IList)Obj.NewValue(response, "Participants");
            var world = World(call);
            List<KeyValuePair<string, long>> damage;
            if (world.Damage.TryGetValue(bossId, out damage))
            {
                foreach (var pair in damage)
                {
                    var participant = Types.New("DORTATIA.Protocol.RB.RBParticipant");
                    Obj.Set(participant, "Gamer", world.Gamers[pair.Key]);
                    Obj.Set(participant, "Damage", pair.Value);
                    list.Add(participant);
                }
            }
            return list;
        }

        /// <summary>Marks the boss with the player's damage, the top damage and the participant count.</summary>
        private static void Tally(Call call, object boss)
        {
            List<KeyValuePair<string, long>> damage;
            if (!World(call).Damage.TryGetValue(Obj.Get<string>(boss, "Id"), out damage)) return;
            Obj.Set(boss, "Damage", damage.Where(p => p.Key == call.State.GamerId).Sum(p => p.Value));
            Obj.Set(boss, "TopDamage", damage.Max(p => p.Value));
            Obj.Set(boss, "ParticipantCount", damage.Count);
        }

        private static object Answer(Call call, string typeName, object boss)
        {
            var response = Types.New(typeName);
            Obj.Set(response, "RaidBoss", boss);
            Obj.Set(response, "Participants", Participants(call, Obj.Get<string>(boss, "Id"), response));
            return response;
        }

        /// <summary>One of the player's raid bosses as it stands, with the players who fought it.</summary>
        [Url("rb/details", "DORTATIA.Protocol.RB.RBDetailsRequest")]
        public static object Details(Call call)
        {
            return Answer(call, "DORTATIA.Protocol.RB.RBDetailsResponse", Boss(call, Obj.Get<string>(call.Request, "RaidBossId")));
        }

        /// <summary>
        /// Starts a battle on a living raid boss that has not escaped and has room: takes the activity's battle energy (the power
        /// attack's cost for a power attack) and opens a battle the attack is dealt through.
        /// </summary>
        [Url("rb/battlestart", "DORTATIA.Protocol.RB.RBBattleStartRequest")]
        public static object BattleStart(Call call)
        {
            var boss = Boss(call, Obj.Get<string>(call.Request, "RaidBossId"));
            if (Obj.Get<int>(boss, "CurrentHealth") <= 0)
                throw new ServerError("RaidBoss_BossIsDead", "The raid boss is dead");
            var config = ConfigBoss(call, boss);
            object activity = null;
            foreach (var a in ((IDictionary)Obj.Get(call.Server.Config, "RaidBossActivities")).Values)
                if (Obj.Get<string>(a, "BattleEnergyId") == Obj.Get<string>(config, "DerivedAttackCurrencyId")) activity = a;
            if (activity == null) throw new ServerError("ErrorPopup", "No activity for raid boss " + Obj.Get(boss, "ConfigId"));
            if (Escaped(boss, config))
                throw new ServerError("RaidBoss_BossHasEscaped", "The raid boss has escaped");
            // Room for the finder and the friends they may rally; one who has fought it may fight on.
            List<KeyValuePair<string, long>> fought;
            if (World(call).Damage.TryGetValue(Obj.Get<string>(boss, "Id"), out fought) && !fought.Any(p => p.Key == call.State.GamerId) &&
                fought.Count >= Obj.Get<int>(activity, "MaxRallyFriends") + 1)
                throw new ServerError("RaidBoss_ParticipantListIsFull", "The raid boss has no room left");
            int cost = Obj.Get<bool>(call.Request, "PowerAttack") ? Obj.Get<int>(activity, "PowerAttackEnergyCost") : Obj.Get<int>(activity, "BattleEnergyCost");
            var currencies = (IDictionary)Obj.Get(call.State.Player, "Currencies");
            string energyId = Obj.Get<string>(activity, "BattleEnergyId");
            long energy = currencies.Contains(energyId) ? Obj.Get<long>(currencies[energyId], "Amount") : 0;
            if (energy < cost) throw new ServerError("ErrorPopup", "Attack costs " + cost + ", energy is " + energy);
            Obj.Set(currencies[energyId], "Amount", energy - cost);

            string battleId = Server.NewId("rbb-");
            World(call).Battles[battleId] = Obj.Get<string>(boss, "Id");
            call.ProfileUpdate = call.State.Update("Currencies");
            var response = Answer(call, "DORTATIA.Protocol.RB.RBBattleStartResponse", boss);
            Obj.Set(response, "BattleInstanceId", battleId);
            return response;
        }

        /// <summary>The boss's lifespan has passed since it spawned.</summary>
        private static bool Escaped(object boss, object config)
        {
            return DateTime.UtcNow >= GameTime.ToDateTime(Obj.Get(boss, "SpawnTime")).AddSeconds(Obj.Get<int>(config, "LifespanSeconds"));
        }

        private static object ConfigBoss(Call call, object boss)
        {
            var bosses = (IDictionary)Obj.Get(call.Server.Config, "RaidBosses");
            return bosses[Obj.Get<string>(boss, "ConfigId")];
        }

        /// <summary>
        /// Deals an open battle's damage to its raid boss (health stops at 0), makes the player its
        /// last striker, counts the damage to the player, and closes the battle.
        /// </summary>
        [Url("rb/battleattack", "DORTATIA.Protocol.RB.RBBattleAttackRequest")]
        public static object BattleAttack(Call call)
        {
            var world = World(call);
            string battleId = Obj.Get<string>(call.Request, "BattleInstanceId") ?? "";
            string bossId;
            if (!world.Battles.TryGetValue(battleId, out bossId))
                throw new ServerError("RaidBoss_BattleIsOver", "No open raid battle " + battleId);
            world.Battles.Remove(battleId);
            var boss = Boss(call, bossId);
            int damage = Math.Max(0, Obj.Get<int>(call.Request, "Damage"));
            int health = Obj.Get<int>(boss, "CurrentHealth");
            int dealt = Math.Min(damage, health);
            Obj.Set(boss, "CurrentHealth", health - dealt);
            Obj.Set(boss, "Revision", Obj.Get<int>(boss, "Revision") + 1);

            var gamer = call.State.SocialInfo();
            // As others see the striker: their name (no guild tag here) and their first hero as leader.
            Obj.Set(gamer, "DisplayWithTag", Obj.Get(gamer, "Display"));
            var leader = ((IDictionary)Obj.Get(call.State.Player, "Heroes")).Values.Cast<object>().FirstOrDefault();
            if (leader != null)
            {
                Obj.Set(gamer, "LeaderConfigHeroId", Obj.Get<string>(leader, "ConfigHeroId"));
                Obj.Set(gamer, "ProfileHero", leader);
            }
            world.Gamers[call.State.GamerId] = gamer;
            List<KeyValuePair<string, long>> list;
            if (!world.Damage.TryGetValue(bossId, out list)) world.Damage[bossId] = list = new List<KeyValuePair<string, long>>();
            int at = list.FindIndex(p => p.Key == call.State.GamerId);
            if (at < 0) list.Add(new KeyValuePair<string, long>(call.State.GamerId, dealt));
            else list[at] = new KeyValuePair<string, long>(call.State.GamerId, list[at].Value + dealt);
            if (dealt > 0) Obj.Set(boss, "LastStrikeGamer", gamer);
            Tally(call, boss);

            call.ProfileUpdate = call.State.Update("RaidBosses");
            return Answer(call, "DORTATIA.Protocol.RB.RBBattleAttackResponse", boss);
        }

        /// <summary>
        /// Claims a finished raid boss: a killed one pays, for each of its objectives the player
        /// met, the rewards paired with it (base + growth x the curve's multiplier at the boss's
        /// level); an escaped one pays nothing. Either way the boss leaves the player's list.
        /// </summary>
        [Url("rb/claim", "DORTATIA.Protocol.RB.RBClaimRequest")]
        public static object Claim(Call call)
        {
            string bossId = Obj.Get<string>(call.Request, "RaidBossId");
            var boss = Boss(call, bossId);
            var config = ConfigBoss(call, boss);
            bool killed = Obj.Get<int>(boss, "CurrentHealth") <= 0;
            bool escaped = !killed && Escaped(boss, config);
            if (!killed && !escaped) throw new ServerError("ErrorPopup", "The raid boss is still alive");

            var fields = new List<string> { "RaidBosses" };
            if (killed)
            {
                var world = World(call);
                List<KeyValuePair<string, long>> damage;
                world.Damage.TryGetValue(bossId, out damage);
                damage = damage ?? new List<KeyValuePair<string, long>>();
                string me = call.State.GamerId;
                var last = Obj.Get(boss, "LastStrikeGamer");
                var objectiveIds = (IList)Obj.Get(config, "ObjectiveIds") ?? new ArrayList();
                var rewardIds = (IList)Obj.Get(config, "RewardIds") ?? new ArrayList();
                var objectives = (IDictionary)Obj.Get(call.Server.Config, "RaidBossObjectives");
                var rewards = (IDictionary)Obj.Get(call.Server.Config, "RaidBossRewards");
                var curves = (IDictionary)Obj.Get(call.Server.Config, "RaidBossCurves");
                int level = Obj.Get<int>(boss, "Level");
                for (int i = 0; i < objectiveIds.Count; i++)
                {
                    bool met;
                    switch (Obj.Get(objectives[objectiveIds[i]], "Type").ToString())
                    {
                        case "FirstStrike": met = damage.Count > 0 && damage[0].Key == me; break;
                        case "MostDamage": met = damage.Count > 0 && damage.OrderByDescending(p => p.Value).First().Key == me; break;
                        case "LastStrike": met = last != null && Obj.Get<string>(last, "GamerId") == me; break;
                        case "Participation": met = damage.Any(p => p.Key == me && p.Value > 0); break;
                        default: met = true; break;
                    }
                    if (!met) continue;
                    foreach (var reward in (IList)rewards[rewardIds[i]])
                    {
                        var curve = (IList)curves[Obj.Get<string>(reward, "RewardCurveId")];
                        double multiplier = Obj.Get<double>(curve[level], "Multiplier");
                        int amount = (int)Math.Floor((float)(Obj.Get<int>(reward, "RewardBase") + Obj.Get<double>(reward, "RewardGrowth") * multiplier));
                        string type = Obj.Get(reward, "RewardType").ToString();
                        CraftingUrls.Give(call, type, Obj.Get<string>(reward, "RewardItemId"), amount);
                        fields.Add(type == "Currency" ? "Currencies" : type == "Hero" ? "Heroes" : type + "s");
                    }
                }
            }
            ((IList)Obj.Get(call.State.Player, "RaidBosses")).Remove(boss);
            call.ProfileUpdate = call.State.Update(fields.Distinct().ToArray());
            return Types.New("DORTATIA.Protocol.RB.RBClaimResponse");
        }
    }
}
