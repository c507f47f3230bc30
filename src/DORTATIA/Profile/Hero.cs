using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Profile
{
  /// <summary>
  /// One hero card the player owns.
  /// </summary>
  [Serializable]
  public partial class Hero : TAbstractBase, TBase
  {
    private int _awakeningLevel;
    private bool _isNew;

    /// <summary>
    /// Only the optional fields have flags. The four required ones are always written.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool awakeningLevel;
      public bool isNew;
    }

    public Hero() {
    }

    [DataMember(Index = 1)]
    public string HeroId { get; set; }

    [DataMember(Index = 2)]
    public string ConfigHeroId { get; set; }

    [DataMember(Index = 3)]
    public int Level { get; set; }

    [DataMember(Index = 4)]
    public int Xp { get; set; }

    [DataMember(Index = 5)]
    public int AwakeningLevel {
      get {
        return _awakeningLevel;
      }
      // Any assignment, 0 included, marks the field set.
      set {
        __isset.awakeningLevel = true;
        this._awakeningLevel = value;
      }
    }

    [DataMember(Index = 6)]
    public bool IsNew {
      get {
        return _isNew;
      }
      set {
        __isset.isNew = true;
        this._isNew = value;
      }
    }

    /// <summary>
    /// A field of unknown id or wrong wire type is skipped. heroId, configHeroId, level and xp must
    /// each arrive with the right type, or Read throws INVALID_DATA once the struct end is read.
    /// ConfigHero stays unset until Setup is called.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_heroId = false;
      bool isset_configHeroId = false;
      bool isset_level = false;
      bool isset_xp = false;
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
            if (field.Type == TType.String) {
              HeroId = iprot.ReadString();
              isset_heroId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              ConfigHeroId = iprot.ReadString();
              isset_configHeroId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Level = iprot.ReadI32();
              isset_level = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Xp = iprot.ReadI32();
              isset_xp = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              AwakeningLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Bool) {
              IsNew = iprot.ReadBool();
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
      if (!isset_heroId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_configHeroId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_level)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_xp)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// heroId, configHeroId, level and xp go out every time. awakeningLevel and isNew go out only
    /// once assigned, so a hero read without them is written back without them.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Hero");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "heroId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HeroId);
      oprot.WriteFieldEnd();
      field.Name = "configHeroId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ConfigHeroId);
      oprot.WriteFieldEnd();
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
      field.Name = "xp";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Xp);
      oprot.WriteFieldEnd();
      if (__isset.awakeningLevel) {
        field.Name = "awakeningLevel";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(AwakeningLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.isNew) {
        field.Name = "isNew";
        field.Type = TType.Bool;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsNew);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Optional fields show only when set, as in Write.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Hero(");
      __sb.Append(", HeroId: ");
      __sb.Append(HeroId);
      __sb.Append(", ConfigHeroId: ");
      __sb.Append(ConfigHeroId);
      __sb.Append(", Level: ");
      __sb.Append(Level);
      __sb.Append(", Xp: ");
      __sb.Append(Xp);
      if (__isset.awakeningLevel) {
        __sb.Append(", AwakeningLevel: ");
        __sb.Append(AwakeningLevel);
      }
      if (__isset.isNew) {
        __sb.Append(", IsNew: ");
        __sb.Append(IsNew);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
