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
  /// Which heroes gear applies to: all, one hero type, or one affinity.
  /// </summary>
  [Serializable]
  public partial class GearTarget : IConfigSetup, TAbstractBase, TBase
  {
    private GearTargetType _type;
    private int _heroTypeId;
    private AffinityID _affinityId;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool type;
      public bool heroTypeId;
      public bool affinityId;
    }

    public GearTarget() {
    }

    [DataMember(Index = 1)]
    public string GearTargetId { get; set; }

    [DataMember(Index = 2)]
    public GearTargetType Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    [DataMember(Index = 3)]
    public int HeroTypeId {
      get {
        return _heroTypeId;
      }
      set {
        __isset.heroTypeId = true;
        this._heroTypeId = value;
      }
    }

    [DataMember(Index = 4)]
    public AffinityID AffinityId {
      get {
        return _affinityId;
      }
      set {
        __isset.affinityId = true;
        this._affinityId = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      bool isset_gearTargetId = false;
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
              GearTargetId = iprot.ReadString();
              isset_gearTargetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Type = (GearTargetType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              HeroTypeId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              AffinityId = (AffinityID)iprot.ReadI32();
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
      if (!isset_gearTargetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GearTarget");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "gearTargetId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GearTargetId);
      oprot.WriteFieldEnd();
      if (__isset.type) {
        field.Name = "type";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.heroTypeId) {
        field.Name = "heroTypeId";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HeroTypeId);
        oprot.WriteFieldEnd();
      }
      if (__isset.affinityId) {
        field.Name = "affinityId";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)AffinityId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GearTarget(");
      __sb.Append(", GearTargetId: ");
      __sb.Append(GearTargetId);
      if (__isset.type) {
        __sb.Append(", Type: ");
        __sb.Append(Type);
      }
      if (__isset.heroTypeId) {
        __sb.Append(", HeroTypeId: ");
        __sb.Append(HeroTypeId);
      }
      if (__isset.affinityId) {
        __sb.Append(", AffinityId: ");
        __sb.Append(AffinityId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// A gear target refers to no other entry.
    /// </summary>
    public void Setup(Data data) {
    }

  }
}
