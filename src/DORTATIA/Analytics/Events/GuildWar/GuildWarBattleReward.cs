/*
 * Holds one analytics event record for a guild-war battle reward and converts it to and from a
 * Thrift protocol stream. Each optional property setter raises a matching flag in __isset. Write
 * and ToString check those flags to decide which optional fields to include. Read consumes fields
 * by numeric ID until a Stop marker, and it throws if field 1 or field 2 never arrived. Ec and En
 * have no flags and are always written.
 */
namespace DORTATIA.Analytics.Events.GuildWar { 
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class GuildWarBattleReward : TAbstractBase, TBase
{
  private string _iid;
  private string _itmtyp;
  private string _itmid;
  private long _itmqty;

  /// <summary>
  /// Sets defaults so that a new instance already has the two values that Write emits
  /// unconditionally.
  /// </summary>
  public GuildWarBattleReward()
  {
    this.Ec = "GuildWar";
    this.En = "BattleReward";
  }

  public GuildWarBattleReward(string ec, string en) : this()
  {
    this.Ec = ec;
    this.En = en;
  }

  [DataMemberAttribute(Index = 1)]
  public string Ec { get; set; }

  [DataMemberAttribute(Index = 2)]
  public string En { get; set; }

  [DataMemberAttribute(Index = 3)]
  public string Iid
  {
    get {
      return _iid;
    }
    set {
      // Read assigns through these setters, so every optional field it receives is also flagged.
      __isset.iid = true;
      this._iid = value;
    }
  }

  [DataMemberAttribute(Index = 4)]
  public string Itmtyp
  {
    get {
      return _itmtyp;
    }
    set {
      __isset.itmtyp = true;
      this._itmtyp = value;
    }
  }

  [DataMemberAttribute(Index = 5)]
  public string Itmid
  {
    get {
      return _itmid;
    }
    set {
      __isset.itmid = true;
      this._itmid = value;
    }
  }

  /// <summary>
  /// A long cannot be null, so only the flag decides whether this field is written; setting it to 0
  /// still emits 0.
  /// </summary>
  [DataMemberAttribute(Index = 6)]
  public long Itmqty
  {
    get {
      return _itmqty;
    }
    set {
      __isset.itmqty = true;
      this._itmqty = value;
    }
  }


  /// <summary>
  /// This is a public field, so callers can clear a flag directly to stop a field from being
  /// written without changing its value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool iid;
    public bool itmtyp;
    public bool itmid;
    public bool itmqty;
  }

  public void Read (TProtocol iprot)
  {
    // Only the two fields without an Isset flag are tracked here, so missing optional fields never
    // cause an error.
    bool isset_ec = false;
    bool isset_en = false;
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
          // A matching ID with an unexpected wire type is skipped, which leaves the property
          // unchanged.
          if (field.Type == TType.String) {
            Ec = iprot.ReadString();
            isset_ec = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            En = iprot.ReadString();
            isset_en = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Iid = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Itmtyp = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Itmid = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I64) {
            Itmqty = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped so that streams carrying extra fields can still be read.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
    // This check runs after ReadStructEnd, so the whole struct has already been consumed when it
    // throws.
    if (!isset_ec)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_en)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("GuildWarBattleReward");
    oprot.WriteStructBegin(struc);
    // One TField is reused; its name, type and ID are reset before each WriteFieldBegin.
    TField field = new TField();
    field.Name = "ec";
    field.Type = TType.String;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(Ec);
    oprot.WriteFieldEnd();
    field.Name = "en";
    field.Type = TType.String;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(En);
    oprot.WriteFieldEnd();
    // Assigning null raises the flag but writes nothing, because both conditions must hold.
    if (Iid != null && __isset.iid) {
      field.Name = "iid";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Iid);
      oprot.WriteFieldEnd();
    }
    if (Itmtyp != null && __isset.itmtyp) {
      field.Name = "itmtyp";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Itmtyp);
      oprot.WriteFieldEnd();
    }
    if (Itmid != null && __isset.itmid) {
      field.Name = "itmid";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Itmid);
      oprot.WriteFieldEnd();
    }
    if (__isset.itmqty) {
      field.Name = "itmqty";
      field.Type = TType.I64;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Itmqty);
      oprot.WriteFieldEnd();
    }
    // Read's loop depends on this Stop marker to end.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists the same fields Write would emit; the first separator is always appended, giving output
  /// such as "GuildWarBattleReward(, Ec: GuildWar, En: BattleReward)".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("GuildWarBattleReward(");
    __sb.Append(", Ec: ");
    __sb.Append(this.Ec);
    __sb.Append(", En: ");
    __sb.Append(this.En);
    if (Iid != null && __isset.iid) {
      __sb.Append(", Iid: ");
      __sb.Append(this.Iid);
    }
    if (Itmtyp != null && __isset.itmtyp) {
      __sb.Append(", Itmtyp: ");
      __sb.Append(this.Itmtyp);
    }
    if (Itmid != null && __isset.itmid) {
      __sb.Append(", Itmid: ");
      __sb.Append(this.Itmid);
    }
    if (__isset.itmqty) {
      __sb.Append(", Itmqty: ");
      __sb.Append(this.Itmqty);
    }
    __sb.Append(")");
    return __sb.ToString();
  }

}
}
