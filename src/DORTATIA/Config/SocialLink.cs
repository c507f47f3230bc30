using System;
using System.Collections.Generic;
using System.Linq;
using dict = System.Collections.Generic.IDictionary<object, object>;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


namespace DORTATIA.Config
{

#if !SILVERLIGHT
[Serializable]
#endif
public class SocialLink : TAbstractBase, TBase
{
  private string _localizedDisplay;

  [DataMember(Index = 1)]
  public string SocialLinkId { get; set; }

  [DataMember(Index = 10)]
  public string LocalizedDisplay {
    get {
      return _localizedDisplay;
    }
    set {
      __isset.localizedDisplay = true;
      this._localizedDisplay = value;
    }
  }

  [DataMember(Index = 9)]
  public LocalizedString Display { get; set; }

  [DataMember(Index = 11)]
  public int DisplayOrder { get; set; }

  [DataMember(Index = 12)]
  public string Url { get; set; }

  [DataMember(Index = 13)]
  public string ImageAssetId { get; set; }

  [DataMember(Index = 14)]
  public bool HideInUi { get; set; }

  [DataMember(Index = 15)]
  public bool HideAfterClaim { get; set; }

  [DataMember(Index = 20)]
  public string CurrencyId { get; set; }

  [DataMember(Index = 21)]
  public int CurrencyAmount { get; set; }


  public Isset __isset;
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public struct Isset {
    public bool localizedDisplay;
  }

  public SocialLink() {
  }

  public SocialLink(string socialLinkId, LocalizedString display, int displayOrder, string url, string imageAssetId, bool hideInUi, bool hideAfterClaim, string currencyId, int currencyAmount) : this() {
    this.SocialLinkId = socialLinkId;
    this.Display = display;
    this.DisplayOrder = displayOrder;
    this.Url = url;
    this.ImageAssetId = imageAssetId;
    this.HideInUi = hideInUi;
    this.HideAfterClaim = hideAfterClaim;
    this.CurrencyId = currencyId;
    this.CurrencyAmount = currencyAmount;
  }

  public void Read (TProtocol iprot)
  {
    bool isset_socialLinkId = false;
    bool isset_display = false;
    bool isset_displayOrder = false;
    bool isset_url = false;
    bool isset_imageAssetId = false;
    bool isset_hideInUi = false;
    bool isset_hideAfterClaim = false;
    bool isset_currencyId = false;
    bool isset_currencyAmount = false;
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            SocialLinkId = iprot.ReadString();
            isset_socialLinkId = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            LocalizedDisplay = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.Struct) {
            Display = new LocalizedString();
            Display.Read(iprot);
            isset_display = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            DisplayOrder = iprot.ReadI32();
            isset_displayOrder = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.String) {
            Url = iprot.ReadString();
            isset_url = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.String) {
            ImageAssetId = iprot.ReadString();
            isset_imageAssetId = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.Bool) {
            HideInUi = iprot.ReadBool();
            isset_hideInUi = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.Bool) {
            HideAfterClaim = iprot.ReadBool();
            isset_hideAfterClaim = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.String) {
            CurrencyId = iprot.ReadString();
            isset_currencyId = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.I32) {
            CurrencyAmount = iprot.ReadI32();
            isset_currencyAmount = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
    if (!isset_socialLinkId)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_display)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_displayOrder)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_url)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_imageAssetId)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_hideInUi)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_hideAfterClaim)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_currencyId)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_currencyAmount)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("SocialLink");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    field.Name = "socialLinkId";
    field.Type = TType.String;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(SocialLinkId);
    oprot.WriteFieldEnd();
    field.Name = "display";
    field.Type = TType.Struct;
    field.ID = 9;
    oprot.WriteFieldBegin(field);
    Display.Write(oprot);
    oprot.WriteFieldEnd();
    if (LocalizedDisplay != null && __isset.localizedDisplay) {
      field.Name = "localizedDisplay";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LocalizedDisplay);
      oprot.WriteFieldEnd();
    }
    field.Name = "displayOrder";
    field.Type = TType.I32;
    field.ID = 11;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32(DisplayOrder);
    oprot.WriteFieldEnd();
    field.Name = "url";
    field.Type = TType.String;
    field.ID = 12;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(Url);
    oprot.WriteFieldEnd();
    field.Name = "imageAssetId";
    field.Type = TType.String;
    field.ID = 13;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(ImageAssetId);
    oprot.WriteFieldEnd();
    field.Name = "hideInUi";
    field.Type = TType.Bool;
    field.ID = 14;
    oprot.WriteFieldBegin(field);
    oprot.WriteBool(HideInUi);
    oprot.WriteFieldEnd();
    field.Name = "hideAfterClaim";
    field.Type = TType.Bool;
    field.ID = 15;
    oprot.WriteFieldBegin(field);
    oprot.WriteBool(HideAfterClaim);
    oprot.WriteFieldEnd();
    field.Name = "currencyId";
    field.Type = TType.String;
    field.ID = 20;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(CurrencyId);
    oprot.WriteFieldEnd();
    field.Name = "currencyAmount";
    field.Type = TType.I32;
    field.ID = 21;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32(CurrencyAmount);
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("SocialLink(");
    __sb.Append(", SocialLinkId: ");
    __sb.Append(SocialLinkId);
    if (LocalizedDisplay != null && __isset.localizedDisplay) {
      __sb.Append(", LocalizedDisplay: ");
      __sb.Append(LocalizedDisplay);
    }
    __sb.Append(", Display: ");
    __sb.Append(Display == null ? "<null>" : Display.ToString());
    __sb.Append(", DisplayOrder: ");
    __sb.Append(DisplayOrder);
    __sb.Append(", Url: ");
    __sb.Append(Url);
    __sb.Append(", ImageAssetId: ");
    __sb.Append(ImageAssetId);
    __sb.Append(", HideInUi: ");
    __sb.Append(HideInUi);
    __sb.Append(", HideAfterClaim: ");
    __sb.Append(HideAfterClaim);
    __sb.Append(", CurrencyId: ");
    __sb.Append(CurrencyId);
    __sb.Append(", CurrencyAmount: ");
    __sb.Append(CurrencyAmount);
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
