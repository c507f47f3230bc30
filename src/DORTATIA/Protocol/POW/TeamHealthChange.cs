using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW {
  /// <summary>
  /// A change of team health: the value before and the signed change.
  /// </summary>
  [Serializable]
  public class TeamHealthChange : TAbstractBase, TBase
  {

    public TeamHealthChange() {
    }

    /// <summary>
    /// The value after the change is StartingValue + Change. For example, 500 and -120 give 380.
    /// </summary>
    public TeamHealthChange(long startingValue, long change) : this() {
      this.StartingValue = startingValue;
      this.Change = change;
    }

    [DataMember(Index = 1)]
    public long StartingValue { get; set; }

    [DataMember(Index = 2)]
    public long Change { get; set; }

    /// <summary>
    /// Both fields are required; a missing one, or one with the wrong wire type, throws
    /// INVALID_DATA after the struct is consumed.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_startingValue = false;
      bool isset_change = false;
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
            if (field.Type == TType.I64) {
              StartingValue = iprot.ReadI64();
              isset_startingValue = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              Change = iprot.ReadI64();
              isset_change = true;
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
      if (!isset_startingValue)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_change)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Both fields are always written, so a change of 0 is still recorded.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("TeamHealthChange");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "startingValue";
      field.Type = TType.I64;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(StartingValue);
      oprot.WriteFieldEnd();
      field.Name = "change";
      field.Type = TType.I64;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Change);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TeamHealthChange(");
      __sb.Append(", StartingValue: ");
      __sb.Append(StartingValue);
      __sb.Append(", Change: ");
      __sb.Append(Change);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
