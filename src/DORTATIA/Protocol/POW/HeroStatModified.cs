using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW {
  /// <summary>
  /// A stat modifier put on (or taken off) a team hero by a hero or enemy skill.
  /// </summary>
  [Serializable]
  public class HeroStatModified : TAbstractBase, TBase
  {
    /// <summary>
    /// The optional fields sit behind properties so that every assignment, including one made by
    /// Read, also raises the matching __isset flag.
    /// </summary>
    private double _multiply;
    private double _add;
    private double _stacker;
    private sbyte _heroSkillIdx;
    private sbyte _enemySkillIdx;

    /// <summary>
    /// Write and ToString send or show an optional field only while its flag is up. Assigning 0
    /// still raises the flag, so a zero Multiply or Add is written. Read never lowers a flag, so a
    /// reused instance keeps optional values that a later message leaves out.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool multiply;
      public bool add;
      public bool stacker;
      public bool heroSkillIdx;
      public bool enemySkillIdx;
    }

    public HeroStatModified() {
    }

    /// <summary>
    /// Only the three required fields are filled here. The optional fields stay unset and are not
    /// written until they are assigned.
    /// </summary>
    public HeroStatModified(sbyte heroIdx, DORTATIA.Config.HeroStat stat, bool unmodify) : this() {
      this.HeroIdx = heroIdx;
      this.Stat = stat;
      this.Unmodify = unmodify;
    }

    /// <summary>
    /// HeroIdx, Stat and Unmodify are required and have no flags: Write always emits them and Read
    /// rejects a message without them.
    /// </summary>
    [DataMember(Index = 1)]
    public sbyte HeroIdx { get; set; }

    [DataMember(Index = 2)]
    public DORTATIA.Config.HeroStat Stat { get; set; }

    [DataMember(Index = 3)]
    public bool Unmodify { get; set; }

    [DataMember(Index = 4)]
    public double Multiply
    {
      get
      {
        return _multiply;
      }
      set
      {
        __isset.multiply = true;
        this._multiply = value;
      }
    }

    [DataMember(Index = 5)]
    public double Add
    {
      get
      {
        return _add;
      }
      set
      {
        __isset.add = true;
        this._add = value;
      }
    }

    [DataMember(Index = 6)]
    public double Stacker
    {
      get
      {
        return _stacker;
      }
      set
      {
        __isset.stacker = true;
        this._stacker = value;
      }
    }

    /// <summary>
    /// The IDs 10 and 20 are part of the wire format and must match the peer; the gaps after 6 are
    /// part of it too.
    /// </summary>
    [DataMember(Index = 10)]
    public sbyte HeroSkillIdx
    {
      get
      {
        return _heroSkillIdx;
      }
      set
      {
        __isset.heroSkillIdx = true;
        this._heroSkillIdx = value;
      }
    }

    [DataMember(Index = 20)]
    public sbyte EnemySkillIdx
    {
      get
      {
        return _enemySkillIdx;
      }
      set
      {
        __isset.enemySkillIdx = true;
        this._enemySkillIdx = value;
      }
    }

    /// <summary>
    /// A field whose wire type doesn't match is skipped, not treated as an error, and so are
    /// unknown IDs. If a required field arrives with the wrong type, it counts as missing. When an
    /// ID appears twice, the last value wins.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_heroIdx = false;
      bool isset_stat = false;
      bool isset_unmodify = false;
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
            if (field.Type == TType.Byte) {
              HeroIdx = iprot.ReadByte();
              isset_heroIdx = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // The int is cast without a range check, so a value with no HeroStat member passes
              // through unchanged.
              Stat = (DORTATIA.Config.HeroStat)iprot.ReadI32();
              isset_stat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool) {
              Unmodify = iprot.ReadBool();
              isset_unmodify = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Double) {
              Multiply = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Double) {
              Add = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Double) {
              Stacker = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Byte) {
              HeroSkillIdx = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Byte) {
              EnemySkillIdx = iprot.ReadByte();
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
      // The required fields are checked only after ReadStructEnd, so the whole struct has been
      // consumed before INVALID_DATA is thrown.
      if (!isset_heroIdx)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_stat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_unmodify)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Each field's ID and type here must stay the same as the case that reads it in Read, or the
    /// peer will skip the field.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("HeroStatModified");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "heroIdx";
      field.Type = TType.Byte;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(HeroIdx);
      oprot.WriteFieldEnd();
      field.Name = "stat";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Stat);
      oprot.WriteFieldEnd();
      field.Name = "unmodify";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Unmodify);
      oprot.WriteFieldEnd();
      if (__isset.multiply) {
        field.Name = "multiply";
        field.Type = TType.Double;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Multiply);
        oprot.WriteFieldEnd();
      }
      if (__isset.add) {
        field.Name = "add";
        field.Type = TType.Double;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Add);
        oprot.WriteFieldEnd();
      }
      if (__isset.stacker) {
        field.Name = "stacker";
        field.Type = TType.Double;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Stacker);
        oprot.WriteFieldEnd();
      }
      if (__isset.heroSkillIdx) {
        field.Name = "heroSkillIdx";
        field.Type = TType.Byte;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(HeroSkillIdx);
        oprot.WriteFieldEnd();
      }
      if (__isset.enemySkillIdx) {
        field.Name = "enemySkillIdx";
        field.Type = TType.Byte;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(EnemySkillIdx);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Optional fields that are unset are left out of the text.
      StringBuilder __sb = new StringBuilder("HeroStatModified(");
      __sb.Append(", HeroIdx: ");
      __sb.Append(HeroIdx);
      __sb.Append(", Stat: ");
      __sb.Append(Stat);
      __sb.Append(", Unmodify: ");
      __sb.Append(Unmodify);
      if (__isset.multiply) {
        __sb.Append(", Multiply: ");
        __sb.Append(Multiply);
      }
      if (__isset.add) {
        __sb.Append(", Add: ");
        __sb.Append(Add);
      }
      if (__isset.stacker) {
        __sb.Append(", Stacker: ");
        __sb.Append(Stacker);
      }
      if (__isset.heroSkillIdx) {
        __sb.Append(", HeroSkillIdx: ");
        __sb.Append(HeroSkillIdx);
      }
      if (__isset.enemySkillIdx) {
        __sb.Append(", EnemySkillIdx: ");
        __sb.Append(EnemySkillIdx);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
