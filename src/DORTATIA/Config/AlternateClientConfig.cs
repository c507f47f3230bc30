/*
 * Defines a Thrift struct with no fields. Read consumes and discards whatever fields arrive, and
 * Write emits only the struct wrapper and a Stop marker.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  [Serializable]
  public class AlternateClientConfig : TAbstractBase, TBase
  {
    public AlternateClientConfig() {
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
          // No field ID is known here, so each incoming field is skipped whole.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AlternateClientConfig");
      oprot.WriteStructBegin(struc);
      // The Stop marker alone lets the struct be read back as empty.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AlternateClientConfig(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
