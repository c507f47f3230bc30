using System;
using System.Collections.Generic;
using System.Linq;
using dict = System.Collections.Generic.IDictionary<object, object>;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


namespace DORTATIA.Config
{

#if !SILVERLIGHT
[Serializable]
#endif
public class StartingGameState : TAbstractBase, TBase
{

  public StartingGameState() {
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
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("StartingGameState");
    oprot.WriteStructBegin(struc);
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("StartingGameState(");
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
