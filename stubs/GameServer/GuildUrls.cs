// Stands in for the game server: the guild urls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    public static class GuildUrls
    {
        /// <summary>Creates the player's guild from the request, led by the player, and sends it as a profile change.</summary>
        [Url("guild/create", "DORTATIA.Protocol.Guild.GuildCreateRequest")]
        public static object Create(Call call)
        {
            var player = call.State.Player;
            if (Obj.Get(player, "GuildBasicInfo") != null)
                throw new ServerError("ErrorPopup", "Already in a guild");

            var world = GuildWorld.Of(call.Server);
            world.CheckTaken(Obj.Get<string>(call.Request, "Display"), Obj.Get<string>(call.Request, "DisplayTag"), null);

            var settings = Obj.Get(call.Server.Config, "GuildSettings");
            string guildId = Server.NewId("guild-");
            string frame = Obj.Get<string>(settings, "DefaultFrameAssetId");

            var info = Types.New("DORTATIA.Profile.GuildInfo");
            Obj.Set(info, "GuildId", guildId);
            foreach (var field in new[] { "Display", "DisplayTag", "Description", "LocationId", "JoinType", "GuildEmblemId" })
                Obj.Set(info, field, Obj.Get(call.Request, field));
            Obj.Set(info, "MemberCount", 1);
            Obj.Set(info, "FrameAssetId", frame);

            var basic = Types.New("DORTATIA.Profile.GuildBasicInfo");
            Obj.Set(basic, "GuildId", guildId);
            Obj.Set(basic, "JoinTime", GameTime.From(DateTime.UtcNow));
            Obj.Set(basic, "Display", Obj.Get(call.Request, "Display"));
            Obj.Set(basic, "DisplayTag", Obj.Get(call.Request, "DisplayTag"));
            Obj.Set(basic, "MemberType", Obj.Get(settings, "GuildLeaderType"));
            Obj.Set(basic, "GuildEmblemId", Obj.Get(call.Request, "GuildEmblemId"));
            Obj.Set(basic, "FrameAssetId", frame);

            Obj.Set(player, "GuildInfo", info);
            Obj.Set(player, "GuildBasicInfo", basic);

            // The player is the guild's one member, and the guild is found by others from now on.
            var member = call.State.SocialInfo();
            Obj.Set(member, "GuildBasicInfo", basic);
            var members = (IList)Obj.NewValue(player, "GuildMembers");
            members.Add(member);
            Obj.Set(player, "GuildMembers", members);
            world.Guilds.Add(info);
            world.Members[guildId] = members;
            foreach (var activity in ((IDictionary)Obj.Get(call.Server.Config, "GuildWarActivities")).Values)
                EnterGuildWar(call, info, activity);

            call.ProfileUpdate = call.State.Update("GuildInfo", "GuildBasicInfo", "GuildMembers", "GuildWars");
            return Types.New("DORTATIA.Protocol.Guild.GuildCreateResponse");
        }

        /// <summary>
        /// Enters the player's new guild in a guild war activity, when another guild stands on the
        /// activity's guild leaderboard: the guild stands there too, with no score, in that guild's
        /// league and division, and its current match is against the guild ranked just above it
        /// (below it at the top). The war's positions are the division's ranking, zero-based as
        /// GuildWarInfo keeps them; the match ends with the main phase of the activity's event.
        /// </summary>
        private static void EnterGuildWar(Call call, object info, object activity)
        {
            var world = GuildWorld.Of(call.Server);
            string activityId = Obj.Get<string>(activity, "GuildWarActivityId");
            string leaderboardId = Obj.Get<string>(activity, "GuildLeaderboardId");
            var other = world.Guilds.Find(g => g != info && GuildWorld.Standing(g, leaderboardId) != null);
            if (other == null) return;

            var standing = Types.New("DORTATIA.Profile.GuildLeaderboard");
            Obj.Set(standing, "LeaderboardId", leaderboardId);
            Obj.Set(standing, "GuildLeaderboardLeagueId", Obj.Get(GuildWorld.Standing(other, leaderboardId), "GuildLeaderboardLeagueId"));
            Obj.Set(standing, "DivisionId", Obj.Get(GuildWorld.Standing(other, leaderboardId), "DivisionId"));
            Obj.Set(standing, "YourGuildScore", 0L);
            ((IDictionary)Obj.GetOrNew(info, "GuildLeaderboards"))[leaderboardId] = standing;
            var ranked = world.Ranked(leaderboardId, Obj.Get<string>(standing, "GuildLeaderboardLeagueId"), Obj.Get<int>(standing, "DivisionId"));
            int at = ranked.IndexOf(info);
            Obj.Set(standing, "YourGuildPlacement", at);
            Obj.Set(standing, "TotalGuilds", ranked.Count);

            var match = Types.New("DORTATIA.Profile.GuildWarMatch");
            Obj.Set(match, "MatchId", Server.NewId("match-"));
            Obj.Set(match, "ActivityId", activityId);
            Obj.Set(match, "MyGuild", info);
            Obj.Set(match, "EnemyGuild", ranked[at > 0 ? at - 1 : 1]);
            Obj.Set(match, "MyGuildKillCount", 0);
            Obj.Set(match, "EnemyGuildKillCount", 0);
            var eventIds = (IList<string>)Obj.Get(activity, "EventIds");
            if (eventIds != null && eventIds.Count > 0)
                Obj.Set(match, "EndTime", GameTime.From(MainEnd(((IDictionary)Obj.Get(call.Server.Config, "Events"))[eventIds[0]])));

            var war = Types.New("DORTATIA.Profile.GuildWarInfo");
            Obj.Set(war, "ActivityId", activityId);
            Obj.Set(war, "State", "MatchReady");
            Obj.Set(war, "CurrentMatch", match);
            var positions = (IDictionary)Obj.NewValue(war, "Positions");
            for (int i = 0; i < ranked.Count; i++) positions[i] = PositionInfo(ranked[i], leaderboardId);
            Obj.Set(war, "Positions", positions);
            ((IDictionary)Obj.GetOrNew(call.State.Player, "GuildWars"))[activityId] = war;
        }

        /// <summary>The end of the event's main phase in its cycle now, or in the next cycle once it has passed.</summary>
        private static DateTime MainEnd(object configEvent)
        {
            var end = GameTime.ToDateTime(Obj.Get(configEvent, "MainEndTime"));
            double repeat = Convert.ToDouble(Obj.Get(configEvent, "RepeatSeconds"));
            var now = DateTime.UtcNow;
            if (repeat > 0 && end <= now) end = end.AddSeconds((Math.Floor((now - end).TotalSeconds / repeat) + 1) * repeat);
            return end;
        }

        /// <summary>
        /// Changes the fields the request sets (strings left null and an unset join type stay as
        /// they were) on the player's guild and sends the guild as a profile change.
        /// </summary>
        [Url("guild/edit", "DORTATIA.Protocol.Guild.GuildEditRequest")]
        public static object Edit(Call call)
        {
            var player = call.State.Player;
            var info = Obj.Get(player, "GuildInfo");
            if (info == null) throw new ServerError("Guild_NotFound", "Not in a guild");
            var request = call.Request;
            GuildWorld.Of(call.Server).CheckTaken(Obj.Get<string>(request, "Display"), Obj.Get<string>(request, "DisplayTag"), Obj.Get<string>(info, "GuildId"));

            var basic = Obj.Get(player, "GuildBasicInfo");
            foreach (var field in new[] { "Display", "DisplayTag", "Description", "LocationId", "GuildEmblemId" })
            {
                var value = Obj.Get(request, field);
                if (value == null) continue;
                Obj.Set(info, field, value);
                if (field != "Description" && field != "LocationId") Obj.Set(basic, field, value);
            }
            if (Obj.IsSet(request, "JoinType"))
                Obj.Set(info, "JoinType", Obj.Get(request, "JoinType"));

            call.ProfileUpdate = call.State.Update("GuildInfo", "GuildBasicInfo");
            return Types.New("DORTATIA.Protocol.Guild.GuildEditResponse");
        }

        /// <summary>The guild whose name (or tag) is the search term, any case; none is Guild_NotFound.</summary>
        [Url("guild/search", "DORTATIA.Protocol.Guild.GuildSearchRequest")]
        public static object Search(Call call)
        {
            string term = (Obj.Get<string>(call.Request, "SearchTerm") ?? "").Trim();
            foreach (var guild in GuildWorld.Of(call.Server).Guilds)
            {
                if (string.Equals(Obj.Get<string>(guild, "Display"), term, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(Obj.Get<string>(guild, "DisplayTag"), term, StringComparison.OrdinalIgnoreCase))
                {
                    var response = Types.New("DORTATIA.Protocol.Guild.GuildSearchResponse");
                    Obj.Set(response, "Guild", guild);
                    return response;
                }
            }
            throw new ServerError("Guild_NotFound", "No guild named " + term);
        }

        /// <summary>The guilds other than the player's, of the requested location (an empty one is any), that have room.</summary>
        [Url("guild/suggestions", "DORTATIA.Protocol.Guild.GuildSuggestionsRequest")]
        public static object Suggestions(Call call)
        {
            string location = Obj.Get<string>(call.Request, "LocationId");
            int max = Obj.Get<int>(Obj.Get(call.Server.Config, "GuildSettings"), "MaxMemberCount");
            var own = Obj.Get(call.State.Player, "GuildInfo");
            string ownId = own == null ? null : Obj.Get<string>(own, "GuildId");

            var response = Types.New("DORTATIA.Protocol.Guild.GuildSuggestionsResponse");
            var guilds = (IList)Obj.NewValue(response, "Guilds");
            foreach (var guild in GuildWorld.Of(call.Server).Guilds)
            {
                if (Obj.Get<string>(guild, "GuildId") == ownId || Obj.Get<int>(guild, "MemberCount") >= max) continue;
                if (!string.IsNullOrEmpty(location) && Obj.Get<string>(guild, "LocationId") != location) continue;
                guilds.Add(guild);
            }
            Obj.Set(response, "Guilds", guilds);
            return response;
        }

        /// <summary>The members of the guild asked for.</summary>
        [Url("guild/members", "DORTATIA.Protocol.Guild.GuildMembersListRequest")]
        public static object Members(Call call)
        {
            IList members;
            if (!GuildWorld.Of(call.Server).Members.TryGetValue(Obj.Get<string>(call.Request, "GuildId") ?? "", out members))
                throw new ServerError("Guild_NotFound", "No guild " + Obj.Get(call.Request, "GuildId"));
            var response = Types.New("DORTATIA.Protocol.Guild.GuildMembersListResponse");
            Obj.Set(response, "Members", members);
            return response;
        }

        /// <summary>
        /// Sends an invite to the player's guild to a friend; only member types in the settings'
        /// CanSendGuildInvites may invite. The invites sent are kept in GuildWorld.Invites.
        /// </summary>
        [Url("guild/invite/send", "DORTATIA.Protocol.Guild.GuildInviteSendRequest")]
        public static object InviteSend(Call call)
        {
            var player = call.State.Player;
            var basic = Obj.Get(player, "GuildBasicInfo");
            if (basic == null) throw new ServerError("Guild_NotFound", "Not in a guild");
            var canInvite = (IList)Obj.Get(Obj.Get(call.Server.Config, "GuildSettings"), "CanSendGuildInvites");
            if (canInvite == null || !canInvite.Contains(Obj.Get(basic, "MemberType")))
                throw new ServerError("ErrorPopup", "This member may not invite");
            string gamerId = Obj.Get<string>(call.Request, "GamerId");
            var friends = (IDictionary)Obj.Get(player, "Friends");
            if (gamerId == null || friends == null || !friends.Contains(gamerId))
                throw new ServerError("Invite_PlayerNotExist", "No friend " + gamerId);

            GuildWorld.Of(call.Server).Invites.Add(new KeyValuePair<string, string>(gamerId, Obj.Get<string>(call.Request, "Message")));
            return Types.New("DORTATIA.Protocol.Guild.GuildInviteSendResponse");
        }

        /// <summary>
        /// Sends gifts to members of the player's guild: the sum of the allocations is taken from
        /// the player's gifts of that id and sent back as a profile change.
        /// </summary>
        [Url("gifts/send", "DORTATIA.Protocol.SendGiftsRequest")]
        public static object SendGifts(Call call)
        {
            var player = call.State.Player;
            string giftId = Obj.Get<string>(call.Request, "GiftId");
            var recipients = (IDictionary)Obj.Get(call.Request, "Recipients");
            var info = Obj.Get(player, "GuildInfo");
            if (info == null) throw new ServerError("Guild_NotFound", "Not in a guild");
            IList members;
            GuildWorld.Of(call.Server).Members.TryGetValue(Obj.Get<string>(info, "GuildId"), out members);

            int total = 0;
            foreach (DictionaryEntry entry in recipients ?? new Hashtable())
            {
                bool member = false;
                foreach (var m in members ?? new ArrayList()) member |= Obj.Get<string>(m, "GamerId") == (string)entry.Key;
                if (!member) throw new ServerError("ErrorPopup", "Not a member: " + entry.Key);
                total += (int)entry.Value;
            }
            var gifts = (IDictionary)Obj.Get(player, "Gifts");
            int owned = gifts != null && giftId != null && gifts.Contains(giftId) ? (int)gifts[giftId] : 0;
            if (total <= 0 || total > owned) throw new ServerError("ErrorPopup", "Not enough gifts");
            gifts[giftId] = owned - total;

            call.ProfileUpdate = call.State.Update("Gifts");
            return Types.New("DORTATIA.Protocol.SendGiftsResponse");
        }

        public const int LeaderboardPageSize = 20;

        /// <summary>
        /// The page of a guild leaderboard holding the requested guild, among the guilds of its
        /// league and division ranked by score. Positions are ranks (the top guild is 1), and
        /// RequestedGuildPosition is the guild's rank.
        /// </summary>
        [Url("leaderboard/guild/fetchbyguild", "DORTATIA.Protocol.Leaderboard.GuildLeaderboardFetchGuildRequest")]
        public static object LeaderboardFetchByGuild(Call call)
        {
            string leaderboardId = Obj.Get<string>(call.Request, "GuildLeaderboardId");
            string guildId = Obj.Get<string>(call.Request, "GuildId");
            var world = GuildWorld.Of(call.Server);
            object standing = null;
            foreach (var guild in world.Guilds)
                if (Obj.Get<string>(guild, "GuildId") == guildId) standing = GuildWorld.Standing(guild, leaderboardId);
            if (standing == null) throw new ServerError("Guild_NotFound", "No guild " + guildId + " on " + leaderboardId);

            string leagueId = Obj.Get<string>(standing, "GuildLeaderboardLeagueId");
            int divisionId = Obj.Get<int>(standing, "DivisionId");
            var ranked = world.Ranked(leaderboardId, leagueId, divisionId);
            int position = ranked.FindIndex(g => Obj.Get<string>(g, "GuildId") == guildId);
            var response = LeaderboardPage(ranked, leaderboardId, leagueId, divisionId, (position / LeaderboardPageSize) * LeaderboardPageSize);
            Obj.Set(response, "RequestedGuildPosition", position + 1);
            return response;
        }

        /// <summary>A page of a guild leaderboard's league and division; the page id is the index of the page's first guild in the ranking (none is the first page).</summary>
        [Url("leaderboard/guild/fetchbypage", "DORTATIA.Protocol.Leaderboard.GuildLeaderboardFetchPageRequest")]
        public static object LeaderboardFetchByPage(Call call)
        {
            string leaderboardId = Obj.Get<string>(call.Request, "GuildLeaderboardId");
            string leagueId = Obj.Get<string>(call.Request, "GuildLeaderboardLeagueId");
            int division = Obj.Get<int>(call.Request, "DivisionId");
            string page = Obj.Get<string>(call.Request, "PageId");
            var ranked = GuildWorld.Of(call.Server).Ranked(leaderboardId, leagueId, division);
            var response = LeaderboardPage(ranked, leaderboardId, leagueId, division, string.IsNullOrEmpty(page) ? 0 : int.Parse(page));
            Obj.Set(response, "RequestedGuildPosition", -1);
            return response;
        }

        private static object LeaderboardPage(List<object> ranked, string leaderboardId, string leagueId, int divisionId, int first)
        {
            var response = Types.New("DORTATIA.Protocol.Leaderboard.GuildLeaderboardFetchResponse");
            var positions = (IDictionary)Obj.NewValue(response, "Positions");
            for (int at = first; at < first + LeaderboardPageSize && at < ranked.Count; at++)
            {
                positions[at + 1] = PositionInfo(ranked[at], leaderboardId);
            }
            Obj.Set(response, "TotalGuilds", ranked.Count);
            Obj.Set(response, "Positions", positions);
            Obj.Set(response, "GuildLeaderboardLeagueId", leagueId);
            Obj.Set(response, "DivisionId", divisionId);
            if (first > 0) Obj.Set(response, "PrevPageId", Math.Max(0, first - LeaderboardPageSize).ToString());
            if (first + LeaderboardPageSize < ranked.Count) Obj.Set(response, "NextPageId", (first + LeaderboardPageSize).ToString());
            return response;
        }

        /// <summary>The guild and its score on the leaderboard, as a leaderboard position shows them.</summary>
        private static object PositionInfo(object guild, string leaderboardId)
        {
            var position = Types.New("DORTATIA.Protocol.Leaderboard.GuildLeaderboardPositionInfo");
            Obj.Set(position, "Score", (int)Obj.Get<long>(GuildWorld.Standing(guild, leaderboardId), "YourGuildScore"));
            Obj.Set(position, "GuildInfo", guild);
            return position;
        }

        /// <summary>Marks the player's season results of a guild war activity viewed and sends the guild wars as a profile change.</summary>
        [Url("guildwar/season/viewedresults", "DORTATIA.Protocol.GuildWar.GuildWarSeasonViewedResultsRequest")]
        public static object GuildWarSeasonViewedResults(Call call)
        {
            var wars = (IDictionary)Obj.Get(call.State.Player, "GuildWars");
            string activityId = Obj.Get<string>(call.Request, "ActivityId");
            if (wars == null || activityId == null || !wars.Contains(activityId))
                throw new ServerError("ErrorPopup", "No guild war " + activityId);
            Obj.Set(wars[activityId], "SeasonResultsViewed", true);
            call.ProfileUpdate = call.State.Update("GuildWars");
            return Types.New("DORTATIA.Protocol.GuildWar.GuildWarSeasonViewedResultsResponse");
        }

        /// <summary>
        /// The details of one of the player's current guild war matches: the match from the
        /// player's guild wars, each side's players from the guild members the server knows (see
        /// PlayerInfo; the activity's attacks less those spent in the match, beaten or not), and
        /// each side's score on the activity's guild leaderboard.
        /// </summary>
        [Url("guildwar/matchdetails", "DORTATIA.Protocol.GuildWar.GuildWarMatchDetailsRequest")]
        public static object GuildWarMatchDetails(Call call)
        {
            return MatchDetails(call, Obj.Get<string>(call.Request, "MatchId"));
        }

        /// <summary>
        /// Starts a guild war battle in one of the player's current matches against a player of
        /// the match's enemy guild, for one of the player's attacks in the match (none left is
        /// refused). The battle is known from then on (see GuildWorld.Battles); its one wave is the
        /// defender's team (see PlayerInfo).
        /// </summary>
        [Url("guildwar/battle/start", "DORTATIA.Protocol.GuildWar.GuildWarBattleStartRequest")]
        public static object GuildWarBattleStart(Call call)
        {
            string matchId = Obj.Get<string>(call.Request, "MatchId");
            var match = CurrentMatch(call, matchId);
            var enemyGuild = Obj.Get(match, "EnemyGuild");
            var defender = Player(call, enemyGuild == null ? null : Obj.Get<string>(enemyGuild, "GuildId"), Obj.Get<string>(call.Request, "TargetGamerId"));
            if (defender == null)
                throw new ServerError("GuildWar_BattleEnemy_Expired", "No enemy " + Obj.Get<string>(call.Request, "TargetGamerId") + " in match " + matchId);
            var world = GuildWorld.Of(call.Server);
            var attacker = (matchId, call.State.GamerId);
            int spent;
            world.AttacksSpent.TryGetValue(attacker, out spent);
            if (spent >= Obj.Get<int>(((IDictionary)Obj.Get(call.Server.Config, "GuildWarActivities"))[Obj.Get<string>(match, "ActivityId")], "AttacksPerMatch"))
                throw new ServerError("ErrorPopup", "No attacks left in match " + matchId);
            world.AttacksSpent[attacker] = spent + 1;

            string battleId = Server.NewId("gwb-");
            world.Battles[battleId] = matchId;
            world.BattleDefenders[battleId] = Obj.Get<string>(call.Request, "TargetGamerId");
            var response = Types.New("DORTATIA.Protocol.GuildWar.GuildWarBattleStartResponse");
            Obj.Set(response, "BattleInstanceId", battleId);
            Obj.Set(response, "MissionWaves", DefenderWaves(call, response, defender));
            Obj.Set(response, "ParticipationRewards", Obj.NewValue(response, "ParticipationRewards"));
            Obj.Set(response, "DefenderRelics", Obj.Get(defender, "Relics"));
            return response;
        }

        /// <summary>A practice battle against the defender team of any guild member the server knows.</summary>
        [Url("practice/battle/start", "DORTATIA.Protocol.Battle.PracticeBattleStartRequest")]
        public static object PracticeBattleStart(Call call)
        {
            string targetId = Obj.Get<string>(call.Request, "TargetGamerId");
            object defender = null;
            foreach (string guildId in GuildWorld.Of(call.Server).Members.Keys)
                defender = defender ?? Player(call, guildId, targetId);
            if (defender == null)
                throw new ServerError("ErrorPopup", "No player " + targetId);
            var response = Types.New("DORTATIA.Protocol.Battle.PracticeBattleStartResponse");
            Obj.Set(response, "MissionWaves", DefenderWaves(call, response, defender));
            Obj.Set(response, "DefenderRelics", Obj.Get(defender, "Relics"));
            return response;
        }

        private static object DefenderWaves(Call call, object response, object defender)
        {
            var waves = (IList)Obj.NewValue(response, "MissionWaves");
            waves.Add(PvpUrls.Wave(call, defender, 0));
            return waves;
        }

        /// <summary>
        /// A wave of a known guild war battle is cleared: its one wave (0) is the defender's team,
        /// so the defender is beaten in the match, their heroes killed. The answer is the details
        /// of the match the battle is fought in (as guildwar/matchdetails gives them). An unknown
        /// battle or wave is refused.
        /// </summary>
        [Url("guildwar/battle/waveclear", "DORTATIA.Protocol.GuildWar.GuildWarBattleWaveClearRequest")]
        public static object GuildWarBattleWaveClear(Call call)
        {
            string matchId;
            string battleId = Obj.Get<string>(call.Request, "BattleInstanceId") ?? "";
            var world = GuildWorld.Of(call.Server);
            if (!world.Battles.TryGetValue(battleId, out matchId))
                throw new ServerError("ErrorPopup", "No battle " + battleId);
            if (Obj.Get<int>(call.Request, "WaveNumber") != 0)
                throw new ServerError("ErrorPopup", "No wave " + Obj.Get<int>(call.Request, "WaveNumber") + " in battle " + battleId);
            world.Beaten.Add((matchId, world.BattleDefenders[battleId]));
            return MatchDetails(call, matchId);
        }

        /// <summary>The player's current guild war match of that id.</summary>
        private static object CurrentMatch(Call call, string matchId)
        {
            foreach (DictionaryEntry war in (IDictionary)Obj.Get(call.State.Player, "GuildWars") ?? new Hashtable())
            {
                var current = Obj.Get(war.Value, "CurrentMatch");
                if (current != null && Obj.Get<string>(current, "MatchId") == matchId) return current;
            }
            throw new ServerError("GuildWar_BattleEnemy_Expired", "No current match " + matchId);
        }

        /// <summary>
        /// A member of the guild as a guild war player in the match: the defender team the server
        /// knows for them (none if none), no relics; beaten in the match, they are defeated with
        /// every hero killed; the attacks given less those they spent in the match are left.
        /// </summary>
        private static object PlayerInfo(Call call, string matchId, object member, int attacks)
        {
            var player = Types.New("DORTATIA.Protocol.GuildWar.GuildWarPlayerInfo");
            Obj.Set(player, "SocialBasicInfo", member);
            var world = GuildWorld.Of(call.Server);
            var gamer = (matchId, Obj.Get<string>(member, "GamerId"));
            bool beaten = world.Beaten.Contains(gamer);
            IList heroes;
            if (world.Defenders.TryGetValue(gamer.Item2, out heroes))
            {
                Obj.Set(player, "Heroes", heroes);
                var killed = (IList)Obj.NewValue(player, "HeroesKilled");
                foreach (var hero in heroes) killed.Add(beaten);
                Obj.Set(player, "HeroesKilled", killed);
            }
            int spent;
            world.AttacksSpent.TryGetValue(gamer, out spent);
            Obj.Set(player, "IsDefeated", beaten);
            Obj.Set(player, "RemainingAttacks", attacks - spent);
            Obj.FillRequired(player);
            return player;
        }

        /// <summary>The guild's member of that gamer id as a guild war player (see PlayerInfo), or null.</summary>
        private static object Player(Call call, string guildId, string gamerId)
        {
            IList members;
            if (guildId == null || !GuildWorld.Of(call.Server).Members.TryGetValue(guildId, out members)) return null;
            foreach (var member in members)
                if (Obj.Get<string>(member, "GamerId") == gamerId) return PlayerInfo(call, null, member, 0);
            return null;
        }

        private static object MatchDetails(Call call, string matchId)
        {
            var match = CurrentMatch(call, matchId);

            var activities = (IDictionary)Obj.Get(call.Server.Config, "GuildWarActivities");
            var activity = activities[Obj.Get<string>(match, "ActivityId")];
            string leaderboardId = Obj.Get<string>(activity, "GuildLeaderboardId");
            int attacks = Obj.Get<int>(activity, "AttacksPerMatch");

            var response = Types.New("DORTATIA.Protocol.GuildWar.GuildWarMatchDetailsResponse");
            Obj.Set(response, "Match", match);
            foreach (var side in new[] { new[] { "MyGuild", "OurPlayers", "OurSeasonScore" }, new[] { "EnemyGuild", "TheirPlayers", "TheirSeasonScore" } })
            {
                var guild = Obj.Get(match, side[0]);
                var players = (IList)Obj.NewValue(response, side[1]);
                IList members;
                if (guild != null && GuildWorld.Of(call.Server).Members.TryGetValue(Obj.Get<string>(guild, "GuildId"), out members))
                {
                    foreach (var member in members)
                        players.Add(PlayerInfo(call, matchId, member, attacks));
                }
                Obj.Set(response, side[1], players);
                var standing = guild == null ? null : GuildWorld.Standing(guild, leaderboardId);
                Obj.Set(response, side[2], standing == null ? 0L : Obj.Get<long>(standing, "YourGuildScore"));
            }
            return response;
        }
    }
}
