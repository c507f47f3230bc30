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
  /// A text the player can share.
  /// </summary>
  [Serializable]
  public partial class ShareText : TAbstractBase, TBase
  {
    private LocalizedString _text;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool text;
    }

    public ShareText() {
    }

    [DataMember(Index = 1)]
    public string ShareTextId { get; set; }

    [DataMember(Index = 2)]
    public LocalizedString Text {
      get {
        return _text;
      }
      set {
        __isset.text = true;
        this._text = value;
      }
    }

    /// <summary>
    /// shareTextId is required and text is optional. Fields of the wrong type or unknown id are
    /// skipped.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_shareTextId = false;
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
              ShareTextId = iprot.ReadString();
              isset_shareTextId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // Text is assigned before its nested Read, so __isset.text is already true if that
              // read throws. Each read replaces any earlier LocalizedString.
              Text = new LocalizedString();
              Text.Read(iprot);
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
      // Checked after the stop field, since the id may come after text.
      if (!isset_shareTextId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// shareTextId is always written, because Read throws INVALID_DATA without it.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ShareText");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "shareTextId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ShareTextId);
      oprot.WriteFieldEnd();
      // text is omitted when it is null or was never assigned.
      if (Text != null && __isset.text) {
        field.Name = "text";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Text.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ShareText(");
      __sb.Append(", ShareTextId: ");
      __sb.Append(ShareTextId);
      if (Text != null && __isset.text) {
        __sb.Append(", Text: ");
        __sb.Append(Text == null ? "<null>" : Text.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
