/*
 * Describes an environment asset (its id, asset path, bundle id and affinity) as a Thrift struct
 * whose four fields are all required. Read collects fields by ID and rejects the object unless all
 * four arrived with the expected wire types. Write emits all four unconditionally in ascending ID
 * order. The class keeps no presence flags because no field is optional.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  [Serializable]
  public class EnvironmentAsset : TAbstractBase, TBase
  {
    /// Unique identifier of an Environment Asset definition
    [DataMember(Index = 1)]
    public string EnvironmentAssetId { get; set; }

    /// The relative path to the asset to be loaded into the game
    [DataMember(Index = 10)]
    public string AssetPath { get; set; }

    /// Bundle identifier that houses the Asset
    [DataMember(Index = 11)]
    public string BundleId { get; set; }

    /// The affinity that is associated with the environment asset
    [DataMember(Index = 12)]
    public AffinityID AffinityId { get; set; }

    public EnvironmentAsset() {
    }

    public EnvironmentAsset(string environmentAssetId, string assetPath, string bundleId, AffinityID affinityId) : this() {
      this.EnvironmentAssetId = environmentAssetId;
      this.AssetPath = assetPath;
      this.BundleId = bundleId;
      this.AffinityId = affinityId;
    }

    /// <summary>
    /// A field whose ID is known but whose wire type differs is skipped, which leaves its local
    /// flag false. The check after the loop then fails with INVALID_DATA.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_environmentAssetId = false;
      bool isset_assetPath = false;
      bool isset_bundleId = false;
      bool isset_affinityId = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // IDs 2 through 9 have no case, so they fall to the default branch and are skipped.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              EnvironmentAssetId = iprot.ReadString();
              isset_environmentAssetId = true;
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
          case 12:
            if (field.Type == TType.I32) {
              // The raw 32-bit integer is cast to AffinityID. A C# enum cast accepts any integer,
              // so a number without a named member is stored unchanged.
              AffinityId = (AffinityID)iprot.ReadI32();
              isset_affinityId = true;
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
      // The checks run only after ReadStructEnd, so the whole struct has been consumed from the
      // stream even when the object is then rejected.
      if (!isset_environmentAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_assetPath)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_bundleId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_affinityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Field IDs 1, 10, 11 and 12 match the cases in Read. Changing an ID here without changing it
    /// there breaks the round trip.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("EnvironmentAsset");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "environmentAssetId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(EnvironmentAssetId);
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
      field.Name = "affinityId";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      // The enum is written as its underlying integer, the inverse of the cast in Read.
      oprot.WriteI32((int)AffinityId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists all four properties in field order, each preceded by a comma and a label.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("EnvironmentAsset(");
      __sb.Append(", EnvironmentAssetId: ");
      __sb.Append(EnvironmentAssetId);
      __sb.Append(", AssetPath: ");
      __sb.Append(AssetPath);
      __sb.Append(", BundleId: ");
      __sb.Append(BundleId);
      __sb.Append(", AffinityId: ");
      __sb.Append(AffinityId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
