using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.RB
{
  /// <summary>
  /// Answer to "rb/claim". Carries no fields: the rewards and the boss's removal arrive as a profile change.
  /// </summary>
  [Serializable]
  public partial class RBClaimResponse : TAbstractBase, TBase
  {

    public RBClaimResponse() {
    }

    /// <summary>
    /// Every field is skipped, so a server that adds fields is still read cleanly. Nothing is
    /// required.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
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
    /// Writes an empty struct: only the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RBClaimResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RBClaimResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
