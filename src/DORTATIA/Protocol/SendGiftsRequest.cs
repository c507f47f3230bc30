using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// Sends a gift to guild members, so many to each gamer id (url "gifts/send").
  /// </summary>
  [Serializable]
  public partial class SendGiftsRequest : TAbstractBase, TBase
  {
    public SendGiftsRequest() {
    }

    [DataMember(Index = 1)]
    public string GiftId { get; set; }

    [DataMember(Index = 2)]
    public Dictionary<string, int> Recipients { get; set; }

    /// <summary>
    /// Neither field is required. Unknown ids and mismatched types are skipped, and an absent field
    /// stays null.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
              GiftId = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Map) {
              {
                // A new dictionary is made for each read, and a repeated gamer id keeps its last
                // count. Example: entries ("g", 1) then ("g", 2) leave Recipients["g"] == 2.
                Recipients = new Dictionary<string, int>();
                TMap _map1 = iprot.ReadMapBegin();
                for(int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  string _key3;
                  int _val4;
                  _key3 = iprot.ReadString();
                  _val4 = iprot.ReadI32();
                  Recipients[_key3] = _val4;
                }
                iprot.ReadMapEnd();
              }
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
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SendGiftsRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (GiftId != null) {
        field.Name = "giftId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GiftId);
        oprot.WriteFieldEnd();
      }
      // Null omits field 2. An empty map is still written, with count 0.
      if (Recipients != null) {
        field.Name = "recipients";
        field.Type = TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteMapBegin(new TMap(TType.String, TType.I32, Recipients.Count));
        // Key order follows the dictionary and is unspecified. Each value is looked up by its key
        // as it is written.
        foreach (string _iter5 in Recipients.Keys)
        {
          oprot.WriteString(_iter5);
          oprot.WriteI32(Recipients[_iter5]);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("SendGiftsRequest(");
      __sb.Append("GiftId: ");
      __sb.Append(GiftId);
      __sb.Append(", Recipients: ");
      // The dictionary prints its type name, not its entries.
      __sb.Append(Recipients);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
