/*
 * Carries three required product identifier strings and moves them through a Thrift protocol. Read
 * collects the three fields by ID and, once the struct is fully consumed, throws if any of them is
 * missing. Write always emits all three in ID order, followed by a Stop marker. There are no
 * optional fields, so no presence flags are kept.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  [Serializable]
  public class VendorProduct : TAbstractBase, TBase
  {

    public VendorProduct() {
    }

    /// <summary>
    /// Sets all three required values; Write does not check them, so a partly filled object is
    /// written with whatever the properties hold.
    /// </summary>
    public VendorProduct(string storeProductId, string appleProductId, string googleProductId) : this() {
      this.StoreProductId = storeProductId;
      this.AppleProductId = appleProductId;
      this.GoogleProductId = googleProductId;
    }

    /// <summary>
    /// IDs jump from 1 to 10 and 11; Read and Write use these same numbers, and no fields sit in
    /// the gap in this struct.
    /// </summary>
    [DataMember(Index = 1)]
    public string StoreProductId { get; set; }

    [DataMember(Index = 10)]
    public string AppleProductId { get; set; }

    [DataMember(Index = 11)]
    public string GoogleProductId { get; set; }


    /// <summary>
    /// Reads fields in any order until Stop. Fields with the wrong type or an unknown ID are
    /// skipped, and a repeated ID keeps its last value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_storeProductId = false;
      bool isset_appleProductId = false;
      bool isset_googleProductId = false;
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
          case 10:
            if (field.Type == TType.String) {
              AppleProductId = iprot.ReadString();
              isset_appleProductId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              GoogleProductId = iprot.ReadString();
              isset_googleProductId = true;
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
      // Example: a stream with only IDs 1 and 11 is read to its end and assigns StoreProductId and
      // GoogleProductId; this first check then passes, but the next one throws INVALID_DATA
      // because ID 10 is missing.
      if (!isset_storeProductId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_appleProductId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_googleProductId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("VendorProduct");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "storeProductId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(StoreProductId);
      oprot.WriteFieldEnd();
      field.Name = "appleProductId";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AppleProductId);
      oprot.WriteFieldEnd();
      field.Name = "googleProductId";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GoogleProductId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VendorProduct(");
      __sb.Append(", StoreProductId: ");
      __sb.Append(StoreProductId);
      __sb.Append(", AppleProductId: ");
      __sb.Append(AppleProductId);
      __sb.Append(", GoogleProductId: ");
      __sb.Append(GoogleProductId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
