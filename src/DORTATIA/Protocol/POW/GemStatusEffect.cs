using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW {
  /// <summary>
  /// A gem status effect applied to a number of gems.
  /// </summary>
  [Serializable]
  public class GemStatusEffect : TAbstractBase, TBase
  {

    public GemStatusEffect() {
    }

    public GemStatusEffect(DORTATIA.Config.GemStatus status, int count) : this() {
      this.Status = status;
      this.Count = count;
    }

    [DataMember(Index = 1)]
    public DORTATIA.Config.GemStatus Status { get; set; }

    [DataMember(Index = 2)]
    public int Count { get; set; }

    /// <summary>
    /// Both fields are required. If status or count is absent, or is sent as any type other than
    /// I32, Read throws INVALID_DATA once it reaches the stop field.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_status = false;
      bool isset_count = false;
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
              // The i32 is cast straight to the enum, so a number with no named GemStatus member
              // is kept rather than rejected.
              Status = (DORTATIA.Config.GemStatus)iprot.ReadI32();
              isset_status = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Count = iprot.ReadI32();
              isset_count = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown ids are skipped, so extra fields from another sender do not break parsing.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_status)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_count)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GemStatusEffect");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "status";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Status goes out as its underlying int, which matches the cast in Read.
      oprot.WriteI32((int)Status);
      oprot.WriteFieldEnd();
      field.Name = "count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Count);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GemStatusEffect(");
      __sb.Append(", Status: ");
      __sb.Append(Status);
      __sb.Append(", Count: ");
      __sb.Append(Count);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
