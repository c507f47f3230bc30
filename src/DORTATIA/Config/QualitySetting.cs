using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// The graphics quality chosen for devices whose model matches a pattern.
  /// </summary>
  [Serializable]
  public partial class QualitySetting : TAbstractBase, TBase
  {

    public QualitySetting() {
    }

    [DataMember(Index = 1)]
    public string DeviceModel { get; set; }

    [DataMember(Index = 2)]
    public QualitySettingChoice Choice { get; set; }

    /// <summary>
    /// Both fields are required. A field that is absent, or that arrives with the wrong wire type
    /// and is skipped, makes Read throw INVALID_DATA only after the whole struct has been consumed.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_deviceModel = false;
      bool isset_choice = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              DeviceModel = iprot.ReadString();
              isset_deviceModel = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // Any int is accepted and cast. A number with no matching QualitySettingChoice
              // member is kept as is.
              Choice = (QualitySettingChoice)iprot.ReadI32();
              isset_choice = true;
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
      if (!isset_deviceModel)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_choice)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// This class has no presence flags, so both fields are always written. Ids 1 and 2 must match
    /// the cases in Read, or stored data is skipped on reading.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("QualitySetting");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "deviceModel";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DeviceModel);
      oprot.WriteFieldEnd();
      field.Name = "choice";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Choice);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("QualitySetting(");
      __sb.Append(", DeviceModel: ");
      __sb.Append(DeviceModel);
      __sb.Append(", Choice: ");
      __sb.Append(Choice);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
