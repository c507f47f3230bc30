using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Skill Core-Type
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class SkillType : IConfigSetup, TBase
  {
    private string _iconAssetId;

    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool iconAssetId;
    }

    public SkillType() {
    }

    public SkillType(string skillTypeId, LocalizedString display) : this() {
      this.SkillTypeId = skillTypeId;
      this.Display = display;
    }

    public Asset IconAsset { get; private set; }

    
    public void Setup(Data data)
    {
        if(!string.IsNullOrEmpty(IconAssetId)) {
            IconAsset = data.Assets[IconAssetId];
        } else {
            IconAsset = null;
        }     
    }

    [DataMember(Index = 1)]
    public string SkillTypeId { get; set; }

    [DataMember(Index = 11)]
    public LocalizedString Display { get; set; }

    [DataMember(Index = 12)]
    public string IconAssetId
    {
      get {
        return _iconAssetId;
      }
      set {
        __isset.iconAssetId = true;
        this._iconAssetId = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      bool isset_skillTypeId = false;
      bool isset_display = false;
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
              SkillTypeId = iprot.ReadString();
              isset_skillTypeId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Struct) {
              Display = new LocalizedString();
              Display.Read(iprot);
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              IconAssetId = iprot.ReadString();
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
      if (!isset_skillTypeId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SkillType");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "skillTypeId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SkillTypeId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      if (IconAssetId != null && __isset.iconAssetId) {
        field.Name = "iconAssetId";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(IconAssetId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder __sb = new StringBuilder("SkillType(");
      __sb.Append(", SkillTypeId: ");
      __sb.Append(SkillTypeId);
      __sb.Append(", Display: ");
      __sb.Append(Display== null ? "<null>" : Display.ToString());
      if (IconAssetId != null && __isset.iconAssetId) {
        __sb.Append(", IconAssetId: ");
        __sb.Append(IconAssetId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
