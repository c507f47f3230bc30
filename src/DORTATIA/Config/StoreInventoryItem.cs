/*
 * Describes one store inventory entry as a Thrift-serialized record and resolves it against loaded
 * data into a concrete offer. Read fills the stored fields from a protocol and rejects the record
 * unless all seven required fields arrived. Write emits the required fields back, adding optional
 * fields only when their isset flag is on. Setup must run after loading: it looks up the offer
 * named by OfferType and OfferId, caches it, and copies cost, rank, VIP and show-condition values
 * into the derived properties. The visibility, inventory, restock, step-up and purchase-id members
 * then branch on OfferType, reading either the cached offer or a fresh lookup in
 * ConfigManager.Data.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

namespace DORTATIA.Config
{
  [Serializable]
  public class StoreInventoryItem : IConfigSetup, TAbstractBase, TBase
  {
    /// <summary>
    /// Holds the offer resolved by Setup and is null until then. The typed accessors below cast it
    /// with as, so each returns null unless the cached offer has that runtime type.
    /// </summary>
    private TBase offer;
    private bool _inlinePurchase;
    private bool _ignoreStockHide;
    private bool _hideSoldOut;
    private string _assetId;
    private List<string> _templateIds;
    private List<TemplatePrefetch> _templatePrefetch;
    private string _localizedDisplay;
    /// <summary>
    /// Records which optional fields were assigned through their setters. Write and ToString emit
    /// an optional field only when its flag is true, and a default struct has every flag false.
    /// </summary>
    public StoreInventoryItem.Isset __isset;

    /// <summary>
    /// Leaves every field at its default and the offer unresolved. Read or the setters fill it, and
    /// Setup must follow before any offer-dependent member is used.
    /// </summary>
    public StoreInventoryItem()
    {
    }

    /// <summary>
    /// Assigns the seven fields that Read requires. It does not touch optional fields or isset
    /// flags and does not call Setup.
    /// </summary>
    public StoreInventoryItem(string storeId, OfferType offerType, string offerId, LocalizedString display, List<string> eventIds, EventPhases eventPhases, int displayOrder)
      : this()
    {
      this.StoreId = storeId;
      this.OfferType = offerType;
      this.OfferId = offerId;
      this.Display = display;
      this.EventIds = eventIds;
      this.EventPhases = eventPhases;
      this.DisplayOrder = displayOrder;
    }

    /// <summary>
    /// Null for any OfferType but Gacha, and also before Setup runs, so the Gacha-based members
    /// below need Setup to have run first.
    /// </summary>
    public GachaOffer Gacha
    {
      get
      {
        return this.offer as GachaOffer;
      }
    }

    public CardOffer Card
    {
      get
      {
        return this.offer as CardOffer;
      }
    }

    public LegacyStoreProductOffer LegacyStoreProduct
    {
      get
      {
        return this.offer as LegacyStoreProductOffer;
      }
    }

    public SubscriptionOffer SubscriptionOffer
    {
      get
      {
        return this.offer as SubscriptionOffer;
      }
    }

    public InboxCampaignOffer InboxCampaignOffer
    {
      get
      {
        return this.offer as InboxCampaignOffer;
      }
    }

    public GemOffer GemOffer
    {
      get
      {
        return this.offer as GemOffer;
      }
    }

    public GemPassOffer GemPassOffer
    {
      get
      {
        return this.offer as GemPassOffer;
      }
    }

    /// <summary>
    /// Resolves OfferId in the collection that matches OfferType and refreshes the derived
    /// properties. Every derived value is reset first, so a repeated call never keeps numbers from
    /// an earlier offer. Example: a Subscription item ends with CurrencyCost 0, CurrencyId empty,
    /// ranks and VIP levels 0 and ShowCondition.Always, because its case only caches the offer.
    /// </summary>
    public void Setup(Data data)
    {
      // The store lookup happens for every offer type, though only the Gacha and Card cases pass
      // the store on.
      Store store = data.Stores[this.StoreId];
      // These reset defaults hold for any case below that does not override them.
      this.CurrencyCost = 0;
      this.CurrencyId = string.Empty;
      this.ShowRank = 0;
      this.HideRank = 0;
      this.UnlockVipLevel = 0;
      this.HideVipLevel = 0;
      this.ShowCondition = ShowCondition.Always;
      switch (this.OfferType)
      {
        case OfferType.Gacha:
          this.offer = data.GachaOffers[this.OfferId];
          this.CurrencyCost = this.Gacha.CurrencyCost;
          this.CurrencyId = this.Gacha.CurrencyId;
          this.ShowRank = this.Gacha.ShowRank;
          this.HideRank = this.Gacha.HideRank;
          this.UnlockVipLevel = this.Gacha.UnlockVipLevel;
          this.HideVipLevel = this.Gacha.HideVipLevel;
          // Registers this store with the gacha offer; CanBeRestockedByStore later asks the offer
          // IsMemberOfStore.
          this.Gacha.AddStoreMembership(data, store);
          break;
        // Card copies the same six values as Gacha and also registers the store, but leaves
        // ShowCondition at Always.
        case OfferType.Card:
          this.offer = data.CardOffers[this.OfferId];
          this.CurrencyCost = this.Card.CurrencyCost;
          this.CurrencyId = this.Card.CurrencyId;
          this.ShowRank = this.Card.ShowRank;
          this.HideRank = this.Card.HideRank;
          this.UnlockVipLevel = this.Card.UnlockVipLevel;
          this.HideVipLevel = this.Card.HideVipLevel;
          this.Card.AddStoreMembership(data, store);
          break;
        // Subscription and LegacyStoreProduct only cache the offer, so all derived values stay at
        // the reset defaults.
        case OfferType.Subscription:
          this.offer = data.SubscriptionOffers[this.OfferId];
          break;
        case OfferType.LegacyStoreProduct:
          this.offer = data.LegacyStoreProductOffers[this.OfferId];
          break;
        // InboxCampaign copies currency like Gacha and Card, and also overrides ShowCondition like
        // Gem and GemPass.
        case OfferType.InboxCampaign:
          this.offer = data.InboxCampaignOffers[this.OfferId];
          this.CurrencyCost = this.InboxCampaignOffer.CurrencyCost;
          this.CurrencyId = this.InboxCampaignOffer.CurrencyId;
          this.ShowRank = this.InboxCampaignOffer.ShowRank;
          this.HideRank = this.InboxCampaignOffer.HideRank;
          this.UnlockVipLevel = this.InboxCampaignOffer.UnlockVipLevel;
          this.HideVipLevel = this.InboxCampaignOffer.HideVipLevel;
          this.ShowCondition = this.InboxCampaignOffer.ShowCondition;
          break;
        // Gem and GemPass take ranks, VIP levels and show condition from the offer but keep
        // CurrencyCost 0 and CurrencyId empty from the reset above.
        case OfferType.Gem:
          this.offer = data.GemOffers[this.OfferId];
          this.ShowRank = this.GemOffer.ShowRank;
          this.HideRank = this.GemOffer.HideRank;
          this.UnlockVipLevel = this.GemOffer.UnlockVipLevel;
          this.HideVipLevel = this.GemOffer.HideVipLevel;
          this.ShowCondition = this.GemOffer.ShowCondition;
          break;
        case OfferType.GemPass:
          this.offer = data.GemPassOffers[this.OfferId];
          this.ShowRank = this.GemPassOffer.ShowRank;
          this.HideRank = this.GemPassOffer.HideRank;
          this.UnlockVipLevel = this.GemPassOffer.UnlockVipLevel;
          this.HideVipLevel = this.GemPassOffer.HideVipLevel;
          this.ShowCondition = this.GemPassOffer.ShowCondition;
          break;
      }
    }

    /// <summary>
    /// Only Setup assigns these derived values, so before it runs they read as 0, null or the
    /// default ShowCondition.
    /// </summary>
    public int CurrencyCost { get; private set; }

    public string CurrencyId { get; private set; }

    public int ShowRank { get; private set; }

    public int HideRank { get; private set; }

    public int UnlockVipLevel { get; private set; }

    public int HideVipLevel { get; private set; }

    public ShowCondition ShowCondition { get; private set; }

    /// <summary>
    /// True only for Gacha with a non-empty UnlockGachaOfferIds list or for Card with a non-empty
    /// UnlockCardOfferId; every other type has no step-up. GetStepUp and IsActive both depend on
    /// this answer.
    /// </summary>
    public bool HasUnlock
    {
      get
      {
        if (this.OfferType == OfferType.Gacha)
          return this.Gacha.UnlockGachaOfferIds != null && this.Gacha.UnlockGachaOfferIds.Count > 0;
        if (this.OfferType == OfferType.Card)
          return this.Card.UnlockCardOfferId != null && !string.IsNullOrEmpty(this.Card.UnlockCardOfferId);
        return false;
      }
    }

    /// <summary>
    /// Gacha and Card defer to their offer's own flag. The other listed types always count as
    /// non-restocking, and any unlisted OfferType value yields false.
    /// </summary>
    public bool DoesNotRestock
    {
      get
      {
        if (this.OfferType == OfferType.Gacha)
          return this.Gacha.DoesNotRestock;
        if (this.OfferType == OfferType.Card)
          return this.Card.DoesNotRestock;
        return this.OfferType == OfferType.LegacyStoreProduct || this.OfferType == OfferType.Subscription || this.OfferType == OfferType.InboxCampaign || this.OfferType == OfferType.Gem || this.OfferType == OfferType.GemPass;
      }
    }

    /// <summary>
    /// Gacha and Card read the cached offer, while InboxCampaign, Subscription, GemPass and Gem
    /// fetch their offer again from ConfigManager.Data. LegacyStoreProduct and any other type
    /// report int.MaxValue, so IsActive never treats them as sold out.
    /// </summary>
    public int AvailableInventory
    {
      get
      {
        if (this.OfferType == OfferType.Gacha)
          return this.Gacha.AvailableInventory;
        if (this.OfferType == OfferType.Card)
          return this.Card.AvailableInventory;
        if (this.OfferType == OfferType.InboxCampaign)
          return this.GetInboxCampaignOffer().AvailableInventory;
        if (this.OfferType == OfferType.Subscription)
          return this.GetSubscriptionOffer().AvailableInventory;
        if (this.OfferType == OfferType.GemPass)
          return this.GetGemPassOffer().AvailableInventory;
        if (this.OfferType == OfferType.Gem)
          return this.GetGemOffer().AvailableInventory;
        return int.MaxValue;
      }
    }

    /// <summary>
    /// Uses the same dispatch as AvailableInventory, including int.MaxValue for types without a
    /// count, but reads each offer's AffordableInventory.
    /// </summary>
    public int AffordableInventory
    {
      get
      {
        if (this.OfferType == OfferType.Gacha)
          return this.Gacha.AffordableInventory;
        if (this.OfferType == OfferType.Card)
          return this.Card.AffordableInventory;
        if (this.OfferType == OfferType.InboxCampaign)
          return this.GetInboxCampaignOffer().AffordableInventory;
        if (this.OfferType == OfferType.Subscription)
          return this.GetSubscriptionOffer().AffordableInventory;
        if (this.OfferType == OfferType.GemPass)
          return this.GetGemPassOffer().AffordableInventory;
        if (this.OfferType == OfferType.Gem)
          return this.GetGemOffer().AffordableInventory;
        return int.MaxValue;
      }
    }

    /// <summary>
    /// Checks run in a fixed order: event window, VIP level, rank, then for Gacha the offer's own
    /// event and rank gates, and only then stock. Example: a Gem item that passes every gate with
    /// AvailableInventory 0 has no step-up and does not restock, so it is active exactly when
    /// IgnoreStockHide is true.
    /// </summary>
    public bool IsActive
    {
      get
      {
        if (this.GetEventInfo() == null)
          return false;
        if (!this.GetVipLevelUnlock())
          return false;
        if (this.GetRankUnlock() != RankUnlock.Unlocked)
          return false;
        if (this.OfferType == OfferType.Gacha)
        {
          // The gacha offer's own EventIds, phases and ranks are checked on top of the item's.
          // This event lookup passes true where GetEventInfo passes false.
          if (UnlockUtils.GetEventInfo(this.Gacha.EventIds, this.Gacha.EventPhases, true) == null)
            return false;
          if (UnlockUtils.GetRankUnlock(this.Gacha.ShowRank, 0, this.Gacha.HideRank, null) != RankUnlock.Unlocked)
            return false;
        }
        // Any positive stock makes the item active, whatever the sold-out settings below say.
        if (this.AvailableInventory > 0)
          return true;
        // From here on stock is 0 or less. A sold-out item that has a step-up is reported
        // inactive, and GetStepUp builds the item for the next offer.
        if (this.HasUnlock)
          return false;
        // Reached only for sold-out items without a step-up. Non-restocking ones show only with
        // IgnoreStockHide; the rest show unless HideSoldOut is set.
        if (this.DoesNotRestock)
          return this.IgnoreStockHide;
        return !this.HideSoldOut;
      }
    }

    /// <summary>
    /// Returns Util.EPOCH_START when no event info applies or its phase is None, else that event's
    /// endTime. This lookup passes true as the third argument, while GetEventInfo passes false.
    /// </summary>
    public DateTime GetEndTime()
    {
      EventInfo eventInfo = UnlockUtils.GetEventInfo(this.EventIds, this.EventPhases, true);
      if (eventInfo == null || eventInfo.phase == EventPhase.None)
        return Util.EPOCH_START;
      return eventInfo.endTime;
    }

    /// <summary>
    /// Returns DateTime.MaxValue regardless of the item's events or offer.
    /// </summary>
    public DateTime GetStartTime()
    {
      return DateTime.MaxValue;
    }

    /// <summary>
    /// IsActive treats a null result from this lookup as inactive.
    /// </summary>
    public EventInfo GetEventInfo()
    {
      return UnlockUtils.GetEventInfo(this.EventIds, this.EventPhases, false);
    }

    /// <summary>
    /// Uses the rank bounds that Setup copied, so before Setup both are 0.
    /// </summary>
    public RankUnlock GetRankUnlock()
    {
      return UnlockUtils.GetRankUnlock(this.ShowRank, 0, this.HideRank, null);
    }

    /// <summary>
    /// Uses the VIP bounds copied by Setup; IsActive requires this to be true.
    /// </summary>
    public bool GetVipLevelUnlock()
    {
      return UnlockUtils.GetVipLevelUnlock(this.UnlockVipLevel, this.HideVipLevel, false, null);
    }

    /// <summary>
    /// Builds the follow-on item for a Gacha or Card offer that has an unlock target, or returns
    /// null. The result is a new item that has already been set up, not a cached one.
    /// </summary>
    public StoreInventoryItem GetStepUp()
    {
      if (this.OfferType != OfferType.Gacha && this.OfferType != OfferType.Card)
        return null;
      if (!this.HasUnlock)
        return null;
      // HasUnlock has already ensured a usable id. For Gacha only the first entry is used, so a
      // list of two ids yields an item for the first one.
      string newOfferId = this.OfferType == OfferType.Gacha ? this.Gacha.UnlockGachaOfferIds[0] : this.Card.UnlockCardOfferId;
      return this.CreateSetupStoreInventoryItemForStepUp(newOfferId);
    }

    /// <summary>
    /// Manual restock needs all three: the offer allows restocking, the offer belongs to this
    /// store, and the store permits manual restocks. Types other than Card and Gacha never qualify.
    /// </summary>
    public bool CanBeRestockedByStore(Store store)
    {
      if (this.OfferType == OfferType.Card)
        return this.Card.CanBeRestocked && this.Card.IsMemberOfStore(store) && store.CanBeRestockedManually;
      if (this.OfferType == OfferType.Gacha)
        return this.Gacha.CanBeRestocked && this.Gacha.IsMemberOfStore(store) && store.CanBeRestockedManually;
      return false;
    }

    /// <summary>
    /// Fetches from ConfigManager.Data rather than using the cached offer, and returns null when
    /// OfferType does not match. The four getters below follow the same pattern.
    /// </summary>
    public LegacyStoreProductOffer GetLegacyStoreProductOffer()
    {
      LegacyStoreProductOffer legacyStoreProductOffer = null;
      if (this.OfferType == OfferType.LegacyStoreProduct)
        legacyStoreProductOffer = ConfigManager.Data.LegacyStoreProductOffers[this.OfferId];
      return legacyStoreProductOffer;
    }

    public SubscriptionOffer GetSubscriptionOffer()
    {
      SubscriptionOffer subscriptionOffer = null;
      if (this.OfferType == OfferType.Subscription)
        subscriptionOffer = ConfigManager.Data.SubscriptionOffers[this.OfferId];
      return subscriptionOffer;
    }

    public InboxCampaignOffer GetInboxCampaignOffer()
    {
      InboxCampaignOffer inboxCampaignOffer = null;
      if (this.OfferType == OfferType.InboxCampaign)
        inboxCampaignOffer = ConfigManager.Data.InboxCampaignOffers[this.OfferId];
      return inboxCampaignOffer;
    }

    public GemOffer GetGemOffer()
    {
      GemOffer gemOffer = null;
      if (this.OfferType == OfferType.Gem)
        gemOffer = ConfigManager.Data.GemOffers[this.OfferId];
      return gemOffer;
    }

    public GemPassOffer GetGemPassOffer()
    {
      GemPassOffer gemPassOffer = null;
      if (this.OfferType == OfferType.GemPass)
        gemPassOffer = ConfigManager.Data.GemPassOffers[this.OfferId];
      return gemPassOffer;
    }

    public string GetIapProductId()
    {
      // Starts from an empty string, which is what any OfferType outside the cases below returns.
      string iapProductId = string.Empty;
      switch (this.OfferType)
      {
        // Card and Gacha read the cached offer, so Setup must have run; the other cases look up
        // their offer again.
        case OfferType.Card:
          iapProductId = this.Card.IapProductId;
          break;
        case OfferType.Gacha:
          iapProductId = this.Gacha.IapProductId;
          break;
        case OfferType.InboxCampaign:
          iapProductId = this.GetInboxCampaignOffer().IapProductId;
          break;
        case OfferType.Subscription:
          iapProductId = this.GetSubscriptionOffer().IapProductId;
          break;
        // LegacyStoreProduct, Gem and GemPass offers carry only a StoreProductId, so the purchase
        // id comes from that StoreProducts entry.
        case OfferType.LegacyStoreProduct:
          iapProductId = ConfigManager.Data.StoreProducts[this.GetLegacyStoreProductOffer().StoreProductId].IapProductId;
          break;
        case OfferType.Gem:
          iapProductId = ConfigManager.Data.StoreProducts[this.GetGemOffer().StoreProductId].IapProductId;
          break;
        case OfferType.GemPass:
          iapProductId = ConfigManager.Data.StoreProducts[this.GetGemPassOffer().StoreProductId].IapProductId;
          break;
      }
      return iapProductId;
    }

    /// <summary>
    /// Only Card and Gacha can be VIP-exclusive, judged from the offer's own UnlockVipLevel; every
    /// other type returns false.
    /// </summary>
    public bool GetIsVipExclusive()
    {
      bool isVipExclusive = false;
      switch (this.OfferType)
      {
        case OfferType.Card:
          isVipExclusive = UnlockUtils.IsVipExclusive(this.Card.UnlockVipLevel);
          break;
        case OfferType.Gacha:
          isVipExclusive = UnlockUtils.IsVipExclusive(this.Gacha.UnlockVipLevel);
          break;
      }
      return isVipExclusive;
    }

    /// <summary>
    /// Copies this item's identity and display settings onto newOfferId and runs Setup against
    /// ConfigManager.Data, so the derived values come from the new offer. Display, EventIds,
    /// TemplateIds and TemplatePrefetch are shared by reference, so changes to those objects show
    /// in both items.
    /// </summary>
    public StoreInventoryItem CreateSetupStoreInventoryItemForStepUp(string newOfferId)
    {
      StoreInventoryItem item = new StoreInventoryItem(this.StoreId, this.OfferType, newOfferId, this.Display, this.EventIds, this.EventPhases, this.DisplayOrder);
      // Copying through the setters turns on these isset flags even if the source never set them.
      // HideSoldOut and LocalizedDisplay are not copied, so they stay false and null with their
      // flags off.
      item.InlinePurchase = this.InlinePurchase;
      item.IgnoreStockHide = this.IgnoreStockHide;
      item.AssetId = this.AssetId;
      item.TemplateIds = this.TemplateIds;
      item.TemplatePrefetch = this.TemplatePrefetch;
      item.Setup(ConfigManager.Data);
      return item;
    }

    /// <summary>
    /// Required Thrift fields: Read throws unless ids 1, 2, 3, 5, 6, 7 and 8 all arrive with the
    /// expected wire type.
    /// </summary>
    [DataMember(Index = 1)]
    public string StoreId { get; set; }

    [DataMember(Index = 2)]
    public OfferType OfferType { get; set; }

    [DataMember(Index = 3)]
    public string OfferId { get; set; }

    [DataMember(Index = 8)]
    public LocalizedString Display { get; set; }

    [DataMember(Index = 5)]
    public List<string> EventIds { get; set; }

    [DataMember(Index = 6)]
    public EventPhases EventPhases { get; set; }

    [DataMember(Index = 7)]
    public int DisplayOrder { get; set; }

    /// <summary>
    /// Optional fields: each setter marks its isset flag, so assigning even the default value makes
    /// Write emit the field.
    /// </summary>
    [DataMember(Index = 10)]
    public bool InlinePurchase
    {
      get
      {
        return this._inlinePurchase;
      }
      set
      {
        this.__isset.inlinePurchase = true;
        this._inlinePurchase = value;
      }
    }

    [DataMember(Index = 11)]
    public bool IgnoreStockHide
    {
      get
      {
        return this._ignoreStockHide;
      }
      set
      {
        this.__isset.ignoreStockHide = true;
        this._ignoreStockHide = value;
      }
    }

    [DataMember(Index = 12)]
    public bool HideSoldOut
    {
      get
      {
        return this._hideSoldOut;
      }
      set
      {
        this.__isset.hideSoldOut = true;
        this._hideSoldOut = value;
      }
    }

    [DataMember(Index = 20)]
    public string AssetId
    {
      get
      {
        return this._assetId;
      }
      set
      {
        this.__isset.assetId = true;
        this._assetId = value;
      }
    }

    [DataMember(Index = 21)]
    public List<string> TemplateIds
    {
      get
      {
        return this._templateIds;
      }
      set
      {
        this.__isset.templateIds = true;
        this._templateIds = value;
      }
    }

    [DataMember(Index = 22)]
    public List<TemplatePrefetch> TemplatePrefetch
    {
      get
      {
        return this._templatePrefetch;
      }
      set
      {
        this.__isset.templatePrefetch = true;
        this._templatePrefetch = value;
      }
    }

    /// <summary>
    /// Optional despite its low id 4: Read does not require it, and Write skips it when it is null
    /// or unset.
    /// </summary>
    [DataMember(Index = 4)]
    public string LocalizedDisplay
    {
      get
      {
        return this._localizedDisplay;
      }
      set
      {
        this.__isset.localizedDisplay = true;
        this._localizedDisplay = value;
      }
    }

    /// <summary>
    /// Reads fields in any order until the Stop marker, dispatching on field id. A field whose wire
    /// type does not match is skipped, and so is any unknown id. Example: if field 8 arrives as a
    /// string it is skipped, flag4 stays false and the read fails after the struct ends.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      // One flag per required field; flag4 tracks Display (id 8), not id 4.
      bool flag1 = false;
      bool flag2 = false;
      bool flag3 = false;
      bool flag4 = false;
      bool flag5 = false;
      bool flag6 = false;
      bool flag7 = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
          break;
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String)
            {
              this.StoreId = iprot.ReadString();
              flag1 = true;
              break;
            }
            TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 2:
            if (field.Type == TType.I32)
            {
              this.OfferType = (OfferType) iprot.ReadI32();
              flag2 = true;
              break;
            }
            TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 3:
            if (field.Type == TType.String)
            {
              this.OfferId = iprot.ReadString();
              flag3 = true;
              break;
            }
            TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 4:
            if (field.Type == TType.String)
            {
              this.LocalizedDisplay = iprot.ReadString();
              break;
            }
            TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 5:
            if (field.Type == TType.List)
            {
              // A new list replaces any earlier one, and the loop counts tlist.Count down to zero,
              // reading one string per element.
              this.EventIds = new List<string>();
              for (TList tlist = iprot.ReadListBegin(); tlist.Count > 0; --tlist.Count)
              {
                string str = iprot.ReadString();
                this.EventIds.Add(str);
              }
              iprot.ReadListEnd();
              flag5 = true;
              break;
            }
            TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 6:
            if (field.Type == TType.I32)
            {
              this.EventPhases = (EventPhases) iprot.ReadI32();
              flag6 = true;
              break;
            }
            TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 7:
            if (field.Type == TType.I32)
            {
              this.DisplayOrder = iprot.ReadI32();
              flag7 = true;
              break;
            }
            TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 8:
            if (field.Type == TType.Struct)
            {
              this.Display = new LocalizedString();
              this.Display.Read(iprot);
              flag4 = true;
              break;
            }
            TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 10:
            if (field.Type == TType.Bool)
            {
              // Optional fields are assigned through their setters, so a value read here also
              // turns on its isset flag.
              this.InlinePurchase = iprot.ReadBool();
              break;
            }
            TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 11:
            if (field.Type == TType.Bool)
            {
              this.IgnoreStockHide = iprot.ReadBool();
              break;
            }
            TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 12:
            if (field.Type == TType.Bool)
            {
              this.HideSoldOut = iprot.ReadBool();
              break;
            }
            TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 20:
            if (field.Type == TType.String)
            {
              this.AssetId = iprot.ReadString();
              break;
            }
            TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 21:
            if (field.Type == TType.List)
            {
              this.TemplateIds = new List<string>();
              for (TList tlist = iprot.ReadListBegin(); tlist.Count > 0; --tlist.Count)
              {
                string str = iprot.ReadString();
                this.TemplateIds.Add(str);
              }
              iprot.ReadListEnd();
              break;
            }
            TProtocolUtil.Skip(iprot, field.Type);
            break;
          case 22:
            if (field.Type == TType.List)
            {
              this.TemplatePrefetch = new List<TemplatePrefetch>();
              for (TList tlist = iprot.ReadListBegin(); tlist.Count > 0; --tlist.Count)
              {
                TemplatePrefetch templatePrefetch = new TemplatePrefetch();
                templatePrefetch.Read(iprot);
                this.TemplatePrefetch.Add(templatePrefetch);
              }
              iprot.ReadListEnd();
              break;
            }
            TProtocolUtil.Skip(iprot, field.Type);
            break;
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after the whole struct has been consumed, and each missing required
      // field raises TProtocolException with INVALID_DATA.
      if (!flag1)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!flag2)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!flag3)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!flag4)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!flag5)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!flag6)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!flag7)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the required fields unconditionally in id order, then optional ones only when their
    /// isset flag is set and, for reference types, the value is non-null. EventIds and Display are
    /// dereferenced directly, so they must be non-null before writing.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      TStruct tstruct = new TStruct("StoreInventoryItem");
      oprot.WriteStructBegin(tstruct);
      // One TField instance is reused; its name, type and id are overwritten before each
      // WriteFieldBegin.
      TField field = new TField();
      field.Name = "storeId";
      field.Type = TType.String;
      field.ID = (short) 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.StoreId);
      oprot.WriteFieldEnd();
      field.Name = "offerType";
      field.Type = TType.I32;
      field.ID = (short) 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int) this.OfferType);
      oprot.WriteFieldEnd();
      field.Name = "offerId";
      field.Type = TType.String;
      field.ID = (short) 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(this.OfferId);
      oprot.WriteFieldEnd();
      if (this.LocalizedDisplay != null && this.__isset.localizedDisplay)
      {
        field.Name = "localizedDisplay";
        field.Type = TType.String;
        field.ID = (short) 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(this.LocalizedDisplay);
        oprot.WriteFieldEnd();
      }
      field.Name = "eventIds";
      field.Type = TType.List;
      field.ID = (short) 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteListBegin(new TList(TType.String, this.EventIds.Count));
      foreach (string str in this.EventIds)
        oprot.WriteString(str);
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
      field.Name = "eventPhases";
      field.Type = TType.I32;
      field.ID = (short) 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int) this.EventPhases);
      oprot.WriteFieldEnd();
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = (short) 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(this.DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = (short) 8;
      oprot.WriteFieldBegin(field);
      this.Display.Write(oprot);
      oprot.WriteFieldEnd();
      // Bool fields depend only on the isset flag, since they cannot be null.
      if (this.__isset.inlinePurchase)
      {
        field.Name = "inlinePurchase";
        field.Type = TType.Bool;
        field.ID = (short) 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(this.InlinePurchase);
        oprot.WriteFieldEnd();
      }
      if (this.__isset.ignoreStockHide)
      {
        field.Name = "ignoreStockHide";
        field.Type = TType.Bool;
        field.ID = (short) 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(this.IgnoreStockHide);
        oprot.WriteFieldEnd();
      }
      if (this.__isset.hideSoldOut)
      {
        field.Name = "hideSoldOut";
        field.Type = TType.Bool;
        field.ID = (short) 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(this.HideSoldOut);
        oprot.WriteFieldEnd();
      }
      if (this.AssetId != null && this.__isset.assetId)
      {
        field.Name = "assetId";
        field.Type = TType.String;
        field.ID = (short) 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(this.AssetId);
        oprot.WriteFieldEnd();
      }
      if (this.TemplateIds != null && this.__isset.templateIds)
      {
        field.Name = "templateIds";
        field.Type = TType.List;
        field.ID = (short) 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.String, this.TemplateIds.Count));
        foreach (string str in this.TemplateIds)
          oprot.WriteString(str);
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (this.TemplatePrefetch != null && this.__isset.templatePrefetch)
      {
        field.Name = "templatePrefetch";
        field.Type = TType.List;
        field.ID = (short) 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.Struct, this.TemplatePrefetch.Count));
        foreach (TemplatePrefetch templatePrefetch in this.TemplatePrefetch)
          templatePrefetch.Write(oprot);
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the field sequence that Read loops over.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists and enums are appended as objects, so the lists print their type name rather than
    /// their elements.
    /// </summary>
    public override string ToString()
    {
      System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("StoreInventoryItem(");
      stringBuilder.Append(", StoreId: ");
      stringBuilder.Append(this.StoreId);
      stringBuilder.Append(", OfferType: ");
      stringBuilder.Append((object) this.OfferType);
      stringBuilder.Append(", OfferId: ");
      stringBuilder.Append(this.OfferId);
      stringBuilder.Append(", Display: ");
      // Display is the only field null-guarded here; the optional fields below print only when
      // set, using the same tests as Write.
      stringBuilder.Append(this.Display == null ? "<null>" : this.Display.ToString());
      stringBuilder.Append(", EventIds: ");
      stringBuilder.Append((object) this.EventIds);
      stringBuilder.Append(", EventPhases: ");
      stringBuilder.Append((object) this.EventPhases);
      stringBuilder.Append(", DisplayOrder: ");
      stringBuilder.Append(this.DisplayOrder);
      if (this.__isset.inlinePurchase)
      {
        stringBuilder.Append(", InlinePurchase: ");
        stringBuilder.Append(this.InlinePurchase);
      }
      if (this.__isset.ignoreStockHide)
      {
        stringBuilder.Append(", IgnoreStockHide: ");
        stringBuilder.Append(this.IgnoreStockHide);
      }
      if (this.__isset.hideSoldOut)
      {
        stringBuilder.Append(", HideSoldOut: ");
        stringBuilder.Append(this.HideSoldOut);
      }
      if (this.AssetId != null && this.__isset.assetId)
      {
        stringBuilder.Append(", AssetId: ");
        stringBuilder.Append(this.AssetId);
      }
      if (this.TemplateIds != null && this.__isset.templateIds)
      {
        stringBuilder.Append(", TemplateIds: ");
        stringBuilder.Append((object) this.TemplateIds);
      }
      if (this.TemplatePrefetch != null && this.__isset.templatePrefetch)
      {
        stringBuilder.Append(", TemplatePrefetch: ");
        stringBuilder.Append((object) this.TemplatePrefetch);
      }
      if (this.LocalizedDisplay != null && this.__isset.localizedDisplay)
      {
        stringBuilder.Append(", LocalizedDisplay: ");
        stringBuilder.Append(this.LocalizedDisplay);
      }
      stringBuilder.Append(")");
      return stringBuilder.ToString();
    }

    /// <summary>
    /// One flag per optional field. Required fields have none because Write always emits them.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool inlinePurchase;
      public bool ignoreStockHide;
      public bool hideSoldOut;
      public bool assetId;
      public bool templateIds;
      public bool templatePrefetch;
      public bool localizedDisplay;
    }
  }
}
