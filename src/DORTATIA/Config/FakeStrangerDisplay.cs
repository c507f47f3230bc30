using System;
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
  public class FakeStrangerDisplay : TAbstractBase, TBase
  {

    public FakeStrangerDisplay()
    {
    }

    public FakeStrangerDisplay(string display) : this() {
      this.Display = display;
    }


    [DataMember(Index = 10)]
    public string Display { get; set; }

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      bool fieldDisplay = false;
      while (true) {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 10:
            if (field.Type == TType.String) {
              Display = iprot.ReadString();
              fieldDisplay = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!fieldDisplay) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("FakeStrangerDisplay");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "display";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Display);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("FakeStrangerDisplay(");
      __sb.Append(", Display: ");
      __sb.Append(Display);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
