/*
 * Implements the IStore operations on Android by forwarding each one to the singleton of a Java
 * plugin class over JNI. Each call that reaches the plugin follows one pattern: push a JNI local
 * reference frame, look up the class, fetch its instance through getInstance, invoke one method,
 * then pop the frame. Purchase data comes in as string dictionaries keyed by itemType,
 * originalJson, signature and orderId.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;
using DORTATIA.Protocol;
using DORTATIA.Config;

public class StoreAndroid : MonoBehaviour, IStore
{
    public void Setup()
    {
        Debug.Log("StoreAndroid Setup called");

        // The frame with capacity 100 holds the local references made by the class lookup and the
        // calls below, and popping with IntPtr.Zero releases them without keeping any.
        AndroidJNI.PushLocalFrame(100);
        using (var pluginClass = new AndroidJavaClass("com.garrenex.GoogleStore"))
        {
            Debug.Log("Found StoreClass");

            var store = pluginClass.CallStatic<AndroidJavaObject>("getInstance");
            // The plugin reports whether initialization worked; a false result is only logged, so
            // Setup returns normally either way.
            bool success = store.Call<bool>("initialize");

            if (!success)
            {
                Debug.LogError("initialize failed");
            }
        }
        AndroidJNI.PopLocalFrame(IntPtr.Zero);
    }

    public void PurchaseItem(string vendorProductId)
    {
        AndroidJNI.PushLocalFrame(100);
        using (var pluginClass = new AndroidJavaClass("com.garrenex.GoogleStore"))
        {
            PurchasableOffer offer = IAPProduct.OfferFromPlatformId(vendorProductId);
            // The plugin must know whether to buy as a subscription, and the flag comes from the
            // configured offer type for this platform id.
            bool isSub = offer.OfferType == PurchasableOfferType.Subscription;            
            var store = pluginClass.CallStatic<AndroidJavaObject>("getInstance");
            store.Call("buyWithProductId", vendorProductId, string.Empty, isSub);
        }
        AndroidJNI.PopLocalFrame(IntPtr.Zero);
    }

    //Returns true for subscriptions, which are not consumed
    public bool ConsumeItem(Dictionary<string, string> productExtra)
    {
        // Subscriptions are left unconsumed and true is returned without calling the plugin; a
        // dictionary missing any key read here throws KeyNotFoundException.
        if(productExtra["itemType"].Equals("subs"))
        {
            return true;
        }

        AndroidJNI.PushLocalFrame(100);
        using (var pluginClass = new AndroidJavaClass("com.garrenex.GoogleStore"))
        {
            var store = pluginClass.CallStatic<AndroidJavaObject>("getInstance");
            store.Call("consumeProductPurchase", productExtra["itemType"], productExtra["originalJson"], productExtra["signature"]);
        }
        AndroidJNI.PopLocalFrame(IntPtr.Zero);

        return false;
    }

    public string GetTransactionId(Dictionary<string, string> productExtra)
    {
        string transactionId = string.Empty;
        // Throws KeyNotFoundException when the dictionary has no orderId entry.
        transactionId = productExtra["orderId"];
        return transactionId;
    }

    public void RefreshProductDetails(List<string> productIds)
    {
        // Splits the ids into subscriptions and other products, changing the caller's list in
        // place so it ends up holding only the non-subscription ids. For example, with ids a and s
        // where only s is a subscription, subIds ends as s and productIds as a. Ids with no
        // configured offer stay with the items.
        List<string> subIds = new List<string>();
        for (int i = 0; i < productIds.Count; i++) {
            PurchasableOffer offer = IAPProduct.OfferFromPlatformId(productIds[i]);
            if(offer!=null && offer.OfferType == PurchasableOfferType.Subscription)
            {                
                subIds.Add(productIds[i]);
            }
        }

        for(int i = 0; i < subIds.Count; i++)
        {
            productIds.Remove(subIds[i]);
        }

        string sSubs = StoreManager.ListToCsv(subIds);
        string sItems = StoreManager.ListToCsv(productIds);
        
        AndroidJNI.PushLocalFrame(100);
        using (var pluginClass = new AndroidJavaClass("com.garrenex.GoogleStore"))
        {
            var store = pluginClass.CallStatic<AndroidJavaObject>("getInstance");
            store.Call("refreshProductDetails", sItems, sSubs);
        }
        AndroidJNI.PopLocalFrame(IntPtr.Zero);
    }

    public void FetchUnfinishedTransactions()
    {
        // Subscription purchases are only requested when the player's VIP status is not active.
        bool checkForSubs = !ProfileManager.Player.VipInfo.Active;
        AndroidJNI.PushLocalFrame(100);
        using (var pluginClass = new AndroidJavaClass("com.garrenex.GoogleStore"))
        {
            var store = pluginClass.CallStatic<AndroidJavaObject>("getInstance");
            store.Call("fetchUnfinishedTransactions", checkForSubs);
        }
        AndroidJNI.PopLocalFrame(IntPtr.Zero);
    }
}
