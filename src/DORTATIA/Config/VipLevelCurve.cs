/*
 * Pairs a VIP level with an XP amount and serializes the pair over a Thrift protocol. Read accepts
 * the two I32 fields in any order and skips anything else. It throws INVALID_DATA unless both
 * fields arrived. Write always emits level, then xp, followed by a stop marker.
 */
namespace DORTATIA.Config
{
  /**
   * VIP level curve data
   */
  [System.Serializable]
  public class VipLevelCurve : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
    public VipLevelCurve() {
    }

    public VipLevelCurve(int level, int xp) : this() {
      this.Level = level;
      this.Xp = xp;
    }

    [DataMemberAttribute(Index=1)]
    public int Level { get; set; }

    [DataMemberAttribute(Index=2)]
    public int Xp { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // A value of zero read from the wire still sets its flag. A missing field leaves its flag
      // false and fails the checks below, so there is no default that counts as present.
      bool isset_level = false;
      bool isset_xp = false;
      Thrift.Protocol.TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Level = iprot.ReadI32();
              isset_level = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Field 2 sent with any wire type other than I32 is skipped, so isset_xp stays false
            // and Read throws even though a value was present.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Xp = iprot.ReadI32();
              isset_xp = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Properties are assigned as fields arrive. If field 1 was read, Level is already updated
      // even when this check throws for xp.
      if (!isset_level)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_xp)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("VipLevelCurve");
      oprot.WriteStructBegin(struc);
      // The same TField is refilled with Name, Type and ID before each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "level";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
      field.Name = "xp";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Xp);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("VipLevelCurve(");
      __sb.Append(", Level: ");
      __sb.Append(Level);
      __sb.Append(", Xp: ");
      __sb.Append(Xp);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
