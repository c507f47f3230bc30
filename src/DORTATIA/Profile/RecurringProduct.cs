#if (!SILVERLIGHT && !PocketPC)
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;
using Thrift.Protocol;
using Thrift.Transport;
using DORTATIA.Config;

namespace DORTATIA.Profile
{
  /// <summary>
  /// A recurring product that a gamer has obtained.
  /// </summary>
  #if(!SILVERLIGHT)
  [Serializable]
  #endif
  public class RecurringProduct : TAbstractBase, TBase
  {
    public RecurringProduct() {
    }

    public RecurringProduct(string storeProductId, DateTimeUTC nextClaimTime, DateTimeUTC endTime, int remainingClaims, string productInstanceId) : this() {
      this.StoreProductId = storeProductId;
      this.NextClaimTime = nextClaimTime;
      this.EndTime = endTime;
      this.RemainingClaims = remainingClaims;
      this.ProductInstanceId = productInstanceId;
    }

    /// <summary>
    /// The id of this product that is specified in the store the gamer acquired
    /// this product from.
    /// </summary>
    [DataMember(Index = 1)]
    public string StoreProductId { get; set; }

    /// <summary>
    /// The next time a gamer may claim this reward.
    /// </summary>
    [DataMember(Index = 2)]
    public DateTimeUTC NextClaimTime { get; set; }

    /// <summary>
    /// The time this recurring product ends.
    /// </summary>
    [DataMember(Index = 3)]
    public DateTimeUTC EndTime { get; set; }

    /// <summary>
    /// The number of rewards remaining that may be claimed before this recurring
    /// product expires and the gamer is no longer entitled to reward.
    /// </summary>
    [DataMember(Index = 4)]
    public int RemainingClaims { get; set; }

    /// <summary>
    /// A gamer may have more than one instance of one product. 
    ///
    /// Useful for targeting a particular instance of this product versus causing 
    /// effect to all instances of this product.
    /// </summary>
    [DataMember(Index = 5)]
    public string ProductInstanceId { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_storeProductId = false;
      bool isset_nextClaimTime = false;
      bool isset_endTime = false;
      bool isset_remainingClaims = false;
      bool isset_productInstanceId = false;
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
              StoreProductId = iprot.ReadString();
              isset_storeProductId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              NextClaimTime = new DateTimeUTC();
              NextClaimTime.Read(iprot);
              isset_nextClaimTime = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              EndTime = new DateTimeUTC();
              EndTime.Read(iprot);
              isset_endTime = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              RemainingClaims = iprot.ReadI32();
              isset_remainingClaims = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              ProductInstanceId = iprot.ReadString();
              isset_productInstanceId = true;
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
      if (!isset_storeProductId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_nextClaimTime)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_endTime)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_remainingClaims)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_productInstanceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RecurringProduct");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "storeProductId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(StoreProductId);
      oprot.WriteFieldEnd();
      field.Name = "nextClaimTime";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      NextClaimTime.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "endTime";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      EndTime.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "remainingClaims";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RemainingClaims);
      oprot.WriteFieldEnd();
      field.Name = "productInstanceId";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ProductInstanceId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RecurringProduct(");
      __sb.Append(", StoreProductId: ");
      __sb.Append(this.StoreProductId);
      __sb.Append(", NextClaimTime: ");
      __sb.Append(this.NextClaimTime== null ? "<null>" : this.NextClaimTime.ToString());
      __sb.Append(", EndTime: ");
      __sb.Append(this.EndTime== null ? "<null>" : this.EndTime.ToString());
      __sb.Append(", RemainingClaims: ");
      __sb.Append(this.RemainingClaims);
      __sb.Append(", ProductInstanceId: ");
      __sb.Append(this.ProductInstanceId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
#endif
