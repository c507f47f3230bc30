// Stands in for the game server: gacha offers (bought through store/purchase) and the loot box urls (store/skiplootbox skips the rest of a box).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
    public static class GachaUrls
    {
        private static readonly Random random = new Random();

        /// <summary>One group of a loot box in the server's own loot table (data/loot.json).</summary>
        public class LootGroup
        {
            public string ItemType { get; set; }
            public List<string> ItemIds { get; set; }
        }

        /// <summary>
        /// Buys a gacha offer with its currency (store/purchase with OfferType Gacha): takes the cost,
        /// then each of the offer's packs draws its count from its loot box. A draw picks a group of
        /// the box (in a box the player holds, by the draws each group has left, which it then uses;
        /// a box with none left is completed) and one of the group's items, and gives it. A hero
        /// reward names the player's new hero (its HeroId) at its level.
        /// </summary>
        public static object Purchase(Call call, string offerId)
        {
            var config = call.Server.Config;
            var offers = (IDictionary)Obj.Get(config, "GachaOffers");
            if (offers == null || offerId == null || !offers.Contains(offerId))
                throw new ServerError("ErrorPopup", "Unknown gacha offer " + offerId);
            var offer = offers[offerId];
            if (Obj.Get<bool>(offer, "IsIAP"))
                throw new ServerError("ErrorPopup", "Gacha offer " + offerId + " is sold through the app store");

            var player = call.State.Player;
            var packs = (IDictionary)Obj.Get(config, "GachaPacks");
            var boxes = (IDictionary)Obj.Get(player, "LootBoxes");
            foreach (string id in (IList)Obj.Get(offer, "GachaPackIds") ?? new ArrayList())
            {
                string boxId = Obj.Get<string>(offer, "LootBoxId") ?? Obj.Get<string>(packs[id], "LootBoxId");
                var progress = boxes != null && boxes.Contains(boxId) ? (IDictionary)Obj.Get(boxes[boxId], "Groups") : null;
                int left = 0;
                foreach (var group in progress == null ? new ArrayList() : (ICollection)progress.Values) left += Obj.Get<int>(group, "Total") - Obj.Get<int>(group, "Used");
                if (progress != null && left < Obj.Get<int>(packs[id], "Draws"))
                    throw new ServerError("ErrorPopup", "Loot box " + boxId + " has " + left + " draws left");
            }

            StoreUrls.Spend(call, Obj.Get<string>(offer, "CurrencyId"), Obj.Get<int>(offer, "CurrencyCost"));

            // The loot table: loot box id, then loot box group id, then what the group gives.
            var table = call.Server.ReadTable<Dictionary<string, Dictionary<string, LootGroup>>>("loot.json");
            var rewards = Types.NewList("DORTATIA.Protocol.PurchaseReward");
            string packId = null;
            foreach (string id in (IList)Obj.Get(offer, "GachaPackIds") ?? new ArrayList())
            {
                packId = id;
                var pack = packs[id];
                string boxId = Obj.Get<string>(offer, "LootBoxId") ?? Obj.Get<string>(pack, "LootBoxId");
                if (!table.ContainsKey(boxId))
                    throw new ServerError("ErrorPopup", "Loot box " + boxId + " has no loot");
                var info = boxes != null && boxes.Contains(boxId) ? boxes[boxId] : null;
                for (int draw = 0; draw < Obj.Get<int>(pack, "Draws"); draw++)
                {
                    string groupId = DrawGroup(table[boxId], info);
                    if (groupId == null)
                        throw new ServerError("ErrorPopup", "Loot box " + boxId + " is empty");
                    var group = table[boxId][groupId];
                    var heroes = (IDictionary)Obj.Get(player, "Heroes");
                    var heroIds = new HashSet<object>(heroes.Keys.Cast<object>());
                    var reward = CraftingUrls.Give(call, group.ItemType, group.ItemIds[random.Next(group.ItemIds.Count)], 1);
                    if (group.ItemType == "Hero")
                    {
                        // A drawn hero is named by the player's new hero, at its level (0).
                        foreach (var heroId in heroes.Keys)
                            if (!heroIds.Contains(heroId)) Obj.Set(reward, "ItemId", heroId);
                        Obj.Set(reward, "ItemAmount", 0);
                    }
                    Obj.Set(reward, "LootBoxGroupId", groupId);
                    rewards.Add(reward);
                }
            }
            call.ProfileUpdate = call.State.Update("Currencies", "Catalysts", "Gifts", "Scrolls", "Heroes", "HeroHistories", "LootBoxes");

            var result = Types.New("DORTATIA.Protocol.PurchasePack");
            Obj.Set(result, "RewardType", "Gacha");
            Obj.Set(result, "Rewards", rewards);
            Obj.Set(result, "GachaPackId", packId);
            var response = Types.New("DORTATIA.Protocol.PurchaseOfferResponse");
            Obj.Set(response, "Pack", result);
            return response;
        }

        private static string DrawGroup(Dictionary<string, LootGroup> groups, object info)
        {
            var progress = info == null ? null : (IDictionary)Obj.Get(info, "Groups");
            if (progress == null)
            {
                var ids = new List<string>(groups.Keys);
                return ids[random.Next(ids.Count)];
            }
            int left = 0;
            foreach (var group in progress.Values) left += Obj.Get<int>(group, "Total") - Obj.Get<int>(group, "Used");
            if (left <= 0) return null;
            int pick = random.Next(left);
            foreach (DictionaryEntry entry in progress)
            {
                int groupLeft = Obj.Get<int>(entry.Value, "Total") - Obj.Get<int>(entry.Value, "Used");
                if (pick >= groupLeft)
                {
                    pick -= groupLeft;
                    continue;
                }
                Obj.Set(entry.Value, "Used", Obj.Get<int>(entry.Value, "Used") + 1);
                if (left == 1) Obj.Set(info, "Status", "Completed");
                return (string)entry.Key;
            }
            return null;
        }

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

            Obj.Set(info, "Status", "Completed");
            Obj.Set(info, "SkipAvailable", false);
            foreach (DictionaryEntry entry in (IDictionary)Obj.Get(call.Server.Config, "LootBoxes") ?? new Hashtable())
            {
                if (Obj.Get<string>(entry.Value, "PrereqLootBoxId") != boxId || !boxes.Contains(entry.Key)) continue;
                Obj.Set(boxes[entry.Key], "Status", "Active");
            }

            call.ProfileUpdate = call.State.Update("LootBoxes");
            return Types.New("DORTATIA.Protocol.SkipLootBoxResponse");
        }
    }
}
