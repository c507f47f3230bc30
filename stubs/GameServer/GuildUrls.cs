// Stands in for the game server: the guild urls.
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

            var settings = Obj.Get(call.Server.Config, "GuildSettings");
            string guildId = "guild-" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            string frame = Obj.Get<string>(settings, "DefaultFrameAssetId");

            var info = Types.New("DORTATIA.Profile.GuildInfo");
            Obj.Set(info, "GuildId", guildId);
            foreach (var field in new[] { "Display", "DisplayTag", "Description", "LocationId", "JoinType", "GuildEmblemId" })
                Obj.Set(info, field, Obj.Get(call.Request, field));
            Obj.Set(info, "MemberCount", 1);
            Obj.Set(info, "FrameAssetId", frame);

            var basic = Types.New("DORTATIA.Profile.GuildBasicInfo");
            Obj.Set(basic, "GuildId", guildId);
            Obj.Set(basic, "JoinTime", Types.Find("DORTATIA.Config.DateTimeUTC").GetProperty("Now").GetValue(null));
            Obj.Set(basic, "Display", Obj.Get(call.Request, "Display"));
            Obj.Set(basic, "DisplayTag", Obj.Get(call.Request, "DisplayTag"));
            Obj.Set(basic, "MemberType", Obj.Get(settings, "GuildLeaderType"));
            Obj.Set(basic, "GuildEmblemId", Obj.Get(call.Request, "GuildEmblemId"));
            Obj.Set(basic, "FrameAssetId", frame);

            Obj.Set(player, "GuildInfo", info);
            Obj.Set(player, "GuildBasicInfo", basic);
            call.ProfileUpdate = call.State.Update("GuildInfo", "GuildBasicInfo");
            return Types.New("DORTATIA.Protocol.Guild.GuildCreateResponse");
        }
    }
}
