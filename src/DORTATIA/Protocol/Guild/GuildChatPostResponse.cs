/*
 * Represents an empty reply struct. Read skips every field up to the stop marker, so extra fields
 * from a sender are tolerated. Write produces only the struct frame and the stop marker.
 */
namespace DORTATIA.Protocol.Guild
{
  [System.Serializable]
  public class GuildChatPostResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public GuildChatPostResponse()
    {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          // With no known ids, each field is skipped according to its wire type.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GuildChatPostResponse");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GuildChatPostResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
