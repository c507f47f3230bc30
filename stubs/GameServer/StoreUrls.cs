// Stands in for the game server: the store and IAP urls (offers paid in a currency, manual restocks, app-store purchases confirmed from the billing stand-in's signed records).
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameServer
{
    public static class StoreUrls
    {
        /// <summary>
        /// Buys a card offer with its currency: checks the stock and the balance, takes the cost,
        /// gives the product and counts the purchase.
        /// </summary>
        [Url("store/purchase", "DORTATIA.Protocol.PurchaseOfferRequest")]
        public static object Purchase(Call call)
        {
            string offerId = Obj.Get<string>(call.Request, "OfferId");
            string offerType = Obj.Get(call.Request, "OfferType").ToString();
            if (offerType == "Gacha")
                return GachaUrls.Purchase(call, offerId);
            if (offerType != "Card")
                throw new ServerError("ErrorPopup", "Offers of type " + offerType + " are not sold here");
            var offer = Lookup(call.Server.Config, "CardOffers", offerId);

            var player = call.State.Player;
            RestockDue(call);
            var purchased = (IDictionary)Obj.GetOrNew(player, "CardOffersPurchased");
            int max = Obj.Get<int>(offer, "MaxInventory");
            int bought = purchased.Contains(offerId) ? (int)purchased[offerId] : 0;
            if (max > 0 && bought >= max)
                throw new ServerError("ErrorPopup", "Offer " + offerId + " is sold out");

            Spend(call, Obj.Get<string>(offer, "CurrencyId"), Obj.Get<int>(offer, "CurrencyCost"));
            var reward = Give(call, Obj.Get(offer, "ProductType").ToString(), Obj.Get<string>(offer, "ProductId"), Obj.Get<int>(offer, "ProductAmount"));
            purchased[offerId] = bought + 1;
            long period = RestockPeriod(call.Server.Config, offerId);
            if (period >= 0)
                lock (countedInPeriod) countedInPeriod[offerId] = period;
            call.ProfileUpdate = call.State.Update("Currencies", "CardOffersPurchased");

            var response = Types.New("DORTATIA.Protocol.PurchaseOfferResponse");
            Obj.Set(response, "Pack", Pack("Card", reward));
            return response;
        }

        /// <summary>
        /// Buys a store product: with its billing currency, or from a Google Play purchase record
        /// that the billing stand-in signed. An editor purchase has no store behind it and is refused.
        /// </summary>
        [Url("iap/purchase", "DORTATIA.Protocol.IAP.PurchaseItemRequest")]
        public static object PurchaseItem(Call call)
        {
            object reward;
            var currency = Obj.Get(call.Request, "CurrencyPayload");
            var google = Obj.Get(call.Request, "GooglePayload");
            if (currency != null)
            {
                var product = Lookup(call.Server.Config, "StoreProducts", Obj.Get<string>(currency, "StoreProductId"));
                Spend(call, Obj.Get<string>(product, "BillingCurrencyId"), Obj.Get<int>(product, "BillingPrice"));
                reward = Give(call, Obj.Get(product, "ItemType").ToString(), Obj.Get<string>(product, "ItemId"), Obj.Get<int>(product, "Amount"));
            }
            else if (google != null)
            {
                CheckReceipt(Obj.Get<string>(google, "OriginalJson"), Obj.Get<string>(google, "Signature"));
                reward = GiveOffer(call, IapProductOfVendor(call, Obj.Get<string>(google, "ProductId")));
            }
            else
            {
                throw new ServerError("IAP_ReceiptInvalid", "No purchase record");
            }
            call.ProfileUpdate = call.State.Update("Currencies", "CardOffersPurchased", "RecurringProducts");

            var response = Types.New("DORTATIA.Protocol.IAP.PurchaseItemResponse");
            Obj.Set(response, "Pack", Pack("LegacyStoreProduct", reward));
            return response;
        }

        /// <summary>
        /// Confirms an app-store purchase of an offer from the store's signed purchase record and
        /// gives the offer's rewards.
        /// </summary>
        [Url("store/buyofferiap", "DORTATIA.Protocol.StoreBuyOfferRequest")]
        public static object BuyOfferIap(Call call)
        {
            var extra = (IDictionary)Obj.Get(call.Request, "ProductExtra");
            CheckReceipt(extra == null ? null : extra["originalJson"] as string, extra == null ? null : extra["signature"] as string);
            var reward = GiveOffer(call, IapProductOfVendor(call, Obj.Get<string>(call.Request, "VendorProductId")));
            call.ProfileUpdate = call.State.Update("Currencies", "CardOffersPurchased", "RecurringProducts");

            // The stand-in gives currencies only (see Give), carried as a currency loot reward.
            var loot = Types.New("DORTATIA.Protocol.LootReward");
            Obj.Set(loot, "CurrencyId", Obj.Get(reward, "ItemId"));
            Obj.Set(loot, "CurrencyAmount", Obj.Get(reward, "ItemAmount"));
            var storeReward = Types.New("DORTATIA.Protocol.StoreOfferReward");
            Obj.Set(storeReward, "Reward", loot);
            var response = Types.New("DORTATIA.Protocol.StoreBuyOfferResponse");
            Obj.Set(response, "Rewards", List("DORTATIA.Protocol.StoreOfferReward", storeReward));
            return response;
        }

        /// <summary>
        /// Restocks a store that allows it by hand: the purchase counts of its card offers start over.
        /// </summary>
        [Url("store/restock", "DORTATIA.Protocol.RestockStoreRequest")]
        public static object Restock(Call call)
        {
            string storeId = Obj.Get<string>(call.Request, "StoreId");
            var store = Lookup(call.Server.Config, "Stores", storeId);
            if (!Obj.Get<bool>(store, "CanBeRestockedManually"))
                throw new ServerError("ErrorPopup", "Store " + storeId + " cannot be restocked");

            var purchased = (IDictionary)Obj.Get(call.State.Player, "CardOffersPurchased");
            var inventories = (IDictionary)Obj.Get(call.Server.Config, "StoreInventories");
            if (purchased != null && inventories != null && inventories.Contains(storeId))
            {
                foreach (var item in (IEnumerable)inventories[storeId])
                {
                    if (Obj.Get(item, "OfferType").ToString() == "Card") purchased.Remove(Obj.Get<string>(item, "OfferId"));
                }
            }
            call.ProfileUpdate = call.State.Update("CardOffersPurchased");
            return Types.New("DORTATIA.Protocol.RestockStoreResponse");
        }

        // The restock period in which each restocking card offer's purchases were counted.
        private static readonly Dictionary<string, long> countedInPeriod = new Dictionary<string, long>();

        /// <summary>
        /// Timed restocks: the purchase counts of a card offer in a store with a restock timer start
        /// over once that store's restock time (the client's Store.GetNextRestockTime: whole
        /// RestockTimerMinutes from the Unix epoch) has passed since they were counted.
        /// </summary>
        internal static void RestockDue(Call call)
        {
            var purchased = (IDictionary)Obj.Get(call.State.Player, "CardOffersPurchased");
            if (purchased == null) return;
            lock (countedInPeriod)
            {
                foreach (var offerId in new List<string>(countedInPeriod.Keys))
                {
                    if (countedInPeriod[offerId] == RestockPeriod(call.Server.Config, offerId)) continue;
                    purchased.Remove(offerId);
                    countedInPeriod.Remove(offerId);
                }
            }
        }

        /// <summary>
        /// The number of the restock period now for a card offer that restocks (not DoesNotRestock,
        /// in a store with a restock timer; the first such store counts), else -1.
        /// </summary>
        private static long RestockPeriod(object config, string offerId)
        {
            var offers = (IDictionary)Obj.Get(config, "CardOffers");
            if (offers == null || !offers.Contains(offerId) || Obj.Get<bool>(offers[offerId], "DoesNotRestock")) return -1;
            foreach (DictionaryEntry entry in (IDictionary)Obj.Get(config, "StoreInventories") ?? new Hashtable())
            {
                double minutes = Obj.Get<double>(Lookup(config, "Stores", (string)entry.Key), "RestockTimerMinutes");
                if (minutes <= 0) continue;
                foreach (var item in (IEnumerable)entry.Value)
                {
                    if (Obj.Get(item, "OfferType").ToString() == "Card" && Obj.Get<string>(item, "OfferId") == offerId)
                        return (long)Math.Floor((DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds / (minutes * 60.0));
                }
            }
            return -1;
        }

        // Purchase records already delivered, so one payment gives once.
        private static readonly HashSet<string> delivered = new HashSet<string>();

        private static void CheckReceipt(string originalJson, string signature)
        {
            if (!Billing.PlayBilling.IsPaid(originalJson, signature))
                throw new ServerError("IAP_ReceiptInvalid", "The purchase record is not signed by the store");
            lock (delivered)
            {
                if (!delivered.Add(originalJson))
                    throw new ServerError("IAP_ReceiptInvalid", "The purchase was already delivered");
            }
        }

        private static object IapProductOfVendor(Call call, string vendorProductId)
        {
            foreach (DictionaryEntry entry in (IDictionary)Obj.Get(call.Server.Config, "IapProducts") ?? new Hashtable())
            {
                if (Obj.Get<string>(entry.Value, "VendorProductId") == vendorProductId) return entry.Value;
            }
            throw new ServerError("IAP_ReceiptInvalid", "Unknown product " + vendorProductId);
        }

        /// <summary>
        /// Gives what the IAP product's offer sells: a card offer's product, or a store product (a
        /// recurring one becomes the player's recurring product with all its claims).
        /// </summary>
        private static object GiveOffer(Call call, object iapProduct)
        {
            string iapProductId = Obj.Get<string>(iapProduct, "IapProductId");
            string offerId = Obj.Get<string>(iapProduct, "OfferId");
            var config = call.Server.Config;
            var cardOffers = (IDictionary)Obj.Get(config, "CardOffers");
            if (offerId != null && cardOffers != null && cardOffers.Contains(offerId))
            {
                var offer = cardOffers[offerId];
                return Give(call, Obj.Get(offer, "ProductType").ToString(), Obj.Get<string>(offer, "ProductId"), Obj.Get<int>(offer, "ProductAmount"));
            }
            foreach (DictionaryEntry entry in (IDictionary)Obj.Get(config, "StoreProducts") ?? new Hashtable())
            {
                var product = entry.Value;
                if (Obj.Get<string>(product, "IapProductId") != iapProductId) continue;
                if (Obj.Get<bool>(product, "Recurring")) return GiveRecurring(call, product);
                return Give(call, Obj.Get(product, "ItemType").ToString(), Obj.Get<string>(product, "ItemId"), Obj.Get<int>(product, "Amount"));
            }
            throw new ServerError("IAP_ReceiptInvalid", "No offer sells " + iapProductId);
        }

        private static object GiveRecurring(Call call, object product)
        {
            string storeProductId = Obj.Get<string>(product, "StoreProductId");
            int count = Obj.Get<int>(product, "RecurringCount");
            var now = DateTime.UtcNow;
            var recurring = Types.New("DORTATIA.Profile.RecurringProduct");
            Obj.Set(recurring, "StoreProductId", storeProductId);
            Obj.Set(recurring, "NextClaimTime", GameTime.From(now));
            Obj.Set(recurring, "EndTime", GameTime.From(now.AddSeconds((double)count * Obj.Get<int>(product, "RecurringSeconds"))));
            Obj.Set(recurring, "RemainingClaims", count);
            Obj.Set(recurring, "ProductInstanceId", Guid.NewGuid().ToString("N"));

            var products = (IDictionary)Obj.GetOrNew(call.State.Player, "RecurringProducts");
            products[storeProductId] = recurring;
            return CraftingUrls.Reward(Obj.Get(product, "ItemType").ToString(), Obj.Get<string>(product, "ItemId"), Obj.Get<int>(product, "Amount"));
        }

        private static object Lookup(object config, string table, string id)
        {
            var entries = (IDictionary)Obj.Get(config, table);
            if (id == null || entries == null || !entries.Contains(id))
                throw new ServerError("ErrorPopup", "Unknown " + table + " entry " + id);
            return entries[id];
        }

        internal static object PlayerCurrency(Call call, string currencyId)
        {
            var currencies = (IDictionary)Obj.Get(call.State.Player, "Currencies");
            if (!currencies.Contains(currencyId))
            {
                var created = Types.New("DORTATIA.Profile.Currency");
                Obj.Set(created, "ConfigCurrencyId", currencyId);
                currencies[currencyId] = created;
            }
            return currencies[currencyId];
        }

        internal static void Spend(Call call, string currencyId, long cost)
        {
            var currency = PlayerCurrency(call, currencyId);
            long amount = Obj.Get<long>(currency, "Amount");
            if (amount < cost)
                throw new ServerError("ErrorPopup", "Offer costs " + cost + ", balance is " + amount);
            Obj.Set(currency, "Amount", amount - cost);
        }

        /// <summary>Gives a currency; other kinds of items are not kept by this stand-in.</summary>
        private static object Give(Call call, string itemType, string itemId, int amount)
        {
            if (itemType != "Currency")
                throw new ServerError("ErrorPopup", "Items of type " + itemType + " are not given by this server");
            return CraftingUrls.Give(call, itemType, itemId, amount);
        }

        private static object Pack(string rewardType, object reward)
        {
            var pack = Types.New("DORTATIA.Protocol.PurchasePack");
            Obj.Set(pack, "RewardType", rewardType);
            Obj.Set(pack, "Rewards", List("DORTATIA.Protocol.PurchaseReward", reward));
            return pack;
        }

        private static IList List(string elementType, object element)
        {
            var list = Types.NewList(elementType);
            list.Add(element);
            return list;
        }
    }
}
