using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.RB
{
  /// <summary>
  /// Answer to "rb/list". Carries no fields: the raid bosses arrive as a profile change.
  /// </summary>
  [Serializable]
  public partial class RBListResponse : TAbstractBase, TBase
  {

    public RBListResponse() {
    }

    /// <summary>
    /// Every field is skipped, so extra fields from the server are tolerated. Nothing is required.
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
      TStruct struc = new TStruct("RBListResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RBListResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
