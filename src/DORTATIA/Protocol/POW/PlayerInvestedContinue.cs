using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW {
  /// <summary>
  /// How the player answered the continue offer.
  /// </summary>
  [Serializable]
  public class PlayerInvestedContinue : TAbstractBase, TBase
  {

    public PlayerInvestedContinue() {
    }

    /// <summary>
    /// The one field is required, so build the object through this constructor.
    /// </summary>
    public PlayerInvestedContinue(InvestedContinueMethod method) : this() {
      this.Method = method;
    }

    [DataMember(Index = 1)]
    public InvestedContinueMethod Method { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_method = false;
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
          case 1:
            if (field.Type == TType.I32) {
              // The int is cast without a range check, so a value other than Quit or Currency is
              // kept as is.
              Method = (InvestedContinueMethod)iprot.ReadI32();
              isset_method = true;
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
      if (!isset_method)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PlayerInvestedContinue");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "method";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The enum goes out as its int, so the member order in InvestedContinueMethod is part of the
      // format.
      oprot.WriteI32((int)Method);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PlayerInvestedContinue(");
      __sb.Append(", Method: ");
      __sb.Append(Method);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
