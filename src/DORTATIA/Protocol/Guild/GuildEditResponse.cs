using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.Guild
{
  /// <summary>
  /// No fields: the edited guild comes back as a profile update.
  /// </summary>
  [Serializable]
  public partial class GuildEditResponse : TAbstractBase, TBase
  {
    public GuildEditResponse() {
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
      TStruct struc = new TStruct("GuildEditResponse");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildEditResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
