/*
 * Carries a gamer id as field 1 (a string) and a member type as field 2 (an enum sent as I32), and
 * both are required. Read throws INVALID_DATA after ReadStructEnd if either is missing. Write
 * emits both in id order, and ToString shows them with the enum by name.
 */
namespace DORTATIA.Protocol.Guild
{
  [System.Serializable]
  public class GuildEditMemberTypeRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public GuildEditMemberTypeRequest()
    {
    }

    /// <summary>
    /// Both values are stored as given, with no check on the gamer id or on whether the member type
    /// is a defined enum value.
    /// </summary>
    public GuildEditMemberTypeRequest(string gamerId, DORTATIA.Config.GuildMemberType memberType) : this()
    {
      this.GamerId = gamerId;
      this.MemberType = memberType;
    }

    [global::DataMemberAttribute(Index=1)]
    public string GamerId { get; set; }

    [global::DataMemberAttribute(Index=2)]
    public DORTATIA.Config.GuildMemberType MemberType { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Per-call flags, so property values left from an earlier use of the instance do not count
      // toward them.
      bool isset_gamerId = false;
      bool isset_memberType = false;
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The cast accepts any 32-bit value, so a number with no named member still sets the
              // flag.
              MemberType = (DORTATIA.Config.GuildMemberType)iprot.ReadI32();
              isset_memberType = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognised ids are skipped according to their wire type.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Each missing field throws the same INVALID_DATA code.
      if (!isset_gamerId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_memberType)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GuildEditMemberTypeRequest");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "gamerId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GamerId);
      oprot.WriteFieldEnd();
      field.Name = "memberType";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      // Written as the underlying int so that it matches the I32 type that Read checks.
      oprot.WriteI32((int)MemberType);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Output starts with a separator after the parenthesis, and MemberType appears by member name,
    /// or by number if the value is undefined.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GuildEditMemberTypeRequest(");
      __sb.Append(", GamerId: ");
      __sb.Append(GamerId);
      __sb.Append(", MemberType: ");
      __sb.Append(MemberType);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
