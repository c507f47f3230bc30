using System.Text;
using UnityEngine;

/// <summary>
/// Reports the game's analytics events. This build has no analytics service, so each event is
/// written to the log as its name and fields.
/// </summary>
public partial class Analytics : Singleton<Analytics>
{
    public void TutorialStep(string state)
    {
        var e = new DORTATIA.Analytics.Events.TutorialStep();
        e.Id = state;
        LogEvent(e.Ec + e.En, "event", e);
    }

    public void ChangeLeaderboardUp(DORTATIA.Profile.Leaderboard leaderboard, int oldPlacement, int newPlacement)
    {
        LogEvent("ChangeLeaderboardUp", "leaderboard", leaderboard.LeaderboardId, "from", oldPlacement, "to", newPlacement);
    }

    public void ChangeCurrencyAmount(string currencyId, long oldAmount, long newAmount)
    {
        LogEvent("ChangeCurrencyAmount", "currency", currencyId, "from", oldAmount, "to", newAmount);
    }

    public void GuildMemberCountChange(DORTATIA.Profile.GuildInfo guild, int oldCount, int newCount)
    {
        var e = new DORTATIA.Analytics.Events.GuildMemberCountChange();
        e.Guildmembers = guild.MemberCount;
        e.Guildtag = guild.DisplayTag;
        e.Guildlocation = guild.LocationId;
        e.Guildjointype = guild.JoinType.ToString();
        e.Initialqty = oldCount;
        e.Finalqty = newCount;
        LogEvent(e.Ec + e.En, "event", e);
    }

    /// <summary>
    /// A button that leads from one screen to another.
    /// </summary>
    public void NavigationButtonPress(string fromScene, string fromInfo, string toScene, string toInfo = "")
    {
        var e = new DORTATIA.Analytics.Events.NavigationButtonPress();
        e.Details = string.Format("{0}|{1}", fromScene, fromInfo);
        e.Reason = string.Format("{0}|{1}", toScene, toInfo);
        LogEvent(e.Ec + e.En, "event", e);
    }

    /// <summary>
    /// A screen and what it showed, as purchase events carry them: "scene|info".
    /// </summary>
    public static string SerializedScreenDetails(Scene scene, string info)
    {
        return string.Format("{0}|{1}", scene, info);
    }

    /// <summary>
    /// A store product bought; purchaseType tells how it was paid.
    /// </summary>
    public void PurchaseStoreProduct(DORTATIA.Config.StoreProduct product, string purchaseType, string screenDetails)
    {
        var e = new DORTATIA.Analytics.Events.SpendPurchase();
        e.Id = product.StoreProductId;
        e.Itmtyp = product.ItemType.ToString();
        e.Itmid = product.ItemId;
        e.Itmqty = product.Amount;
        e.Reason = purchaseType;
        e.Details = screenDetails;
        LogEvent(e.Ec + e.En, "event", e);
    }

    /// <summary>
    /// A subscription offer bought.
    /// </summary>
    public void PurchaseSubscriptionOffer(DORTATIA.Config.SubscriptionOffer offer, string screenDetails)
    {
        var e = new DORTATIA.Analytics.Events.SpendPurchase();
        e.Id = offer.OfferId;
        e.Reason = "Subscription";
        e.Details = screenDetails;
        LogEvent(e.Ec + e.En, "event", e);
    }

    /// <summary>
    /// A gacha offer bought; a buy-again on the results screen is a respin.
    /// </summary>
    public void PurchaseGachaOffer(string gachaOfferId, DORTATIA.Protocol.PurchasePack pack, string screenDetails, bool isRespin)
    {
        var e = new DORTATIA.Analytics.Events.SpendPurchase();
        e.Id = gachaOfferId;
        e.Iid = pack.GachaPackId;
        e.Itmtyp = pack.RewardType.ToString();
        e.Itmqty = pack.Rewards.Count;
        e.Reason = isRespin ? "Respin" : "Purchase";
        e.Details = screenDetails;
        LogEvent(e.Ec + e.En, "event", e);
    }

    /// <summary>
    /// A purchase the app store paid and the server confirmed.
    /// </summary>
    public void IapTransaction(string transactionId, string vendorProductId, string priceDisplay)
    {
        var e = new DORTATIA.Analytics.Events.IapTransaction();
        e.Id = transactionId;
        e.Itmid = vendorProductId;
        e.Itmtyp = "iap";
        LogEvent(e.Ec + e.En, "event", e, "price", priceDisplay);
    }

    /// <summary>
    /// Logs "Analytics: Name(field=value, ...)"; fields come as name, value pairs.
    /// </summary>
    protected void LogEvent(string name, params object[] fields)
    {
        var sb = new StringBuilder("Analytics: ").Append(name).Append("(");
        for (int i = 0; i + 1 < fields.Length; i += 2)
        {
            if (i > 0) sb.Append(", ");
            sb.Append(fields[i]).Append("=").Append(fields[i + 1]);
        }
        Debug.Log(sb.Append(")").ToString());
    }
}
