/*
 * Represents one entry in a revenge log with four required fields: display text, a DateTimeUTC
 * timestamp, an ID and a loss flag. Read accepts them in any order, delegates the timestamp to the
 * nested struct's own Read, and throws INVALID_DATA after the struct ends if any field is missing.
 * Write emits all four in ascending ID order.
 */
namespace DORTATIA.Profile
{
  using Thrift;
  using System;
  using System.Text;
  using Thrift.Protocol;

  /// <summary>
  /// Entry log on the pvp revenge list
  ///  </summary>

  [Serializable]
  public class PvpRevengeLog : TAbstractBase, TBase
  {
    public PvpRevengeLog() {
    }

    /// <summary>
    /// Stores the timestamp reference as passed. It must be non-null before Write, which calls
    /// Write on it directly.
    /// </summary>
    public PvpRevengeLog(string display, DORTATIA.Config.DateTimeUTC timestamp, string id, bool isLoss) : this() {
      this.Display = display;
      this.Timestamp = timestamp;
      this.Id = id;
      this.IsLoss = isLoss;
    }

    [DataMemberAttribute(Index = 1)]
    public string Display { get; set; }

    [DataMemberAttribute(Index = 10)]
    public DORTATIA.Config.DateTimeUTC Timestamp { get; set; }

    [DataMemberAttribute(Index = 11)]
    public string Id { get; set; }

    /// <summary>
    /// Defaults to false, so an object built without the full constructor writes as a non-loss
    /// entry.
    /// </summary>
    [DataMemberAttribute(Index = 12)]
    public bool IsLoss { get; set; }

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      bool isset_display = false;
      bool isset_timestamp = false;
      bool isset_id = false;
      bool isset_isLoss = false;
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
              Display = iprot.ReadString();
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Struct) {
              // Each read allocates a new DateTimeUTC, so a repeated field 10 replaces the earlier
              // timestamp rather than merging into it.
              Timestamp = new DORTATIA.Config.DateTimeUTC();
              Timestamp.Read(iprot);
              isset_timestamp = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              Id = iprot.ReadString();
              isset_id = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            // Only a Bool-typed field counts; the same ID with another type is skipped, and the
            // check below then rejects the struct.
            if (field.Type == TType.Bool) {
              IsLoss = iprot.ReadBool();
              isset_isLoss = true;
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
      // There are no optional fields, so every field must be present. A stream missing just the ID
      // fails even though the other three were assigned.
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_timestamp)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_id)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_isLoss)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PvpRevengeLog");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "display";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Display);
      oprot.WriteFieldEnd();
      field.Name = "timestamp";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      Timestamp.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
      field.Name = "isLoss";
      field.Type = TType.Bool;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(IsLoss);
      oprot.WriteFieldEnd();
      // This Stop marker ends the field loop of a reader such as Read above.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PvpRevengeLog(");
      __sb.Append(", Display: ");
      __sb.Append(Display);
      __sb.Append(", Timestamp: ");
      // Only Timestamp gets a null guard here; StringBuilder appends nothing for a null string.
      __sb.Append(Timestamp== null ? "<null>" : Timestamp.ToString());
      __sb.Append(", Id: ");
      __sb.Append(Id);
      __sb.Append(", IsLoss: ");
      __sb.Append(IsLoss);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
