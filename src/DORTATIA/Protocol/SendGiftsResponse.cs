using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// No fields: the gifts spent come back as a profile update.
  /// </summary>
  [Serializable]
  public partial class SendGiftsResponse : TAbstractBase, TBase
  {
    /// <summary>
    /// No fields are read or written: the gifts spent come back as a profile update, not in this
    /// struct.
    /// </summary>
    public SendGiftsResponse() {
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
        switch (field.ID)
        {
          default:
            // Every field is skipped, so an answer with fields this struct does not know still
            // reads through to the stop marker.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SendGiftsResponse");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("SendGiftsResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
