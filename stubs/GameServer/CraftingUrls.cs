// Stands in for the game server: the crafting urls (forge/craftall crafts recipes from the player's holdings).
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    public static class CraftingUrls
    {
        /// <summary>
        /// Crafts every requested recipe in turn: takes each ingredient (the ingredient and its
        /// alternatives count together), gives the recipe's highlighted items and marks the recipe
        /// crafted. A recipe already crafted or not satisfied fails the whole request.
        /// </summary>
        [Url("forge/craftall", "DORTATIA.Protocol.ForgeCraftAllRequest")]
        public static object CraftAll(Call call)
        {
            var config = call.Server.Config;
            var player = call.State.Player;
            var recipes = (IDictionary)Obj.Get(config, "CraftingRecipes");
            var alternatives = (IDictionary)Obj.Get(config, "CraftingRecipeAlternatives");
            var completed = Obj.GetOrNew(player, "CompletedCraftingRecipeIds");
            var rewards = Types.NewList("DORTATIA.Protocol.PurchaseReward");

            foreach (string recipeId in (IList)Obj.Get(call.Request, "CraftingRecipeIds"))
            {
                if (recipes == null || !recipes.Contains(recipeId))
                    throw new ServerError("ErrorPopup", "Unknown recipe " + recipeId);
                if ((bool)completed.GetType().GetMethod("Contains").Invoke(completed, new object[] { recipeId }))
                    throw new ServerError("ErrorPopup", "Recipe " + recipeId + " is already crafted");
                var recipe = recipes[recipeId];
                bool fromHistory = Obj.Get(recipe, "CraftingRecipeType").ToString() == "AwardFromHistory";

                var types = (IList)Obj.Get(recipe, "IngredientTypes");
                var ids = (IList)Obj.Get(recipe, "IngredientIds");
                var amounts = (IList)Obj.Get(recipe, "IngredientAmounts");
                for (int i = 0; i < ids.Count; i++)
                {
                    string type = types[i].ToString();
                    var accepted = Accepted(alternatives, recipeId, (string)ids[i]);
                    if (fromHistory && type == "Hero")
                    {
                        if (!EverOwned(player, accepted))
                            throw new ServerError("ErrorPopup", "Recipe " + recipeId + " needs a hero once owned: " + ids[i]);
                        continue;
                    }
                    Take(call, type, accepted, (int)amounts[i], recipeId);
                }

                var resultTypes = (IList)Obj.Get(recipe, "HighlightedTypes");
                var resultIds = (IList)Obj.Get(recipe, "HighlightedIds");
                var resultAmounts = (IList)Obj.Get(recipe, "HighlightedAmounts");
                for (int i = 0; resultIds != null && i < resultIds.Count; i++)
                    rewards.Add(Give(call, resultTypes[i].ToString(), (string)resultIds[i], (int)resultAmounts[i]));

                completed.GetType().GetMethod("Add").Invoke(completed, new object[] { recipeId });
            }

            call.ProfileUpdate = call.State.Update("Currencies", "Catalysts", "Gifts", "Scrolls", "Heroes", "Relics", "HeroHistories", "CompletedCraftingRecipeIds");
            var response = Types.New("DORTATIA.Protocol.ForgeCraftResponse");
            Obj.Set(response, "Rewards", rewards);
            return response;
        }

        /// <summary>The ingredient id followed by the recipe's alternatives for it.</summary>
        private static List<string> Accepted(IDictionary alternatives, string recipeId, string ingredientId)
        {
            var accepted = new List<string> { ingredientId };
            if (alternatives == null || !alternatives.Contains(recipeId)) return accepted;
            foreach (var alternative in (IList)alternatives[recipeId])
            {
                if (Obj.Get<string>(alternative, "IngredientId") != ingredientId) continue;
                foreach (string id in (IList)Obj.Get(alternative, "AlternativeIds")) accepted.Add(id);
                break;
            }
            return accepted;
        }

        private static bool EverOwned(object player, List<string> heroIds)
        {
            var histories = (IDictionary)Obj.Get(player, "HeroHistories");
            foreach (var id in heroIds)
                if (histories != null && histories.Contains(id) && histories[id].ToString() == "Owned") return true;
            return false;
        }

        /// <summary>Takes the amount from the accepted ids in turn; fails when they hold too little together.</summary>
        private static void Take(Call call, string type, List<string> accepted, int amount, string recipeId)
        {
            var player = call.State.Player;
            int left = amount;
            switch (type)
            {
                case "Currency":
                    var currencies = (IDictionary)Obj.Get(player, "Currencies");
                    long total = 0;
                    foreach (var id in accepted) if (currencies.Contains(id)) total += Obj.Get<long>(currencies[id], "Amount");
                    if (total < amount) break;
                    foreach (var id in accepted)
                    {
                        if (left == 0 || !currencies.Contains(id)) continue;
                        long held = Obj.Get<long>(currencies[id], "Amount");
                        long taken = Math.Min(held, left);
                        Obj.Set(currencies[id], "Amount", held - taken);
                        left -= (int)taken;
                    }
                    break;
                case "Catalyst":
                case "Gift":
                case "Scroll":
                    var counts = (IDictionary)Obj.Get(player, type + "s");
                    int sum = 0;
                    foreach (var id in accepted) if (counts != null && counts.Contains(id)) sum += (int)counts[id];
                    if (sum < amount) break;
                    foreach (var id in accepted)
                    {
                        if (left == 0 || !counts.Contains(id)) continue;
                        int taken = Math.Min((int)counts[id], left);
                        counts[id] = (int)counts[id] - taken;
                        left -= taken;
                    }
                    break;
                case "Hero":
                case "Relic":
                    // One owned hero or relic of an accepted kind per unit, not on a team.
                    var owned = (IDictionary)Obj.Get(player, type == "Hero" ? "Heroes" : "Relics");
                    var onTeams = OnTeams(player, type == "Hero" ? "HeroIds" : "RelicIds");
                    var picked = new List<object>();
                    foreach (DictionaryEntry entry in owned ?? new Hashtable())
                    {
                        if (picked.Count == amount) break;
                        if (accepted.Contains(Obj.Get<string>(entry.Value, "Config" + type + "Id")) && !onTeams.Contains((string)entry.Key)) picked.Add(entry.Key);
                    }
                    if (picked.Count < amount) break;
                    foreach (var key in picked) owned.Remove(key);
                    left = 0;
                    break;
                default:
                    throw new ServerError("ErrorPopup", "Ingredients of type " + type + " are not taken by this server");
            }
            if (left > 0)
                throw new ServerError("ErrorPopup", "Recipe " + recipeId + " needs " + amount + " of " + accepted[0]);
        }

        /// <summary>The hero (or relic) ids on the player's teams.</summary>
        internal static HashSet<string> OnTeams(object player, string slots)
        {
            var ids = new HashSet<string>();
            foreach (var team in (IList)Obj.Get(player, "Teams") ?? new ArrayList())
                foreach (string id in (IList)Obj.Get(team, slots) ?? new ArrayList()) ids.Add(id);
            return ids;
        }

        /// <summary>Gives a currency, a catalyst, a gift, a scroll or a new hero (level 0, marked new and owned).</summary>
        public static object Give(Call call, string type, string id, int amount)
        {
            var player = call.State.Player;
            switch (type)
            {
                case "Currency":
                    var currency = StoreUrls.PlayerCurrency(call, id);
                    Obj.Set(currency, "Amount", Obj.Get<long>(currency, "Amount") + amount);
                    break;
                case "Catalyst":
                case "Gift":
                case "Scroll":
                    var counts = (IDictionary)Obj.GetOrNew(player, type + "s");
                    counts[id] = (counts.Contains(id) ? (int)counts[id] : 0) + amount;
                    break;
                case "Hero":
                    for (int i = 0; i < amount; i++) call.State.AddHero(id);
                    var histories = (IDictionary)Obj.GetOrNew(player, "HeroHistories");
                    histories[id] = Enum.Parse(Types.Find("DORTATIA.Profile.HeroHistory"), "Owned");
                    break;
                default:
                    throw new ServerError("ErrorPopup", "Items of type " + type + " are not given by this server");
            }
            return Reward(type, id, amount);
        }

        /// <summary>The PurchaseReward that tells of an item given.</summary>
        internal static object Reward(string itemType, string itemId, int amount)
        {
            var reward = Types.New("DORTATIA.Protocol.PurchaseReward");
            Obj.Set(reward, "ItemType", itemType);
            Obj.Set(reward, "ItemId", itemId);
            Obj.Set(reward, "ItemAmount", amount);
            return reward;
        }
    }
}
