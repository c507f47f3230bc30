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
            var upgrade = NextHeroMax(call);
            var currency = ((IDictionary)Obj.Get(player, "Currencies"))[Obj.Get<string>(upgrade, "CurrencyId")];
            int cost = Obj.Get<int>(upgrade, "CurrencyCost");
            if (currency == null || Obj.Get<long>(currency, "Amount") < cost)
                throw new ServerError("ErrorPopup", "Not enough " + Obj.Get<string>(upgrade, "CurrencyId"));

            Obj.Set(currency, "Amount", Obj.Get<long>(currency, "Amount") - cost);
            AddHeroMax(call, upgrade);

            call.ProfileUpdate = call.State.Update("Stats", "Currencies", "HeroMaxUpgrade");
            return Types.New("DORTATIA.Protocol.UpgradeHeroMaxResponse");
        }

        /// <summary>The next hero capacity upgrade of the config's HeroMaxUpgrades; fails when none is left.</summary>
        internal static object NextHeroMax(Call call)
        {
            var left = Obj.Get(call.State.Player, "HeroMaxUpgrade");
            long remaining = left == null ? 0 : Obj.Get<long>(left, "Amount");
            var upgrades = (IList)Obj.Get(call.Server.Config, "HeroMaxUpgrades");
            int index = upgrades.Count - (int)remaining;
            if (remaining <= 0 || index < 0) throw new ServerError("ErrorPopup", "No hero capacity upgrade left");
            return upgrades[index];
        }

        /// <summary>Adds the upgrade's slots to Stats.MaxHeroes; one fewer upgrade is left.</summary>
        internal static void AddHeroMax(Call call, object upgrade)
        {
            var stats = Obj.Get(call.State.Player, "Stats");
            Obj.Set(stats, "MaxHeroes", Obj.Get<int>(stats, "MaxHeroes") + Obj.Get<int>(upgrade, "Amount"));
            var left = Obj.Get(call.State.Player, "HeroMaxUpgrade");
            Obj.Set(left, "Amount", Obj.Get<long>(left, "Amount") - 1);
        }
    }
}
