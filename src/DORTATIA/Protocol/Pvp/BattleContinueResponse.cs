using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.Pvp
{
  /// <summary>
  /// The answer to pvp/battlecontinue; the currency spent comes in the profile.
  /// </summary>
  [Serializable]
  public class BattleContinueResponse : TAbstractBase, TBase
  {

    public BattleContinueResponse() {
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
        // Every field is read past and dropped, since this answer has no fields of its own.
        TProtocolUtil.Skip(iprot, field.Type);
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("BattleContinueResponse");
      oprot.WriteStructBegin(struc);
      // Only the stop marker goes out, so this is an empty struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("BattleContinueResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
