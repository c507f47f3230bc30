using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config {
  /// <summary>
  /// Bundle Data
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class Bundle : TAbstractBase, TBase {

    public Bundle() {
    }

    public Bundle(string bundleId, int priority, bool keepInMemory, bool iosPrebundle, bool androidPrebundle) : this() {
      this.BundleId = bundleId;
      this.Priority = priority;
      this.KeepInMemory = keepInMemory;
      this.IosPrebundle = iosPrebundle;
      this.AndroidPrebundle = androidPrebundle;
    }

    [DataMember(Index = 1)]
    public string BundleId { get; set; }

    [DataMember(Index = 10)]
    public int Priority { get; set; }

    [DataMember(Index = 11)]
    public bool KeepInMemory { get; set; }

    [DataMember(Index = 20)]
    public bool IosPrebundle { get; set; }

    [DataMember(Index = 21)]
    public bool AndroidPrebundle { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_bundleId = false;
      bool isset_priority = false;
      bool isset_keepInMemory = false;
      bool isset_iosPrebundle = false;
      bool isset_androidPrebundle = false;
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
            if (field.Type == TType.String) {
              BundleId = iprot.ReadString();
              isset_bundleId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              Priority = iprot.ReadI32();
              isset_priority = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Bool) {
              KeepInMemory = iprot.ReadBool();
              isset_keepInMemory = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Bool) {
              IosPrebundle = iprot.ReadBool();
              isset_iosPrebundle = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.Bool) {
              AndroidPrebundle = iprot.ReadBool();
              isset_androidPrebundle = true;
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
      if (!isset_bundleId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_priority)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_keepInMemory)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_iosPrebundle)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_androidPrebundle)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Bundle");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "bundleId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(BundleId);
      oprot.WriteFieldEnd();
      field.Name = "priority";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Priority);
      oprot.WriteFieldEnd();
      field.Name = "keepInMemory";
      field.Type = TType.Bool;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(KeepInMemory);
      oprot.WriteFieldEnd();
      field.Name = "iosPrebundle";
      field.Type = TType.Bool;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(IosPrebundle);
      oprot.WriteFieldEnd();
      field.Name = "androidPrebundle";
      field.Type = TType.Bool;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(AndroidPrebundle);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Bundle(");
      __sb.Append(", BundleId: ");
      __sb.Append(BundleId);
      __sb.Append(", Priority: ");
      __sb.Append(Priority);
      __sb.Append(", KeepInMemory: ");
      __sb.Append(KeepInMemory);
      __sb.Append(", IosPrebundle: ");
      __sb.Append(IosPrebundle);
      __sb.Append(", AndroidPrebundle: ");
      __sb.Append(AndroidPrebundle);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
