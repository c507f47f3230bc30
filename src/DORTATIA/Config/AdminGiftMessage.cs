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
  /// A message attached to a gift sent by the game's team.
  /// </summary>
  [Serializable]
  public partial class AdminGiftMessage : TAbstractBase, TBase
  {
    private LocalizedString _message;

    /// <summary>
    /// Only Message is optional; AdminGiftMessageId is required.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool message;
    }

    public AdminGiftMessage() {
    }

    [DataMember(Index = 1)]
    public string AdminGiftMessageId { get; set; }

    [DataMember(Index = 2)]
    public LocalizedString Message {
      get {
        return _message;
      }
      set {
        __isset.message = true;
        this._message = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // AdminGiftMessageId is required; without it Read throws INVALID_DATA once the struct is
      // consumed.
      bool isset_adminGiftMessageId = false;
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
              AdminGiftMessageId = iprot.ReadString();
              isset_adminGiftMessageId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A fresh LocalizedString is read each time, and the setter marks Message as
              // present.
              Message = new LocalizedString();
              Message.Read(iprot);
            } else { 
              // A field 2 of another type is skipped and Message keeps its earlier value.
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
      if (!isset_adminGiftMessageId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AdminGiftMessage");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "adminGiftMessageId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AdminGiftMessageId);
      oprot.WriteFieldEnd();
      // A Message set to null counts as set but is still left out, so it reads back as unset.
      if (Message != null && __isset.message) {
        field.Name = "message";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Message.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AdminGiftMessage(");
      // With only the id set this gives "AdminGiftMessage(, AdminGiftMessageId: x)"; the leading
      // comma belongs to the format.
      __sb.Append(", AdminGiftMessageId: ");
      __sb.Append(AdminGiftMessageId);
      if (Message != null && __isset.message) {
        __sb.Append(", Message: ");
        __sb.Append(Message == null ? "<null>" : Message.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
