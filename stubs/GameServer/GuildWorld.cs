// Stands in for the game server: the guilds other than the player's, seeded from data/guilds.json, with their members, their defender teams, the invites sent, the guild war battles started and what they changed in their matches.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace GameServer
{
    /// <summary>
    /// Every guild the server knows (the player's own once created), its members by guild id, the
    /// members' defender teams by gamer id, the invites sent (gamer id, message) and the guild war
    /// battles started (battle instance id -> match id, and -> the defender's gamer id), the attacks
    /// each player has spent in a match ((match id, gamer id) -> count) and the players beaten in a
    /// match ((match id, gamer id)). guilds.json is an array of
    /// { "Guild": GuildInfo, "Members": [SocialBasicInfo...], "Defenders": { gamer id: [Hero...] } }.
    /// </summary>
    public class GuildWorld
    {
        private static readonly ConditionalWeakTable<Server, GuildWorld> worlds = new ConditionalWeakTable<Server, GuildWorld>();

        public List<object> Guilds { get; private set; } = new List<object>();
        public Dictionary<string, IList> Members { get; private set; } = new Dictionary<string, IList>();
        public List<KeyValuePair<string, string>> Invites { get; private set; } = new List<KeyValuePair<string, string>>();
        public Dictionary<string, IList> Defenders { get; private set; } = new Dictionary<string, IList>();
        public Dictionary<string, string> Battles { get; private set; } = new Dictionary<string, string>();
        public Dictionary<string, string> BattleDefenders { get; private set; } = new Dictionary<string, string>();
        public Dictionary<(string, string), int> AttacksSpent { get; private set; } = new Dictionary<(string, string), int>();
        public HashSet<(string, string)> Beaten { get; private set; } = new HashSet<(string, string)>();

        public static GuildWorld Of(Server server)
        {
            lock (worlds) return worlds.GetValue(server, s => Load(Path.Combine(s.DataFolder, "guilds.json")));
        }

        private static GuildWorld Load(string path)
        {
            var world = new GuildWorld();
            var membersType = typeof(List<>).MakeGenericType(Types.Find("DORTATIA.Profile.SocialBasicInfo"));
            var heroesType = typeof(List<>).MakeGenericType(Types.Find("DORTATIA.Profile.Hero"));
            using (var document = JsonDocument.Parse(File.ReadAllText(path)))
            {
                foreach (var entry in document.RootElement.EnumerateArray())
                {
                    var guild = Json.Map(entry.GetProperty("Guild"), Types.Find("DORTATIA.Profile.GuildInfo"), "guilds.Guild");
                    world.Guilds.Add(guild);
                    world.Members[Obj.Get<string>(guild, "GuildId")] = (IList)Json.Map(entry.GetProperty("Members"), membersType, "guilds.Members");
                    JsonElement defenders;
                    if (entry.TryGetProperty("Defenders", out defenders))
                        foreach (var team in defenders.EnumerateObject())
                            world.Defenders[team.Name] = (IList)Json.Map(team.Value, heroesType, "guilds.Defenders." + team.Name);
                }
            }
            return world;
        }

        /// <summary>Guild_DisplayTaken, Guild_DisplayTagTaken or Guild_DisplayAndTagTaken when another guild (not ownId) has the name or tag, any case.</summary>
        public void CheckTaken(string display, string tag, string ownId)
        {
            bool displayTaken = false, tagTaken = false;
            foreach (var guild in Guilds)
            {
                if (Obj.Get<string>(guild, "GuildId") == ownId) continue;
                displayTaken |= display != null && string.Equals(Obj.Get<string>(guild, "Display"), display, StringComparison.OrdinalIgnoreCase);
                tagTaken |= tag != null && string.Equals(Obj.Get<string>(guild, "DisplayTag"), tag, StringComparison.OrdinalIgnoreCase);
            }
            if (displayTaken && tagTaken) throw new ServerError("Guild_DisplayAndTagTaken", display + " [" + tag + "]");
            if (displayTaken) throw new ServerError("Guild_DisplayTaken", display);
            if (tagTaken) throw new ServerError("Guild_DisplayTagTaken", tag);
        }

        /// <summary>
        /// The guilds standing on a guild leaderboard in one league and division, best score first
        /// (rank 1 first).
        /// </summary>
        public List<object> Ranked(string leaderboardId, string leagueId, int divisionId)
        {
            var ranked = new List<object>();
            foreach (var guild in Guilds)
            {
                var standing = Standing(guild, leaderboardId);
                if (standing != null && Obj.Get<string>(standing, "GuildLeaderboardLeagueId") == leagueId && Obj.Get<int>(standing, "DivisionId") == divisionId)
                    ranked.Add(guild);
            }
            ranked.Sort((a, b) => Obj.Get<long>(Standing(b, leaderboardId), "YourGuildScore").CompareTo(Obj.Get<long>(Standing(a, leaderboardId), "YourGuildScore")));
            return ranked;
        }

        /// <summary>The guild's standing (a Profile.GuildLeaderboard) on the leaderboard, or null.</summary>
        public static object Standing(object guild, string leaderboardId)
        {
            var standings = (IDictionary)Obj.Get(guild, "GuildLeaderboards");
            return standings != null && leaderboardId != null && standings.Contains(leaderboardId) ? standings[leaderboardId] : null;
        }
    }
}
