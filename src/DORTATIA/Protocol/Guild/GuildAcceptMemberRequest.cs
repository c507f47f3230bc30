/*
 * Carries a required gamer id as field 1 and an optional message as field 2. The Message setter
 * raises __isset.message, and Write and ToString check that flag together with a null check to
 * decide whether the message is sent or shown. Read rejects input that lacks field 1.
 */
namespace DORTATIA.Protocol.Guild
{
  [System.Serializable]
  public class GuildAcceptMemberRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing store for Message; it is assigned through the property so the isset flag stays in
    /// step with it.
    /// </summary>
    private string _message;

    /// <summary>
    /// Records whether Message has been assigned; it starts false, and neither constructor sets it.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool message;
    }

    public GuildAcceptMemberRequest()
    {
    }

    public GuildAcceptMemberRequest(string gamerId) : this()
    {
      this.GamerId = gamerId;
    }

    [global::DataMemberAttribute(Index=1)]
    public string GamerId { get; set; }

    [global::DataMemberAttribute(Index=2)]
    public string Message
    {
      get
      {
        return _message;
      }
      set
      {
        // Any assignment raises the flag, including null; Write still omits a null message because
        // it also checks for null.
        __isset.message = true;
        this._message = value;
      }
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Only GamerId is tracked; a missing message is accepted and leaves Message and its flag as
      // they were.
      bool isset_gamerId = false;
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
            if (field.Type == Thrift.Protocol.TType.String) {
              GamerId = iprot.ReadString();
              isset_gamerId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Message = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Thrown after ReadStructEnd when field 1 never arrived as a string.
      if (!isset_gamerId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GuildAcceptMemberRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "gamerId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GamerId);
      oprot.WriteFieldEnd();
      // Both conditions must hold: Message = "hi" is written as field 2, while a null or
      // never-assigned Message writes nothing.
      if (Message != null && __isset.message) {
        field.Name = "message";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Message);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GuildAcceptMemberRequest(");
      __sb.Append(", GamerId: ");
      __sb.Append(GamerId);
      if (Message != null && __isset.message) {
        __sb.Append(", Message: ");
        __sb.Append(Message);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
