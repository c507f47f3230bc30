using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class AutoWaveAffinity : TAbstractBase, TBase {

    public AutoWaveAffinity() {
    }

    public AutoWaveAffinity(string autoWaveAffinityId, int fireWeight, int earthWeight, int waterWeight, int lightWeight, int darkWeight) : this() {
      this.AutoWaveAffinityId = autoWaveAffinityId;
      this.FireWeight = fireWeight;
      this.EarthWeight = earthWeight;
      this.WaterWeight = waterWeight;
      this.LightWeight = lightWeight;
      this.DarkWeight = darkWeight;
    }

    [DataMember(Index = 1)]
    public string AutoWaveAffinityId { get; set; }

    [DataMember(Index = 2)]
    public int FireWeight { get; set; }

    [DataMember(Index = 3)]
    public int EarthWeight { get; set; }

    [DataMember(Index = 4)]
    public int WaterWeight { get; set; }

    [DataMember(Index = 5)]
    public int LightWeight { get; set; }

    [DataMember(Index = 6)]
    public int DarkWeight { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_autoWaveAffinityId = false;
      bool isset_fireWeight = false;
      bool isset_earthWeight = false;
      bool isset_waterWeight = false;
      bool isset_lightWeight = false;
      bool isset_darkWeight = false;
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
              AutoWaveAffinityId = iprot.ReadString();
              isset_autoWaveAffinityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              FireWeight = iprot.ReadI32();
              isset_fireWeight = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              EarthWeight = iprot.ReadI32();
              isset_earthWeight = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              WaterWeight = iprot.ReadI32();
              isset_waterWeight = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              LightWeight = iprot.ReadI32();
              isset_lightWeight = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              DarkWeight = iprot.ReadI32();
              isset_darkWeight = true;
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
      if (!isset_autoWaveAffinityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_fireWeight)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_earthWeight)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_waterWeight)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_lightWeight)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_darkWeight)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AutoWaveAffinity");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "autoWaveAffinityId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AutoWaveAffinityId);
      oprot.WriteFieldEnd();
      field.Name = "fireWeight";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(FireWeight);
      oprot.WriteFieldEnd();
      field.Name = "earthWeight";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(EarthWeight);
      oprot.WriteFieldEnd();
      field.Name = "waterWeight";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WaterWeight);
      oprot.WriteFieldEnd();
      field.Name = "lightWeight";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(LightWeight);
      oprot.WriteFieldEnd();
      field.Name = "darkWeight";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DarkWeight);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AutoWaveAffinity(");
      __sb.Append(", AutoWaveAffinityId: ");
      __sb.Append(AutoWaveAffinityId);
      __sb.Append(", FireWeight: ");
      __sb.Append(FireWeight);
      __sb.Append(", EarthWeight: ");
      __sb.Append(EarthWeight);
      __sb.Append(", WaterWeight: ");
      __sb.Append(WaterWeight);
      __sb.Append(", LightWeight: ");
      __sb.Append(LightWeight);
      __sb.Append(", DarkWeight: ");
      __sb.Append(DarkWeight);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
