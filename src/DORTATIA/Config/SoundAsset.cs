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
public class SoundAsset : TAbstractBase, TBase
{

  [DataMember(Index = 1)]
  public string SoundAssetId { get; set; }

  [DataMember(Index = 10)]
  public string AssetPath { get; set; }

  [DataMember(Index = 11)]
  public string BundleId { get; set; }


  public SoundAsset() {
  }

  public SoundAsset(string soundAssetId, string assetPath, string bundleId) : this() {
    this.SoundAssetId = soundAssetId;
    this.AssetPath = assetPath;
    this.BundleId = bundleId;
  }

  public void Read (TProtocol iprot)
  {
    bool isset_soundAssetId = false;
    bool isset_assetPath = false;
    bool isset_bundleId = false;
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
            SoundAssetId = iprot.ReadString();
            isset_soundAssetId = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            AssetPath = iprot.ReadString();
            isset_assetPath = true;
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.String) {
            BundleId = iprot.ReadString();
            isset_bundleId = true;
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
    if (!isset_soundAssetId)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_assetPath)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_bundleId)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("SoundAsset");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    field.Name = "soundAssetId";
    field.Type = TType.String;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(SoundAssetId);
    oprot.WriteFieldEnd();
    field.Name = "assetPath";
    field.Type = TType.String;
    field.ID = 10;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(AssetPath);
    oprot.WriteFieldEnd();
    field.Name = "bundleId";
    field.Type = TType.String;
    field.ID = 11;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(BundleId);
    oprot.WriteFieldEnd();
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("SoundAsset(");
    __sb.Append(", SoundAssetId: ");
    __sb.Append(SoundAssetId);
    __sb.Append(", AssetPath: ");
    __sb.Append(AssetPath);
    __sb.Append(", BundleId: ");
    __sb.Append(BundleId);
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
