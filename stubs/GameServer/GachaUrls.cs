// Stands in for the game server: the loot box urls (store/skiplootbox skips the rest of a box).
using System.Collections;

namespace GameServer
{
    public static class GachaUrls
    {
        /// <summary>
        /// Skips one of the player's loot boxes when its skip is available: the box is completed,
        /// and the boxes that wait for it (PrereqLootBoxId) open.
        /// </summary>
        [Url("store/skiplootbox", "DORTATIA.Protocol.SkipLootBoxRequest")]
        public static object SkipLootBox(Call call)
        {
            string boxId = Obj.Get<string>(call.Request, "LootBoxId");
            var boxes = (IDictionary)Obj.Get(call.State.Player, "LootBoxes");
            if (boxes == null || boxId == null || !boxes.Contains(boxId))
                throw new ServerError("ErrorPopup", "No loot box " + boxId);
            var info = boxes[boxId];
            if (!Obj.Get<bool>(info, "SkipAvailable"))
                throw new ServerError("ErrorPopup", "Loot box " + boxId + " cannot be skipped");

            var status = Types.Find("DORTATIA.Profile.LootBoxStatus");
            Obj.Set(info, "Status", System.Enum.Parse(status, "Completed"));
            Obj.Set(info, "SkipAvailable", false);
            foreach (DictionaryEntry entry in (IDictionary)Obj.Get(call.Server.Config, "LootBoxes") ?? new Hashtable())
            {
                if (Obj.Get<string>(entry.Value, "PrereqLootBoxId") != boxId || !boxes.Contains(entry.Key)) continue;
                Obj.Set(boxes[entry.Key], "Status", System.Enum.Parse(status, "Active"));
            }

            call.ProfileUpdate = call.State.Update("LootBoxes");
            return Types.New("DORTATIA.Protocol.SkipLootBoxResponse");
        }
    }
}
