using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// One level of a hero level curve: the experience it takes.
  /// </summary>
  [Serializable]
  public partial class HeroLevelCurve : TAbstractBase, TBase
  {

    public HeroLevelCurve() {
    }

    [DataMember(Index = 1)]
    public int Level { get; set; }

    [DataMember(Index = 2)]
    public int Xp { get; set; }

    /// <summary>
    /// Both fields are required. A struct missing either throws INVALID_DATA after the stop field,
    /// even though the properties default to 0.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
            if (field.Type == TType.I32) {
              Level = iprot.ReadI32();
              isset_level = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Xp = iprot.ReadI32();
              isset_xp = true;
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
      if (!isset_level)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_xp)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Both fields are always written, since neither has an isset flag.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("HeroLevelCurve");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
      field.Name = "xp";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Xp);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("HeroLevelCurve(");
      __sb.Append(", Level: ");
      __sb.Append(Level);
      __sb.Append(", Xp: ");
      __sb.Append(Xp);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
