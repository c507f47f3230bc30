using System;
using System.Text;
using System.Linq;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Definition for DisplayMessage.
  /// </summary>
  #if !SILVERLIGHT && !NETFX_CORE
  [Serializable]
  #endif
  public class DisplayMessage : TAbstractBase, TBase
  {
    [DataMember(Index = 1)]
    public string Id { get; set; }
    private string _localizedMessage;
    [DataMember(Index = 2)]
    public string LocalizedMessage {
      get {
        return _localizedMessage;
      }
      set {
        __isset.localizedMessage = true;
        this._localizedMessage = value;
      }
    }

    [DataMember(Index = 3)]
    public LocalizedString Message { get; set; }

    public Isset __isset;
    #if !SILVERLIGHT && !NETFX_CORE && !WINDOWS_PHONE && !UNITY
    [Serializable]
    #endif
    public struct Isset {
      public bool localizedMessage;
    }

    public DisplayMessage() {
    }

    public DisplayMessage(string id, LocalizedString message) : this() {
      this.Id = id;
      this.Message = message;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_id = false;
      bool isset_message = false;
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
            if (field.Type == TType.String) {
              Id = iprot.ReadString();
              isset_id = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              LocalizedMessage = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Message = new LocalizedString();
              Message.Read(iprot);
              isset_message = true;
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
      if (!isset_id)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_message)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DisplayMessage");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
      if (LocalizedMessage != null && __isset.localizedMessage) {
        field.Name = "localizedMessage";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedMessage);
        oprot.WriteFieldEnd();
      }
      field.Name = "message";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Message.Write(oprot);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("DisplayMessage(");
      __sb.Append(", Id: ");
      __sb.Append(Id);
      if (LocalizedMessage != null && __isset.localizedMessage) {
        __sb.Append(", LocalizedMessage: ");
        __sb.Append(LocalizedMessage);
      }
      __sb.Append(", Message: ");
      __sb.Append(Message== null ? "<null>" : Message.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
