using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config {
  /// <summary>
  ///  AssetCaches configure asset cache depth 
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class AssetCache : TAbstractBase, TBase {

    public AssetCache() {
    }

    public AssetCache(string assetCacheId, int cacheDepth) : this() {
      this.AssetCacheId = assetCacheId;
      this.CacheDepth = cacheDepth;
    }

    [DataMember(Index = 1)]
    public string AssetCacheId { get; set; }

    [DataMember(Index = 10)]
    public int CacheDepth { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_assetCacheId = false;
      bool isset_cacheDepth = false;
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
              AssetCacheId = iprot.ReadString();
              isset_assetCacheId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              CacheDepth = iprot.ReadI32();
              isset_cacheDepth = true;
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
      if (!isset_assetCacheId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_cacheDepth)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AssetCache");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "assetCacheId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AssetCacheId);
      oprot.WriteFieldEnd();
      field.Name = "cacheDepth";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CacheDepth);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AssetCache(");
      __sb.Append(", AssetCacheId: ");
      __sb.Append(AssetCacheId);
      __sb.Append(", CacheDepth: ");
      __sb.Append(CacheDepth);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
