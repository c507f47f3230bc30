/*
 * Bridges the store's native event handler to C# code. Initialize starts the native side through
 * JNI. Instance finds this component under SingletonManager, or creates it there after calling
 * Initialize. Each lowercase handler takes one message string, logs it, usually parses it as JSON,
 * and raises the matching static event. Other scripts subscribe to these static events to react to
 * billing, purchase, consume, restore and refresh outcomes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Collections;

public class IAPStoreEvents : MonoBehaviour {
    /// <summary>
    /// This nested non-generic Action is used by the parameterless events below; the generic
    /// Action&lt;T&gt; forms still resolve to System.Action&lt;T&gt;.
    /// </summary>
    public delegate void Action();

    public delegate void RunLaterDelegate ();

    /// <summary>
    /// Every event starts as an empty delegate, so raising it with no subscribers does not throw;
    /// subscribers should attach with += rather than assign.
    /// </summary>
    public static Action OnBillingNotSupported = delegate {};
    public static Action OnBillingSupported = delegate { };
    public static Action<bool> OnProductPendingExists = delegate { };
    public static Action<string> OnProductConsumeStarted = delegate { };
    public static Action<string> OnProductConsume = delegate { };
    public static Action<string> OnProductPurchaseAlreadyOwned = delegate { };
    public static Action<string> OnProductPurchaseCancelled = delegate { };
    public static Action<string> OnProductPurchaseServiceUnavailable = delegate {};
    public static Action<string> OnProductPurchaseServiceError = delegate { };
    public static Action<string, string, Dictionary<string, string>> OnProductPurchase = delegate { };
    public static Action<string> OnProductPurchaseStarted = delegate { };
    public static Action<int> OnRestoreTransactionsFinished = delegate { };
    public static Action OnRestoreTransactionsStarted = delegate { };
    public static Action OnMarketItemsRefreshStarted = delegate { };
    public static Action<string> OnMarketItemsRefreshFailed = delegate { };
    public static Action<List<Dictionary<string, string>>> OnProductDetailsRefreshed = delegate { };
    public static Action<List<Dictionary<string, string>>> OnUnfinishedTransactionsFetched = delegate { };
    public static Action<string> OnUnfinishedTransactionsFetchFailed = delegate { };
    public static Action<int> OnUnexpectedStoreError = delegate { };
    public static Action OnStoreInitialized = delegate { };
    public static Action OnIabServiceStarted = delegate { };
    public static Action OnIabServiceStopped = delegate { };

    /// <summary>
    /// The coroutine runs on this MonoBehaviour, so the delegate runs only if this object stays
    /// active until the delay ends.
    /// </summary>
    public void RunLater(RunLaterDelegate runLaterDelegate)
    {
        StartCoroutine(RunLaterPriv(runLaterDelegate));
    }

    private IEnumerator RunLaterPriv(RunLaterDelegate runLaterDelegate)
    {
        // WaitForSeconds uses scaled time, so a timeScale of 0 holds the call back indefinitely.
        yield return new WaitForSeconds(0.1f);
        runLaterDelegate();
    }

    public static void Initialize() {
        Debug.Log("Initializing StoreEvents ...");

        // The local frame gives room for the JNI references this call creates, and popping it with
        // IntPtr.Zero frees them all without keeping a result.
        AndroidJNI.PushLocalFrame(100);
        using (AndroidJavaClass jc = new AndroidJavaClass("com.soomla.unity.StoreEventHandler"))
        {
            jc.CallStatic("initialize");
        }
        AndroidJNI.PopLocalFrame (IntPtr.Zero);
    }

    /// <summary>
    /// The message argument is ignored; only the event fires.
    /// </summary>
    public void onBillingSupported(string message) {
        Debug.Log("onBillingSupported");
        OnBillingSupported();
    }

    public void onBillingNotSupported(string message) {
        Debug.Log("onBillingNotSupported");
        OnBillingNotSupported();
    }

    public void onProductConsumeStarted(string message) {
        Debug.Log("onProductConsumeStarted: " + message);
        // Reads the "itemId" string field from the JSON message and passes only that string to
        // subscribers; the same pattern repeats in the item-level handlers below.
        JSONObject popupMsg = new JSONObject(message);
        OnProductConsumeStarted(popupMsg[("itemId")].str);
    }

    public void onProductConsume(string message) {
        Debug.Log("onProductConsume: " + message);
        JSONObject popupMsg = new JSONObject(message);
        OnProductConsume(popupMsg[("itemId")].str);
    }

    public void onProductPurchaseAlreadyOwned(string message) {
        Debug.Log("onProductPurchaseAlreadyOwned: " + message);
        JSONObject popupMsg = new JSONObject(message);
        OnProductPurchaseAlreadyOwned(popupMsg[("itemId")].str);
    }

    public void onProductPurchaseCancelled(string message) {
        Debug.Log("onProductPurchaseCancelled: " + message);
        JSONObject popupMsg = new JSONObject(message);
        OnProductPurchaseCancelled(popupMsg[("itemId")].str);
    }

    public void onProductPurchaseServiceUnavailable(string message) {
        Debug.Log("onProductPurchaseServiceUnavailable: " + message);
        JSONObject popupMsg = new JSONObject(message);
        OnProductPurchaseServiceUnavailable(popupMsg[("itemId")].str);
    }

    public void onProductPurchaseServiceError(string message) {
        Debug.Log("onProductPurchaseServiceError: " + message);
        JSONObject popupMsg = new JSONObject(message);
        OnProductPurchaseServiceError(popupMsg[("itemId")].str);
    }

    /// <summary>
    /// No log line comes before parsing here, unlike the other handlers; the item id is logged only
    /// after payload and extras are read.
    /// </summary>
    public void onProductPurchase(string message) {
        JSONObject popupMsg = new JSONObject(message);
        // Payload stays an empty string when the message has no "payload" field, so subscribers
        // never receive a missing payload.
        string payload = string.Empty;
        Dictionary<string, string> extraPayload = new Dictionary<string, string>();
        if (popupMsg.HasField("payload")) {
            payload = popupMsg["payload"].str;
        }
        
        // Flattens the "extra" object into a string dictionary and skips keys whose value is null.
        // For example, {"itemId":"gem_pack","payload":"p1","extra":{"a":"1"}} raises
        // OnProductPurchase("gem_pack", "p1", {a:"1"}).
        if (popupMsg.HasField("extra")) {
            JSONObject e = popupMsg["extra"];
            if (e.keys != null) {
                foreach (string key in e.keys) {
                    if (e[key] != null) {
                        extraPayload.Add(key, e[key].str);
                    }
                }
            }
        }
        
        Debug.LogFormat("onProductPurchase: {0}", popupMsg["itemId"].str);
        OnProductPurchase(popupMsg["itemId"].str, payload, extraPayload);
    }

    public void onProductPurchaseStarted(string message) {
        Debug.Log("onMarketPurchaseStarted: " + message);
        JSONObject popupMsg = new JSONObject(message);
        OnProductPurchaseStarted(popupMsg[("itemId")].str);
    }

    /// <summary>
    /// Expects the message to be a JSON array; each element becomes one dictionary, in array order.
    /// </summary>
    public void onProductDetailsRefreshed(string message) {
        Debug.Log("onProductDetailsRefreshed: " + message);
        var msg = new JSONObject(message);
        List<Dictionary<string, string>> retVal = new List<Dictionary<string, string>>();
        foreach (JSONObject product in msg.list) {
            retVal.Add(product.ToDictionary());
        }
        OnProductDetailsRefreshed(retVal);
    }

    /// <summary>
    /// Same conversion as onProductDetailsRefreshed, and each product is also logged on its own.
    /// </summary>
    public void onUnfinishedTransactionsFetched(string message) {
        Debug.Log("onUnfinishedTransactionsFetched " + message);
        var msg = new JSONObject(message);
        List<Dictionary<string, string>> products = new List<Dictionary<string, string>>();
        foreach (JSONObject product in msg.list) {
            Debug.LogFormat("product {0}", product.ToString());
            products.Add(product.ToDictionary());
        }
        OnUnfinishedTransactionsFetched(products);
    }

    public void onUnfinishedTransactionsFetchFailed(string message)
    {
        Debug.Log("onUnfinishedTransactionsFetchFailed");
        // Passes the raw message through without parsing it.
        OnUnfinishedTransactionsFetchFailed(message);
    }

    public void onRestoreTransactionsFinished(string message) {
        Debug.Log("onRestoreTransactionsFinished:"+message);
        JSONObject popupMsg = new JSONObject(message);
        // The count arrives as a JSON number and is floored to an int, so 3.0 becomes 3.
        float numTransactions = popupMsg["numTransactions"].f;
        OnRestoreTransactionsFinished(Mathf.FloorToInt(numTransactions));
    }

    public void onRestoreTransactionsStarted(string message) {
        Debug.Log("onRestoreTransactionsStarted");
        OnRestoreTransactionsStarted();
    }

    public void onMarketItemsRefreshStarted(string message) {
        Debug.Log("onMarketItemsRefreshStarted");
        OnMarketItemsRefreshStarted();
    }

    public void onMarketItemsRefreshFailed(string message) {
        Debug.Log("onMarketItemsRefreshFailed");
        JSONObject popupMsg = new JSONObject(message);
        string errorMessage = popupMsg["errorMessage"].str;
        OnMarketItemsRefreshFailed(errorMessage);
    }

    /// <summary>
    /// Unlike the other handlers, this one takes a bool and not a message string.
    /// </summary>
    public void onProductPendingExists(bool exists) {
        Debug.Log("onProductPendingExists");
        OnProductPendingExists(exists);
    }

    /// <summary>
    /// Only logs; no event is raised for this message.
    /// </summary>
    public void onMarketItemsRefreshFinished(string message) {
        Debug.Log("onMarketItemsRefreshFinished: " + message);
    }

    /// <summary>
    /// Delegates to the two-argument overload with alsoPush set to false.
    /// </summary>
    public void onUnexpectedStoreError(string message) {
        onUnexpectedStoreError(message, false);
    }

    public void onUnexpectedStoreError(string message, bool alsoPush) {
        Debug.Log("OnUnexpectedStoreError");
        // The "errorCode" number is cast to int, which truncates toward zero, so 3.0 becomes 3.
        JSONObject popupMsg = new JSONObject(message);
        
        // for BillingClient, the errorCode is returned 
        // see https://developer.android.com/reference/com/android/billingclient/api/BillingClient.BillingResponse
        OnUnexpectedStoreError((int)popupMsg["errorCode"].n);
    }

    public void onStoreInitialized(string message) {
        Debug.Log("onSoomlaStoreInitialized");
        OnStoreInitialized();
    }

    /// <summary>
    /// Only logs.
    /// </summary>
    public void onIabServiceStarted(string message) {
        Debug.Log("onIabServiceStarted");
    }

    /// <summary>
    /// Only logs.
    /// </summary>
    public void onIabServiceStopped(string message) {
        Debug.Log("onIabServiceStopped");
    }
    
    
    
    /// <summary>
    /// The lookup is limited to SingletonManager's children. A new instance is created only when
    /// none is found, and the native side is initialized first. The new GameObject is parented
    /// under SingletonManager, so later calls find it rather than creating another.
    /// </summary>
    public static IAPStoreEvents Instance() {
        IAPStoreEvents inst = SingletonManager.instance.GetComponentInChildren<IAPStoreEvents>();
        if (inst == null) {
            Initialize();
            GameObject eventsObject = new GameObject("StoreEvents", typeof(IAPStoreEvents));
            eventsObject.GetComponent<Transform>().SetParent(SingletonManager.instance.gameObject.transform);
            inst = eventsObject.GetComponent<IAPStoreEvents>();
        }
        return inst;
    }
}
