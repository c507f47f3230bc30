/*
 * Represents an empty reply struct with no fields. Read skips every incoming field until the stop
 * marker, so input with extra fields still parses. Write emits just the struct frame and the stop
 * marker.
 */
namespace DORTATIA.Protocol.Guild
{
  [System.Serializable]
  public class GuildAcceptMemberResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public GuildAcceptMemberResponse()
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
          // Every field id lands here, so each value is skipped whatever its type.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GuildAcceptMemberResponse");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GuildAcceptMemberResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
