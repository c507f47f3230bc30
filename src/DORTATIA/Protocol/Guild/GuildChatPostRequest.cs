/*
 * Carries two required strings through a Thrift protocol: a message as field 1 and a client guid
 * as field 2. Read fills both and throws INVALID_DATA if either is missing or arrives with a
 * non-string type. Write always emits both in id order, and ToString formats them.
 */
namespace DORTATIA.Protocol.Guild
{
  [System.Serializable]
  public class GuildChatPostRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public GuildChatPostRequest()
    {
    }

    /// <summary>
    /// References are stored as given; nothing here checks for null or empty strings.
    /// </summary>
    public GuildChatPostRequest(string message, string clientGuid) : this()
    {
      this.Message = message;
      this.ClientGuid = clientGuid;
    }

    [global::DataMemberAttribute(Index=1)]
    public string Message { get; set; }

    [global::DataMemberAttribute(Index=2)]
    public string ClientGuid { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Per-call flags, checked only after the stop marker and ReadStructEnd.
      bool isset_message = false;
      bool isset_clientGuid = false;
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A repeated field 1 overwrites the earlier value; a field 1 of another type is
            // skipped and leaves the flag false.
            if (field.Type == Thrift.Protocol.TType.String) {
              Message = iprot.ReadString();
              isset_message = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              ClientGuid = iprot.ReadString();
              isset_clientGuid = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown ids are skipped by type, so this reader keeps working with senders that add
          // fields.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_message)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_clientGuid)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GuildChatPostRequest");
      oprot.WriteStructBegin(struc);
      // The same TField object serves both fields, with its name, type and id reset before each
      // write.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "message";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Message);
      oprot.WriteFieldEnd();
      field.Name = "clientGuid";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ClientGuid);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Output begins with a separator after the type name; for example, Message "hi" and ClientGuid
    /// "g1" give "GuildChatPostRequest(, Message: hi, ClientGuid: g1)".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GuildChatPostRequest(");
      __sb.Append(", Message: ");
      __sb.Append(Message);
      __sb.Append(", ClientGuid: ");
      __sb.Append(ClientGuid);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
