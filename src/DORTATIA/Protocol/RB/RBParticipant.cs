using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using DORTATIA.Profile;

namespace DORTATIA.Protocol.RB
{
  /// <summary>
  /// A player who has fought a raid boss, with the damage dealt.
  /// </summary>
  [Serializable]
  public partial class RBParticipant : TAbstractBase, TBase
  {
    private long _damage;

    /// <summary>
    /// Damage is a long, so this flag records assignment. Write and ToString include damage only
    /// when it is flagged.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool damage;
    }

    public RBParticipant() {
    }

    [DataMember(Index = 1)]
    public SocialBasicInfo Gamer { get; set; }

    [DataMember(Index = 2)]
    public long Damage {
      get {
        return _damage;
      }
      set {
        __isset.damage = true;
        this._damage = value;
      }
    }

    /// <summary>
    /// gamer is required. damage is optional and stays 0 with its flag clear when absent. Unknown
    /// ids and mismatched types are skipped.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_gamer = false;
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
            if (field.Type == TType.Struct) {
              Gamer = new SocialBasicInfo();
              Gamer.Read(iprot);
              isset_gamer = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              Damage = iprot.ReadI64();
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
      // This is checked after the stop marker, so the struct is fully consumed before throwing.
      if (!isset_gamer)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RBParticipant");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Precondition: Gamer must be non-null. It is written unconditionally, so a null Gamer
      // throws NullReferenceException after the field header is already on the stream.
      field.Name = "gamer";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Gamer.Write(oprot);
      oprot.WriteFieldEnd();
      if (__isset.damage) {
        field.Name = "damage";
        field.Type = TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Damage);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RBParticipant(");
      __sb.Append(", Gamer: ");
      __sb.Append(Gamer == null ? "<null>" : Gamer.ToString());
      if (__isset.damage) {
        __sb.Append(", Damage: ");
        __sb.Append(Damage);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
