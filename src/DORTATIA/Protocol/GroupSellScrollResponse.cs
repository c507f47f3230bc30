/*
 * Represents an empty reply struct with no fields of its own. Read consumes and skips every
 * incoming field up to the stop marker, so input from a sender that adds fields still parses.
 * Write emits only the struct frame and the stop marker.
 */
namespace DORTATIA.Protocol
{
  [System.Serializable]
  public class GroupSellScrollResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public GroupSellScrollResponse()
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
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GroupSellScrollResponse");
      oprot.WriteStructBegin(struc);
      // With no fields, the stop marker follows the struct start directly.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GroupSellScrollResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
