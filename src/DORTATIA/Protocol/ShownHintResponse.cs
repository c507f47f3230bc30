using System;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// The server's answer to tutorial/shownhint; the hint is recorded by then.
  /// </summary>
  [Serializable]
  public class ShownHintResponse : TAbstractBase, TBase
  {
    public ShownHintResponse() {
    }

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // No field is known, so each one is skipped and any answer reads through to its stop
        // marker without error.
        TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ShownHintResponse");
      oprot.WriteStructBegin(struc);
      // Only the stop marker is written.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ShownHintResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
