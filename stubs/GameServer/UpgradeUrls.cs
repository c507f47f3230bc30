// Stands in for the game server: the upgrade urls.
using System.Collections;

namespace GameServer
{
    public static class UpgradeUrls
    {
        /// <summary>
        /// Sells the next hero capacity upgrade: the profile's HeroMaxUpgrade amount counts the
        /// upgrades left, bought in the order of the config's HeroMaxUpgrades. Takes its cost, adds
        /// its slots to Stats.MaxHeroes and sends the three as a profile change.
        /// </summary>
        [Url("upgrades/heromax", "DORTATIA.Protocol.UpgradeHeroMaxRequest")]
        public static object HeroMax(Call call)
        {
            var player = call.State.Player;
            var left = Obj.Get(player, "HeroMaxUpgrade");
            long remaining = left == null ? 0 : Obj.Get<long>(left, "Amount");
            var upgrades = (IList)Obj.Get(call.Server.Config, "HeroMaxUpgrades");
            int index = upgrades.Count - (int)remaining;
            if (remaining <= 0 || index < 0) throw new ServerError("ErrorPopup", "No hero capacity upgrade left");

            var upgrade = upgrades[index];
            var currency = ((IDictionary)Obj.Get(player, "Currencies"))[Obj.Get<string>(upgrade, "CurrencyId")];
            int cost = Obj.Get<int>(upgrade, "CurrencyCost");
            if (currency == null || Obj.Get<long>(currency, "Amount") < cost)
                throw new ServerError("ErrorPopup", "Not enough " + Obj.Get<string>(upgrade, "CurrencyId"));

            Obj.Set(currency, "Amount", Obj.Get<long>(currency, "Amount") - cost);
            var stats = Obj.Get(player, "Stats");
            Obj.Set(stats, "MaxHeroes", Obj.Get<int>(stats, "MaxHeroes") + Obj.Get<int>(upgrade, "Amount"));
            Obj.Set(left, "Amount", remaining - 1);

            call.ProfileUpdate = call.State.Update("Stats", "Currencies", "HeroMaxUpgrade");
            return Types.New("DORTATIA.Protocol.UpgradeHeroMaxResponse");
        }
    }
}
