// Stands in for Google Play Billing: the app store's payment and its signed purchase records. Nothing is paid unless a test's own call pays it.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;

namespace Billing
{
    public static class PlayBilling
    {
        // The store's signing key; a purchase record signed with it is one this store paid.
        private static readonly byte[] key = RandomNumberGenerator.GetBytes(32);
        private static int orders;

        /// <summary>
        /// Pays for the product (a test's own call; nothing else pays) and returns the message the
        /// store plugin then sends the game for the paid purchase (IAPStoreEvents.onProductPurchase):
        /// the product as "itemId", and in "extra" the item type ("inapp" or "subs"), the signed
        /// purchase record ("originalJson", "signature"), "orderId" and "productId".
        /// </summary>
        public static string Pay(string productId, string itemType = "inapp")
        {
            string orderId = "GPA.stand-in-" + System.Threading.Interlocked.Increment(ref orders);
            string originalJson = JsonSerializer.Serialize(new Dictionary<string, string>
            {
                { "orderId", orderId },
                { "productId", productId },
                { "purchaseToken", Guid.NewGuid().ToString("N") }
            });
            var extra = new Dictionary<string, string>
            {
                { "itemType", itemType },
                { "originalJson", originalJson },
                { "signature", Sign(originalJson) },
                { "orderId", orderId },
                { "productId", productId }
            };
            return JsonSerializer.Serialize(new Dictionary<string, object>
            {
                { "itemId", productId },
                { "payload", "" },
                { "extra", extra }
            });
        }

        /// <summary>
        /// Whether the purchase record is one this store signed, i.e. paid; the server's check.
        /// </summary>
        public static bool IsPaid(string originalJson, string signature)
        {
            if (string.IsNullOrEmpty(originalJson) || string.IsNullOrEmpty(signature)) return false;
            return CryptographicOperations.FixedTimeEquals(Encoding.ASCII.GetBytes(Sign(originalJson)), Encoding.ASCII.GetBytes(signature));
        }

        private static string Sign(string originalJson)
        {
            using (var hmac = new HMACSHA256(key))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(originalJson)));
        }
    }
}
