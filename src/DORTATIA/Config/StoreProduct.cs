using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// What a purchase delivers (an amount of an item) and how it is billed, once or recurring.
  /// </summary>
  [Serializable]
  public partial class StoreProduct : TAbstractBase, TBase
  {
    private string _display;
    private string _title;
    private string _details;
    private string _itemId;
    private LootItemType _itemType;
    private int _amount;
    private StoreProductBillingType _billingType;
    private string _billingCurrencyId;
    private int _billingPrice;
    private string _iapProductId;
    private bool _recurring;
    /// <summary>
    /// Used by GetLifetimeAmount only while _recurring is true; a non-recurring product ignores it.
    /// </summary>
    private int _recurringCount;
    private int _recurringSeconds;
    private bool _disabled;
    private int _displayOrder;

    /// <summary>
    /// Uses the same scheme as Store. A setter raises its flag, and Write and ToString skip fields
    /// whose flag is down. Nothing in the class lowers a flag.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool display;
      public bool title;
      public bool details;
      public bool itemId;
      public bool itemType;
      public bool amount;
      public bool billingType;
      public bool billingCurrencyId;
      public bool billingPrice;
      public bool iapProductId;
      public bool recurring;
      public bool recurringCount;
      public bool recurringSeconds;
      public bool disabled;
      public bool displayOrder;
    }

    public StoreProduct() {
    }

    /// <summary>
    /// Required: it has no flag, is always written as field 1, and Read throws when it is missing.
    /// </summary>
    [DataMember(Index = 1)]
    public string StoreProductId { get; set; }

    [DataMember(Index = 2)]
    public string Display {
      get {
        return _display;
      }
      set {
        __isset.display = true;
        this._display = value;
      }
    }

    [DataMember(Index = 3)]
    public string Title {
      get {
        return _title;
      }
      set {
        __isset.title = true;
        this._title = value;
      }
    }

    [DataMember(Index = 4)]
    public string Details {
      get {
        return _details;
      }
      set {
        __isset.details = true;
        this._details = value;
      }
    }

    [DataMember(Index = 5)]
    public string ItemId {
      get {
        return _itemId;
      }
      set {
        __isset.itemId = true;
        this._itemId = value;
      }
    }

    [DataMember(Index = 6)]
    public LootItemType ItemType {
      get {
        return _itemType;
      }
      set {
        __isset.itemType = true;
        this._itemType = value;
      }
    }

    [DataMember(Index = 7)]
    public int Amount {
      get {
        return _amount;
      }
      set {
        __isset.amount = true;
        this._amount = value;
      }
    }

    [DataMember(Index = 8)]
    public StoreProductBillingType BillingType {
      get {
        return _billingType;
      }
      set {
        __isset.billingType = true;
        this._billingType = value;
      }
    }

    [DataMember(Index = 9)]
    public string BillingCurrencyId {
      get {
        return _billingCurrencyId;
      }
      set {
        __isset.billingCurrencyId = true;
        this._billingCurrencyId = value;
      }
    }

    [DataMember(Index = 10)]
    public int BillingPrice {
      get {
        return _billingPrice;
      }
      set {
        __isset.billingPrice = true;
        this._billingPrice = value;
      }
    }

    [DataMember(Index = 11)]
    public string IapProductId {
      get {
        return _iapProductId;
      }
      set {
        __isset.iapProductId = true;
        this._iapProductId = value;
      }
    }

    [DataMember(Index = 12)]
    public bool Recurring {
      get {
        return _recurring;
      }
      set {
        __isset.recurring = true;
        this._recurring = value;
      }
    }

    [DataMember(Index = 13)]
    public int RecurringCount {
      get {
        return _recurringCount;
      }
      set {
        __isset.recurringCount = true;
        this._recurringCount = value;
      }
    }

    [DataMember(Index = 14)]
    public int RecurringSeconds {
      get {
        return _recurringSeconds;
      }
      set {
        __isset.recurringSeconds = true;
        this._recurringSeconds = value;
      }
    }

    [DataMember(Index = 15)]
    public bool Disabled {
      get {
        return _disabled;
      }
      set {
        __isset.disabled = true;
        this._disabled = value;
      }
    }

    [DataMember(Index = 16)]
    public int DisplayOrder {
      get {
        return _displayOrder;
      }
      set {
        __isset.displayOrder = true;
        this._displayOrder = value;
      }
    }

    /// <summary>
    /// Reads into this instance without resetting it. An instance that is read again keeps the
    /// values of fields the new stream omits.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_storeProductId = false;
      iprot.ReadStructBegin();
      while (true)
      {
        // The loop ends at the Stop field. Each field is handled by id, and a wrong wire type for
        // a known id is skipped rather than failing.
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              // StoreProductId bypasses Isset, so this local is the only record that it arrived.
              StoreProductId = iprot.ReadString();
              isset_storeProductId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Display = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Title = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Details = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              ItemId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              // The raw int is cast without checking, so numbers no LootItemType member names pass
              // through unchanged.
              ItemType = (LootItemType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              Amount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              // As with ItemType, any int becomes a StoreProductBillingType without validation.
              BillingType = (StoreProductBillingType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              BillingCurrencyId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              BillingPrice = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              IapProductId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Bool) {
              // Recurring, RecurringCount and RecurringSeconds arrive as independent fields, and
              // nothing here requires the count when Recurring is true. On a fresh instance, a
              // missing count stays 0 and GetLifetimeAmount then returns 0.
              Recurring = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              RecurringCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              RecurringSeconds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.Bool) {
              Disabled = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping unknown ids lets data with extra fields still read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Only StoreProductId is enforced; every optional field may be absent and then keeps its
      // default.
      if (!isset_storeProductId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes fields in id order. Each optional field goes out only when assigned, and a reference
    /// only when it is not null.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("StoreProduct");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "storeProductId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Written unconditionally, because Read on the receiving side rejects a struct without it.
      oprot.WriteString(StoreProductId);
      oprot.WriteFieldEnd();
      if (Display != null && __isset.display) {
        field.Name = "display";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Display);
        oprot.WriteFieldEnd();
      }
      if (Title != null && __isset.title) {
        field.Name = "title";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Title);
        oprot.WriteFieldEnd();
      }
      if (Details != null && __isset.details) {
        field.Name = "details";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Details);
        oprot.WriteFieldEnd();
      }
      if (ItemId != null && __isset.itemId) {
        field.Name = "itemId";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ItemId);
        oprot.WriteFieldEnd();
      }
      // Enum fields go out as their int value. The number, not the member name, is what the wire
      // carries, so renumbering a member changes what existing data means.
      if (__isset.itemType) {
        field.Name = "itemType";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)ItemType);
        oprot.WriteFieldEnd();
      }
      // Amount is written whenever assigned, so an explicit 0 stays distinguishable from an absent
      // amount after a round trip.
      if (__isset.amount) {
        field.Name = "amount";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Amount);
        oprot.WriteFieldEnd();
      }
      if (__isset.billingType) {
        field.Name = "billingType";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)BillingType);
        oprot.WriteFieldEnd();
      }
      if (BillingCurrencyId != null && __isset.billingCurrencyId) {
        field.Name = "billingCurrencyId";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BillingCurrencyId);
        oprot.WriteFieldEnd();
      }
      if (__isset.billingPrice) {
        field.Name = "billingPrice";
        field.Type = TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BillingPrice);
        oprot.WriteFieldEnd();
      }
      if (IapProductId != null && __isset.iapProductId) {
        field.Name = "iapProductId";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(IapProductId);
        oprot.WriteFieldEnd();
      }
      if (__isset.recurring) {
        field.Name = "recurring";
        field.Type = TType.Bool;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Recurring);
        oprot.WriteFieldEnd();
      }
      if (__isset.recurringCount) {
        field.Name = "recurringCount";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RecurringCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.recurringSeconds) {
        field.Name = "recurringSeconds";
        field.Type = TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RecurringSeconds);
        oprot.WriteFieldEnd();
      }
      // An assigned false is still written, so a reader sees an explicit false rather than a
      // missing field.
      if (__isset.disabled) {
        field.Name = "disabled";
        field.Type = TType.Bool;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Disabled);
        oprot.WriteFieldEnd();
      }
      if (__isset.displayOrder) {
        field.Name = "displayOrder";
        field.Type = TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DisplayOrder);
        oprot.WriteFieldEnd();
      }
      // Without the Stop marker, the reader would keep consuming fields past this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists only the fields Write would emit, under the same conditions.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("StoreProduct(");
      __sb.Append(", StoreProductId: ");
      __sb.Append(StoreProductId);
      if (Display != null && __isset.display) {
        __sb.Append(", Display: ");
        __sb.Append(Display);
      }
      if (Title != null && __isset.title) {
        __sb.Append(", Title: ");
        __sb.Append(Title);
      }
      if (Details != null && __isset.details) {
        __sb.Append(", Details: ");
        __sb.Append(Details);
      }
      if (ItemId != null && __isset.itemId) {
        __sb.Append(", ItemId: ");
        __sb.Append(ItemId);
      }
      if (__isset.itemType) {
        __sb.Append(", ItemType: ");
        __sb.Append(ItemType);
      }
      if (__isset.amount) {
        __sb.Append(", Amount: ");
        __sb.Append(Amount);
      }
      if (__isset.billingType) {
        __sb.Append(", BillingType: ");
        __sb.Append(BillingType);
      }
      if (BillingCurrencyId != null && __isset.billingCurrencyId) {
        __sb.Append(", BillingCurrencyId: ");
        __sb.Append(BillingCurrencyId);
      }
      if (__isset.billingPrice) {
        __sb.Append(", BillingPrice: ");
        __sb.Append(BillingPrice);
      }
      if (IapProductId != null && __isset.iapProductId) {
        __sb.Append(", IapProductId: ");
        __sb.Append(IapProductId);
      }
      if (__isset.recurring) {
        __sb.Append(", Recurring: ");
        __sb.Append(Recurring);
      }
      if (__isset.recurringCount) {
        __sb.Append(", RecurringCount: ");
        __sb.Append(RecurringCount);
      }
      if (__isset.recurringSeconds) {
        __sb.Append(", RecurringSeconds: ");
        __sb.Append(RecurringSeconds);
      }
      if (__isset.disabled) {
        __sb.Append(", Disabled: ");
        __sb.Append(Disabled);
      }
      if (__isset.displayOrder) {
        __sb.Append(", DisplayOrder: ");
        __sb.Append(DisplayOrder);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
