/*
 * Pairs an offer ID with a store product ID and reads and writes the pair as a Thrift struct. Read
 * fails with TProtocolException unless both string fields arrive with string type.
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
  /// <summary>
  /// An offer that a user can buy in the store
  /// </summary>
  [Serializable]
  public class LegacyStoreProductOffer : TAbstractBase, TBase {
    /// <summary>
    /// Leaves both IDs null; Read or the setters must fill them in.
    /// </summary>
    public LegacyStoreProductOffer() {
    }

    /// <summary>
    /// An offer that a user can buy in the store
    /// </summary>
    /// <param name="offerId">Unique ID of an item that is being sold</param>
    /// <param name="storeProductId">Store product ID for the item</param>
    public LegacyStoreProductOffer(string offerId, string storeProductId) : this() {
      this.OfferId = offerId;
      this.StoreProductId = storeProductId;
    }

    /// <summary>
    /// The field IDs are 1 and 10, and the same numbers must be used in Read and Write for stored
    /// data to stay readable.
    /// </summary>
    [DataMember(Index = 1)]
    public string OfferId { get; set; }
    [DataMember(Index = 10)]
    public string StoreProductId { get; set; }

    public void Read (TProtocol iprot)
    {
      // Per-call flags for the two required fields; they are set only when the field arrives with
      // string type.
      bool isset_offerId = false;
      bool isset_storeProductId = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A non-string value under ID 1 is skipped rather than converted, so OfferId counts as
            // missing.
            if (field.Type == TType.String) {
              OfferId = iprot.ReadString();
              isset_offerId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              StoreProductId = iprot.ReadString();
              isset_storeProductId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Any other ID is skipped, which lets older code read data that has extra fields.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Checked only after the struct ends; if the exception is thrown, the fields already read
      // remain on the object.
      if (!isset_offerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_storeProductId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes both fields unconditionally, in ID order, then the Stop marker that ends Read's loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LegacyStoreProductOffer");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "offerId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(OfferId);
      oprot.WriteFieldEnd();
      field.Name = "storeProductId";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(StoreProductId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Output reads like "LegacyStoreProductOffer(, OfferId: a, StoreProductId: b)"; null IDs
      // append nothing.
      StringBuilder __sb = new StringBuilder("LegacyStoreProductOffer(");
      __sb.Append(", OfferId: ");
      __sb.Append(this.OfferId);
      __sb.Append(", StoreProductId: ");
      __sb.Append(this.StoreProductId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
