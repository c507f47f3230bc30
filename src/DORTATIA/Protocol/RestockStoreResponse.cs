using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// A restocked store; the purchase counts come back as a profile change.
  /// </summary>
  [Serializable]
  public partial class RestockStoreResponse : TAbstractBase, TBase
  {
    public RestockStoreResponse() {
    }

    /// <summary>
    /// Every field is skipped, so fields the server adds are read past without error. Nothing is
    /// required.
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
    /// Writes an empty struct: only the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RestockStoreResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RestockStoreResponse(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
