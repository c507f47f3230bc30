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
  /// A hero type (class) that heroes belong to and skills can target.
  /// </summary>
  [Serializable]
  public partial class HeroType : IConfigSetup, TAbstractBase, TBase
  {
    private bool _hideInUi;

    /// <summary>
    /// HideInUi is the only optional field. Because it is a bool, unset and false read back the
    /// same through the property; only the flag tells them apart.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool hideInUi;
    }

    public HeroType() {
    }

    [DataMember(Index = 1)]
    public int HeroTypeId { get; set; }

    [DataMember(Index = 2)]
    public string Display { get; set; }

    [DataMember(Index = 3)]
    public bool HideInUi {
      get {
        return _hideInUi;
      }
      set {
        __isset.hideInUi = true;
        this._hideInUi = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // The id and display name are required. A struct lacking either throws INVALID_DATA once it
      // has been fully read.
      bool isset_heroTypeId = false;
      bool isset_display = false;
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
              HeroTypeId = iprot.ReadI32();
              isset_heroTypeId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Display = iprot.ReadString();
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool) {
              HideInUi = iprot.ReadBool();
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
      if (!isset_heroTypeId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("HeroType");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "heroTypeId";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(HeroTypeId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Display);
      oprot.WriteFieldEnd();
      // False is written when it was explicitly set, so the reader's flag survives a round trip.
      if (__isset.hideInUi) {
        field.Name = "hideInUi";
        field.Type = TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(HideInUi);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("HeroType(");
      __sb.Append(", HeroTypeId: ");
      __sb.Append(HeroTypeId);
      __sb.Append(", Display: ");
      __sb.Append(Display);
      if (__isset.hideInUi) {
        __sb.Append(", HideInUi: ");
        __sb.Append(HideInUi);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// A hero type refers to no other entry.
    /// </summary>
    public void Setup(Data data) {
    }

  }
}
