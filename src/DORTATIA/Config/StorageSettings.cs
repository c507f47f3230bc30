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
public class StorageSettings : TAbstractBase, TBase
{

  [DataMember(Index = 10)]
  public int MinAvailableCacheKiloBytes { get; set; }


  public StorageSettings() {
  }

  public StorageSettings(int minAvailableCacheKiloBytes) : this() {
    this.MinAvailableCacheKiloBytes = minAvailableCacheKiloBytes;
  }

  public void Read (TProtocol iprot)
  {
    bool isset_minAvailableCacheKiloBytes = false;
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
        case 10:
          if (field.Type == TType.I32) {
            MinAvailableCacheKiloBytes = iprot.ReadI32();
            isset_minAvailableCacheKiloBytes = true;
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
    if (!isset_minAvailableCacheKiloBytes)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("StorageSettings");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    field.Name = "minAvailableCacheKiloBytes";
    field.Type = TType.I32;
    field.ID = 10;
    oprot.WriteFieldBegin(field);
    oprot.WriteI32(MinAvailableCacheKiloBytes);
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("StorageSettings(");
    __sb.Append(", MinAvailableCacheKiloBytes: ");
    __sb.Append(MinAvailableCacheKiloBytes);
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
