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
  /// A crate that can be won or bought and opened for loot.
  /// </summary>
  [Serializable]
  public partial class Crate : IConfigSetup, TAbstractBase, TBase
  {
    private string _iconAssetId;
    /// <summary>
    /// The flag lets Write tell an unset RarityId from an assigned 0, which the int alone cannot.
    /// </summary>
    private int _rarityId;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool iconAssetId;
      public bool rarityId;
    }

    public Crate() {
    }

    [DataMember(Index = 1)]
    public string CrateID { get; set; }

    [DataMember(Index = 2)]
    public string Display { get; set; }

    [DataMember(Index = 3)]
    public string IconAssetId {
      get {
        return _iconAssetId;
      }
      set {
        __isset.iconAssetId = true;
        this._iconAssetId = value;
      }
    }

    [DataMember(Index = 4)]
    public int RarityId {
      get {
        return _rarityId;
      }
      set {
        __isset.rarityId = true;
        this._rarityId = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // CrateID and Display are required. IconAssetId and RarityId are optional and need no local
      // flag.
      bool isset_crateID = false;
      bool isset_display = false;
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
              CrateID = iprot.ReadString();
              isset_crateID = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Display = iprot.ReadString();
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              IconAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // RarityId must arrive as I32. Any other type is skipped and leaves __isset.rarityId
            // false.
            if (field.Type == TType.I32) {
              RarityId = iprot.ReadI32();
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
      // Both checks run after the whole struct is read. A field sent with the wrong type counts as
      // missing.
      if (!isset_crateID)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Crate");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "crateID";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CrateID);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Display);
      oprot.WriteFieldEnd();
      // The icon id is written only when it was assigned and is non-null. Assigning null omits it
      // just as never assigning does.
      if (IconAssetId != null && __isset.iconAssetId) {
        field.Name = "iconAssetId";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(IconAssetId);
        oprot.WriteFieldEnd();
      }
      // An int has no null check, so an assigned 0 is still written.
      if (__isset.rarityId) {
        field.Name = "rarityId";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RarityId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Crate(");
      __sb.Append(", CrateID: ");
      __sb.Append(CrateID);
      __sb.Append(", Display: ");
      __sb.Append(Display);
      if (IconAssetId != null && __isset.iconAssetId) {
        __sb.Append(", IconAssetId: ");
        __sb.Append(IconAssetId);
      }
      if (__isset.rarityId) {
        __sb.Append(", RarityId: ");
        __sb.Append(RarityId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Resolved in Setup from IconAssetId; never written by Write.
    /// </summary>
    public Asset IconAsset { get; private set; }

    public void Setup(Data data) {
      // The null check covers only an absent id. A present id goes straight to the data.Assets
      // indexer, so the assets must be loaded before Setup runs.
      IconAsset = IconAssetId != null ? data.Assets[IconAssetId] : null;
    }

  }
}
