/*
 * Carries a pair of required 32-bit counters, used and total, through a Thrift protocol. Read
 * accepts fields 1 and 2 in any order and throws INVALID_DATA if either is absent, and Write
 * always emits both.
 */
namespace DORTATIA.Profile
{
  using Thrift;
  using System;
  using System.Text;
  using Thrift.Protocol;

  [Serializable]
  public class LootBoxProgress : TAbstractBase, TBase
  {
    public LootBoxProgress() {
    }

    /// <summary>
    /// Stores the values as given. Nothing ties Used to Total, so used 5 and total 3, for example,
    /// are accepted and serialized unchanged.
    /// </summary>
    public LootBoxProgress(int used, int total) : this() {
      this.Used = used;
      this.Total = total;
    }

    [DataMemberAttribute(Index = 1)]
    public int Used { get; set; }

    [DataMemberAttribute(Index = 2)]
    public int Total { get; set; }

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      bool isset_used = false;
      bool isset_total = false;
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              Used = iprot.ReadI32();
              isset_used = true;
            } else { 
              // A field 1 of the wrong type is skipped, which leaves isset_used false, so the
              // check after the loop throws.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Total = iprot.ReadI32();
              isset_total = true;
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
      // Both counters are required. A stream carrying only field 1 fails here even though Used was
      // already assigned.
      if (!isset_used)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_total)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LootBoxProgress");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "used";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Used);
      oprot.WriteFieldEnd();
      field.Name = "total";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Total);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both values are always shown because neither field is optional.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("LootBoxProgress(");
      __sb.Append(", Used: ");
      __sb.Append(Used);
      __sb.Append(", Total: ");
      __sb.Append(Total);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
