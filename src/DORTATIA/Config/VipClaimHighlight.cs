/*
 * Represents a struct with no fields. Read consumes and discards every incoming field until the
 * Stop marker. Write emits only an empty struct closed by a Stop marker, so any data sent under
 * this type is dropped.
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
  public class VipClaimHighlight : TAbstractBase, TBase
  {

    public VipClaimHighlight() {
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
          // Every field ID lands here, nested values included.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("VipClaimHighlight");
      oprot.WriteStructBegin(struc);
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("VipClaimHighlight(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
