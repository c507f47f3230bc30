using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.Guild
{
  /// <summary>
  /// No fields: the invite was sent.
  /// </summary>
  [Serializable]
  public partial class GuildInviteSendResponse : TAbstractBase, TBase
  {
    public GuildInviteSendResponse() {
    }

    /// <summary>
    /// Skips every field until the stop marker, so any fields a peer adds are consumed without
    /// error.
    /// </summary>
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
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes nothing but the stop marker, which ends the reader's loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildInviteSendResponse");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildInviteSendResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
