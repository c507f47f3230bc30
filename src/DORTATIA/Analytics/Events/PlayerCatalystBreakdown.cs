/*
 * Holds one analytics event giving counts per rarity, from 3 to 6 stars, and converts it to and
 * from Thrift. Ec and En are required and default to "Player" and "Catalyst Breakdown". The four
 * counts are optional longs whose setters raise matching flags in __isset. Read assigns each count
 * through its setter when its field arrives as I64, so the flags mirror the input, and it throws
 * once the struct ends if field 1 or 2 never came. Write and ToString include a count only when
 * its flag is set.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events
{
  /// <summary>
  /// Indicates a player's catalyst breakdown
  /// </summary>
  [Serializable]
  public class PlayerCatalystBreakdown : TAbstractBase, TBase
  {
    /// <summary>
    /// Event Category
    /// </summary>
    [DataMember(Index = 1)]
    public string Ec { get; set; }
    /// <summary>
    /// Event Name
    /// </summary>
    [DataMember(Index = 2)]
    public string En { get; set; }
    /// <summary>
    /// The 3-star count
    /// </summary>
    private long _rarity3count;
    /// <summary>
    /// Because the value is a long, presence rests on the flag alone: an explicit 0 is sent, while
    /// an untouched count is not.
    /// </summary>
    [DataMember(Index = 3)]
    public long Rarity3count
    {
      get
      {
        return _rarity3count;
      }
      set
      {
        __isset.rarity3count = true;
        this._rarity3count = value;
      }
    }

    /// <summary>
    /// The 4-star count
    /// </summary>
    private long _rarity4count;
    [DataMember(Index = 4)]
    public long Rarity4count
    {
      get
      {
        return _rarity4count;
      }
      set
      {
        __isset.rarity4count = true;
        this._rarity4count = value;
      }
    }

    /// <summary>
    /// The 5-star count
    /// </summary>
    private long _rarity5count;
    [DataMember(Index = 5)]
    public long Rarity5count
    {
      get
      {
        return _rarity5count;
      }
      set
      {
        __isset.rarity5count = true;
        this._rarity5count = value;
      }
    }

    /// <summary>
    /// The 6-star count
    /// </summary>
    private long _rarity6count;
    [DataMember(Index = 6)]
    public long Rarity6count
    {
      get
      {
        return _rarity6count;
      }
      set
      {
        __isset.rarity6count = true;
        this._rarity6count = value;
      }
    }


    /// <summary>
    /// All false on a new instance. Read never clears them, so on a reused instance a count from an
    /// earlier read survives when the new input omits it.
    /// </summary>
    public Isset __isset;

    public PlayerCatalystBreakdown() {
      this.Ec = "Player";
      this.En = "Catalyst Breakdown";
    }

    /// <summary>
    /// Runs the default constructor, then replaces both defaults with the arguments.
    /// </summary>
    public PlayerCatalystBreakdown(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    [Serializable]
    public struct Isset {
      public bool rarity3count;
      public bool rarity4count;
      public bool rarity5count;
      public bool rarity6count;
    }

    public void Read (TProtocol iprot)
    {
      // Required fields are tracked in locals, since Ec and En have no flags in __isset.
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
        // If an ID appears twice, the later value overwrites the earlier one.
        switch (field.ID)
        {
          case 1:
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
            // A count sent as any type other than I64 is skipped, leaving that count and its flag
            // as they were.
            if (field.Type == TType.I64) {
              Rarity3count = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I64) {
              Rarity4count = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I64) {
              Rarity5count = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I64) {
              Rarity6count = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped so the reader stays aligned on the next field header.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run after ReadStructEnd, so the whole struct is consumed before the exception
      // is thrown.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PlayerCatalystBreakdown");
      oprot.WriteStructBegin(struc);
      // One TField is reused; its name, type and ID are all reset before each WriteFieldBegin.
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
      // Example: after setting only Rarity5count = 2 and Rarity6count = 0, Write emits fields 1,
      // 2, 5 and 6, and fields 3 and 4 are absent.
      if (__isset.rarity3count) {
        field.Name = "rarity3count";
        field.Type = TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Rarity3count);
        oprot.WriteFieldEnd();
      }
      if (__isset.rarity4count) {
        field.Name = "rarity4count";
        field.Type = TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Rarity4count);
        oprot.WriteFieldEnd();
      }
      if (__isset.rarity5count) {
        field.Name = "rarity5count";
        field.Type = TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Rarity5count);
        oprot.WriteFieldEnd();
      }
      if (__isset.rarity6count) {
        field.Name = "rarity6count";
        field.Type = TType.I64;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Rarity6count);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the field list that Read loops over.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PlayerCatalystBreakdown(");
      // Every part, the first included, starts with ", ". The defaults with Rarity5count = 2 give
      // "PlayerCatalystBreakdown(, Ec: Player, En: Catalyst Breakdown, Rarity5count: 2)".
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      if (__isset.rarity3count) {
        __sb.Append(", Rarity3count: ");
        __sb.Append(Rarity3count);
      }
      if (__isset.rarity4count) {
        __sb.Append(", Rarity4count: ");
        __sb.Append(Rarity4count);
      }
      if (__isset.rarity5count) {
        __sb.Append(", Rarity5count: ");
        __sb.Append(Rarity5count);
      }
      if (__isset.rarity6count) {
        __sb.Append(", Rarity6count: ");
        __sb.Append(Rarity6count);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
