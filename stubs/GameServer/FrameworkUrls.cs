// Stands in for the game server: the urls of the framework's screens (tutorial hints, debug screen cheats).
using System;
using System.Collections;

namespace GameServer
{
    public static class FrameworkUrls
    {
        /// <summary>Records a hint as shown to the player.</summary>
        [Url("tutorial/shownhint", "DORTATIA.Protocol.ShownHintRequest")]
        public static object ShownHint(Call call)
        {
            call.State.ShownHints.Add(Obj.Get<string>(call.Request, "HintId"));
            return Types.New("DORTATIA.Protocol.ShownHintResponse");
        }

        /// <summary>Gives the player a new hero (level 1, no xp) of every configured hero it does not own yet.</summary>
        [Url("debug/giveheroes", "DORTATIA.Protocol.Debug.GiveHeroesRequest")]
        public static object GiveHeroes(Call call)
        {
            var owned = (IDictionary)Obj.Get(call.State.Player, "Heroes");
            var ownedConfigIds = new System.Collections.Generic.HashSet<string>();
            foreach (var hero in owned.Values) ownedConfigIds.Add(Obj.Get<string>(hero, "ConfigHeroId"));

            foreach (string configHeroId in ((IDictionary)Obj.Get(call.Server.Config, "Heroes")).Keys)
            {
                if (!ownedConfigIds.Contains(configHeroId)) call.State.AddHero(configHeroId);
            }
            call.ProfileUpdate = call.State.Update("Heroes");
            return Types.New("DORTATIA.Protocol.Debug.GiveHeroesResponse");
        }

        /// <summary>Adds the requested amount to one of the player's currencies.</summary>
        [Url("debug/givecurrency", "DORTATIA.Protocol.Debug.GiveCurrencyRequest")]
        public static object GiveCurrency(Call call)
        {
            string currencyId = Obj.Get<string>(call.Request, "CurrencyId");
            var currencies = (IDictionary)Obj.Get(call.State.Player, "Currencies");
            var currency = currencies[currencyId];
            if (currency == null)
                throw new ServerError("Unknown", "No currency " + currencyId);
            Obj.Set(currency, "Amount", Convert.ToInt64(Obj.Get(currency, "Amount")) + Convert.ToInt64(Obj.Get(call.Request, "Amount")));
            call.ProfileUpdate = call.State.Update("Currencies");
            return Types.New("DORTATIA.Protocol.Debug.GiveCurrencyResponse");
        }

        /// <summary>Forgets every tutorial state the player has passed.</summary>
        [Url("debug/clearalltutorialstates", "DORTATIA.Protocol.Debug.ClearAllTutorialStatesRequest")]
        public static object ClearAllTutorialStates(Call call)
        {
            Obj.Set(call.State.Player, "TutorialStates", new System.Collections.Generic.List<string>());
            call.ProfileUpdate = call.State.Update("TutorialStates");
            return Types.New("DORTATIA.Protocol.Debug.ClearAllTutorialStatesResponse");
        }
    }
}
