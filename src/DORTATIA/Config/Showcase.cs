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
  /// A hero shown in a showcase.
  /// </summary>
  [Serializable]
  public partial class Showcase : TAbstractBase, TBase
  {
    /// <summary>
    /// The isset flag tells an unset order apart from an explicit 0, which the int alone cannot.
    /// </summary>
    private int _displayOrder;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool displayOrder;
    }

    public Showcase() {
    }

    [DataMember(Index = 1)]
    public string HeroId { get; set; }

    [DataMember(Index = 2)]
    public int DisplayOrder {
      get {
        return _displayOrder;
      }
      set {
        __isset.displayOrder = true;
        this._displayOrder = value;
      }
    }

    /// <summary>
    /// heroId is required and displayOrder is optional. Read clears nothing, so a stream without
    /// displayOrder keeps any earlier value and flag.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_heroId = false;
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
            if (field.Type == TType.I32) {
              // Going through the setter marks the order as set.
              DisplayOrder = iprot.ReadI32();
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
      // Checked after the stop field. A missing heroId throws INVALID_DATA only once the whole
      // struct has been consumed.
      if (!isset_heroId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Showcase");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "heroId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HeroId);
      oprot.WriteFieldEnd();
      // Written only when assigned. An explicit 0 is still written, while an order never assigned
      // is omitted.
      if (__isset.displayOrder) {
        field.Name = "displayOrder";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DisplayOrder);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Showcase(");
      __sb.Append(", HeroId: ");
      __sb.Append(HeroId);
      // Mirrors Write, so an unassigned order does not appear in the text.
      if (__isset.displayOrder) {
        __sb.Append(", DisplayOrder: ");
        __sb.Append(DisplayOrder);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
