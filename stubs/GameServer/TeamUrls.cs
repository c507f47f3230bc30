// Stands in for the game server: the team urls.
using System.Collections;

namespace GameServer
{
    public static class TeamUrls
    {
        /// <summary>
        /// Keeps each requested team in place of the player's team of the same TeamIndex and sends
        /// the teams back as a profile change. A team may only hold heroes and relics the player
        /// owns (an empty id is an empty slot).
        /// </summary>
        [Url("team/equip", "DORTATIA.Protocol.EquipTeamsRequest")]
        public static object Equip(Call call)
        {
            var player = call.State.Player;
            var teams = (IList)Obj.Get(player, "Teams");
            foreach (var team in (IList)Obj.Get(call.Request, "Teams"))
            {
                CheckOwned(team, "HeroIds", (IDictionary)Obj.Get(player, "Heroes"));
                CheckOwned(team, "RelicIds", (IDictionary)Obj.Get(player, "Relics"));

                int index = Obj.Get<int>(team, "TeamIndex");
                int at = -1;
                for (int i = 0; i < teams.Count; i++)
                    if (Obj.Get<int>(teams[i], "TeamIndex") == index) at = i;
                if (at < 0) throw new ServerError("ErrorPopup", "No team " + index);
                teams[at] = team;
            }

            call.ProfileUpdate = call.State.Update("Teams");
            return Types.New("DORTATIA.Protocol.EquipTeamsResponse");
        }

        private static void CheckOwned(object team, string slots, IDictionary owned)
        {
            var ids = (IList)Obj.Get(team, slots);
            if (ids == null) return;
            foreach (string id in ids)
                if (!string.IsNullOrEmpty(id) && (owned == null || !owned.Contains(id)))
                    throw new ServerError("ErrorPopup", "Not owned: " + id);
        }
    }
}
