using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.Pvp
{
  /// <summary>
  /// The answer to pvp/resetstreak; the reset info comes in the profile's PvpActivityInfos.
  /// </summary>
  [Serializable]
  public class ResetStreakResponse : TAbstractBase, TBase
  {

    public ResetStreakResponse() {
    }

    /// <summary>
    /// Skips every field until Stop, so fields this class does not declare are tolerated.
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
        TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes an empty struct holding only the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ResetStreakResponse");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ResetStreakResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
