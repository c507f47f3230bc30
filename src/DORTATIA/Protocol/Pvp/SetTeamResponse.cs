using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.Pvp
{
  /// <summary>
  /// The answer to pvp/setteam; the team comes in the profile's PvpDefenderTeamInfo.
  /// </summary>
  [Serializable]
  public class SetTeamResponse : TAbstractBase, TBase
  {

    public SetTeamResponse() {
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
      TStruct struc = new TStruct("SetTeamResponse");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("SetTeamResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
