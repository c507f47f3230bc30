using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config {
  /// <summary>
  /// Asset Data
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class Asset : TAbstractBase, TBase {

    public Asset() {
    }

    public Asset(string assetId, string bundleId, string assetPath, AssetType assetType) : this() {
      this.AssetId = assetId;
      this.BundleId = bundleId;
      this.AssetPath = assetPath;
      this.AssetType = assetType;
    }

    [DataMember(Index = 1)]
    public string AssetId { get; set; }

    [DataMember(Index = 10)]
    public string BundleId { get; set; }

    /// <summary>
    /// Holds the path within the bundle
    /// </summary>
    [DataMember(Index = 11)]
    public string AssetPath { get; set; }

    /// <summary>
    ///  asset type
    /// 
    /// <seealso cref="AssetType"/>
    /// </summary>
    [DataMember(Index = 12)]
    public AssetType AssetType { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_assetId = false;
      bool isset_bundleId = false;
      bool isset_assetPath = false;
      bool isset_assetType = false;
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
              AssetId = iprot.ReadString();
              isset_assetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              BundleId = iprot.ReadString();
              isset_bundleId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              AssetPath = iprot.ReadString();
              isset_assetPath = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              AssetType = (AssetType)iprot.ReadI32();
              isset_assetType = true;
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
      if (!isset_assetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_bundleId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_assetPath)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_assetType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Asset");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "assetId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AssetId);
      oprot.WriteFieldEnd();
      field.Name = "bundleId";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(BundleId);
      oprot.WriteFieldEnd();
      field.Name = "assetPath";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AssetPath);
      oprot.WriteFieldEnd();
      field.Name = "assetType";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)AssetType);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Asset(");
      __sb.Append(", AssetId: ");
      __sb.Append(AssetId);
      __sb.Append(", BundleId: ");
      __sb.Append(BundleId);
      __sb.Append(", AssetPath: ");
      __sb.Append(AssetPath);
      __sb.Append(", AssetType: ");
      __sb.Append(AssetType);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
