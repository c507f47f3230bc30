/*
 * Drives one offer purchase from the platform purchase through the server grant to consumption,
 * running its steps as coroutines on the StoreManager instance. In the managed flows
 * StoreManager.BuyIAPProduct runs first and the task waits on it. In the self-managed flows the
 * caller supplies the purchase result, and the wait only yields null. Outcomes are stored on the
 * task through IapDidSucceed and IapDidFail, and callers either poll Done or receive the
 * completion callback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol;

public class StoreBuyOfferTask
{
    public StoreBuyOfferTask(string iapProductId)
    {
        this.IapProductId = iapProductId;
        this.Done = false;
    }

    public bool Done { get; private set; }
    /// <summary>
    /// An error exists when either a non-empty message or a server protocol error has been
    /// recorded.
    /// </summary>
    public bool HasError { get { return !string.IsNullOrEmpty(this.Error) || this.ProtocolError != null; } }
    public string Error { get; private set; }
    public Error ProtocolError { get; private set; }
    public string IapProductId { get; private set; }
    public Dictionary<string, string> IapResult { get; private set; }
    /// <summary>
    /// Stays null unless the server accepted the buy offer without error.
    /// </summary>
    public List<StoreOfferReward> Rewards { get; private set; }

    //Go with managed IAP flow
    public void Go()
    {
        StoreManager sm = StoreManager.instance;
        Coroutine iapCr = sm.StartCoroutine(sm.BuyIAPProduct(this.IapProductId));
        sm.StartCoroutine(this.Process(iapCr));
    }

    /// <summary>
    /// Unlike Go, this path only waits for the purchase and reports; it never sends the store buy
    /// offer request or consumes the item.
    /// </summary>
    public void GoWithCallback(DidCompleteCallback completionCallback)
    {
        StoreManager sm = StoreManager.instance;
        Coroutine iapCr = sm.StartCoroutine(sm.BuyIAPProduct(this.IapProductId));
        sm.StartCoroutine(this.ProcessWithCallback(iapCr, completionCallback));
    }

    //Go with self managed IAP flow
    public void Go(Dictionary<string, string> iapResult)
    {
        this.IapResult = iapResult;

        StoreManager sm = StoreManager.instance;
        // Passing null makes the yield in Process wait a single frame before it goes on with the
        // supplied result.
        sm.StartCoroutine(this.Process(null));
    }

    //Go with self managed IAP flow
    public void Go(Dictionary<string, string> iapResult, DidCompleteCallback completionCallback)
    {
        this.IapResult = iapResult;

        StoreManager sm = StoreManager.instance;
        sm.StartCoroutine(this.Process(null, completionCallback));
    }

    /// <summary>
    /// Process reads IapResult, Error and ProtocolError after its wait, so they must be set before
    /// that point to take effect.
    /// </summary>
    public void IapDidSucceed(Dictionary<string, string> result)
    {
        this.IapResult = result;
    }

    public void IapDidFail(string error, Error protocolError)
    {
        this.Error = error;
        this.ProtocolError = protocolError;
    }

    IEnumerator Process(Coroutine iapCr, DidCompleteCallback completion = null)
    {
        //wait for the managed IAP flow, if any, to finish and capture effected inventory changes;
        yield return iapCr;

        //process store buy offer
        if (!this.HasError)
        {
            IAPProduct iapProduct = ConfigManager.Data.IapProducts[this.IapProductId];
            // Sends the platform product id, the purchase result and the offer to the server, then
            // polls each frame until the response is done.
            ThriftServer.ResponseWithErrors<StoreBuyOfferResponse> response = StoreManager.instance.RequestStoreBuyOffer(iapProduct.VendorProductId, this.IapResult, iapProduct.Offer);

            while (!response.done)
            {
                yield return null;
            }

            // An invalid receipt is treated as finished: no analytics and no rewards, but the item
            // is still consumed, and because ProtocolError stays unset the task reports success.
            // Any other server error is stored, and the item is not consumed.
            if (response.error == null || response.error.ErrorReason == ErrorReason.IAP_ReceiptInvalid)
            {
                Debug.Log("StoreBuyOffer completed");
                if (response.error == null)
                {
                    StoreManager.instance.AddAnalyticsIAPTransaction(this.IapResult);
                    this.Rewards = response.payload.Rewards;
                }
                // Waits for consumption to finish before logging and reporting.
                yield return StoreManager.instance.StartConsumeItem(this.IapResult);
            }
            else
            {
                this.ProtocolError = response.error;

                Debug.LogErrorFormat("Error {0}-{1}: {2}", response.error.ErrorReason.ToString(), response.error.ErrorDetails, "StoreBuyOffer");
            }
        }

        //log errors
        if (this.ProtocolError != null)
        {
            Debug.LogErrorFormat("Protocol Error {0}-{1}: {2}", this.ProtocolError.ErrorReason.ToString(), this.ProtocolError.ErrorDetails, "StoreBuyOffer");
        }

        if (!string.IsNullOrEmpty(this.Error))
        {
            Debug.LogErrorFormat("StoreBuyOffer Error {0}", this.Error);
        }

        //let delegate know it's complete
        if (completion != null)
        {
            completion(!this.HasError, this.IapResult);
        }

        // Set last so that pollers see Done only after rewards, errors and the callback are in
        // place.
        this.Done = true;
    }

    IEnumerator ProcessWithCallback(Coroutine iapCr, DidCompleteCallback completionCallback)
    {
        //wait for the managed IAP flow to finish and capture effected inventory changes;
        yield return iapCr;

        //log errors
        if (this.ProtocolError != null)
        {
            Debug.LogErrorFormat("Protocol Error {0}-{1}: {2}", this.ProtocolError.ErrorReason.ToString(), this.ProtocolError.ErrorDetails, "StoreBuyOffer");
        }

        if (!string.IsNullOrEmpty(this.Error))
        {
            Debug.LogErrorFormat("StoreBuyOffer Error {0}", this.Error);
        }

        //let delegate know it's complete
        if (completionCallback != null)
        {
            // Reports success unless an error was recorded on the task during the purchase
            // coroutine.
            completionCallback(!this.HasError, this.IapResult);
        }
        this.Done = true;
    }

    /// <summary>
    /// Receives whether the task ended without error, along with the purchase result, which stays
    /// null if none was recorded.
    /// </summary>
    public delegate void DidCompleteCallback(bool success, Dictionary<string, string> iapResult);
}
