using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config {
  /// <summary>
  ///  Asset type to AssetCache mapping
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class AssetTypeToCache : TAbstractBase, TBase {

    public AssetTypeToCache() {
    }

    public AssetTypeToCache(AssetType assetType) : this() {
      this.AssetType = assetType;
    }

    [DataMember(Index = 1)]
    public AssetType AssetType { get; set; }

    private string _assetCacheId;
    [DataMember(Index = 10)]
    public string AssetCacheId {
      get {
        return _assetCacheId;
      }
      set {
        __isset.assetCacheId = true;
        this._assetCacheId = value;
      }
    }


    [Serializable]
    public struct Isset {
      public bool assetCacheId;
    }

    public Isset __isset;

    public void Read (TProtocol iprot)
    {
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
            if (field.Type == TType.I32) {
              AssetType = (AssetType)iprot.ReadI32();
              isset_assetType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              AssetCacheId = iprot.ReadString();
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
      if (!isset_assetType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AssetTypeToCache");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "assetType";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)AssetType);
      oprot.WriteFieldEnd();
      if (AssetCacheId != null && __isset.assetCacheId) {
        field.Name = "assetCacheId";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AssetCacheId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AssetTypeToCache(");
      __sb.Append(", AssetType: ");
      __sb.Append(AssetType);
      if (AssetCacheId != null && __isset.assetCacheId) {
        __sb.Append(", AssetCacheId: ");
        __sb.Append(AssetCacheId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
