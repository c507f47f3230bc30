using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// The answer to socialdata/poll; the polled social data (pvp infos, revenge targets and logs)
  /// comes in the profile.
  /// </summary>
  [Serializable]
  public class PollSocialDataResponse : TAbstractBase, TBase
  {

    public PollSocialDataResponse() {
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
        // Every field is read past and dropped, whatever its ID, because this answer carries
        // nothing of its own.
        TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PollSocialDataResponse");
      oprot.WriteStructBegin(struc);
      // Only the stop marker is written, so the struct is always empty on the wire.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PollSocialDataResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
