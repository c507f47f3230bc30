// Stands in for the game server: the urls of start-up (authentication, profile fetch).
using System;

namespace GameServer
{
    public static class StartUrls
    {
        public static readonly TimeSpan SessionLength = TimeSpan.FromDays(1);

        [Url("authenticate/auth", "DORTATIA.Protocol.Auth.AuthRequest")]
        public static object Authenticate(Call call)
        {
            var response = Types.New("DORTATIA.Protocol.Auth.AuthResponse");
            Obj.Set(response, "SessionToken", call.State.NewSession());
            Obj.Set(response, "GamerId", call.State.GamerId);
            Obj.Set(response, "Expires", DateTimeOffset.UtcNow.Add(SessionLength).ToUnixTimeMilliseconds());
            return response;
        }

        [Url("profile/fetch", "DORTATIA.Protocol.ProfileFetchRequest")]
        public static object FetchProfile(Call call)
        {
            RaidBossUrls.SpawnBosses(call);
            StoreUrls.RestockDue(call);
            var response = Types.New("DORTATIA.Protocol.ProfileFetchResponse");
            Obj.Set(response, "Player", call.State.Player);
            Obj.Set(response, "ConfigVersion", call.Server.ConfigVersion);
            Obj.Set(response, "ConfigUrl", "config");
            return response;
        }
    }
}
