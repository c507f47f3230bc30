// Stands in for the game server: crate/redeem opens a crate the player holds and gives its contents (from the server's own crate table, data/crates.json).
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    public static class CrateUrls
    {
        /// <summary>One item a crate holds, in the server's crate table.</summary>
        public class CrateItem
        {
            public string ItemType { get; set; }
            public string ItemId { get; set; }
            public int Amount { get; set; }
        }

        /// <summary>
        /// Takes one of the crate from the player and gives what the crate table says it holds;
        /// answers the PurchasePack of those rewards. A crate not held or not in the table fails.
        /// </summary>
        [Url("crate/redeem", "DORTATIA.Protocol.CrateRedeemRequest")]
        public static object Redeem(Call call)
        {
            string crateId = Obj.Get<string>(call.Request, "CrateId");
            var table = call.Server.ReadTable<Dictionary<string, List<CrateItem>>>("crates.json");
            var crates = (IDictionary)Obj.Get(call.State.Player, "Crates");
            if (crateId == null || crates == null || !crates.Contains(crateId) || (int)crates[crateId] < 1)
                throw new ServerError("ErrorPopup", "No crate " + crateId + " to open");
            if (!table.ContainsKey(crateId))
                throw new ServerError("ErrorPopup", "Unknown crate " + crateId);

            crates[crateId] = (int)crates[crateId] - 1;
            var rewards = Types.NewList("DORTATIA.Protocol.PurchaseReward");
            foreach (var item in table[crateId])
                rewards.Add(CraftingUrls.Give(call, item.ItemType, item.ItemId, item.Amount));

            call.ProfileUpdate = call.State.Update("Crates", "Currencies", "Catalysts", "Gifts", "Scrolls", "Heroes", "HeroHistories");
            var pack = Types.New("DORTATIA.Protocol.PurchasePack");
            Obj.Set(pack, "Rewards", rewards);
            return pack;
        }
    }
}
