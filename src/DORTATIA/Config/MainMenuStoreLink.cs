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
  /// A link from the main menu to a store.
  /// </summary>
  [Serializable]
  public partial class MainMenuStoreLink : TAbstractBase, TBase
  {
    private string _assetId;
    private int _displayOrder;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool assetId;
      public bool displayOrder;
    }

    public MainMenuStoreLink() {
    }

    /// <summary>
    /// Both ids are required: Read throws without either one, and Write always writes both.
    /// </summary>
    [DataMember(Index = 1)]
    public string MainMenuStoreLinkId { get; set; }

    [DataMember(Index = 2)]
    public string StoreId { get; set; }

    [DataMember(Index = 3)]
    public string AssetId {
      get {
        return _assetId;
      }
      set {
        __isset.assetId = true;
        this._assetId = value;
      }
    }

    [DataMember(Index = 4)]
    public int DisplayOrder {
      get {
        return _displayOrder;
      }
      set {
        __isset.displayOrder = true;
        this._displayOrder = value;
      }
    }

    /// <summary>
    /// Fields may arrive in any order. Unknown ids and mismatched wire types are skipped, and if an
    /// id repeats, the last value wins.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_mainMenuStoreLinkId = false;
      bool isset_storeId = false;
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
              MainMenuStoreLinkId = iprot.ReadString();
              isset_mainMenuStoreLinkId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              StoreId = iprot.ReadString();
              isset_storeId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              AssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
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
      // Both checks run only after the struct end. Fields read before the throw stay assigned.
      if (!isset_mainMenuStoreLinkId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_storeId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// The required ids are written first and unconditionally. The optional members follow in id
    /// order.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MainMenuStoreLink");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "mainMenuStoreLinkId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(MainMenuStoreLinkId);
      oprot.WriteFieldEnd();
      field.Name = "storeId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(StoreId);
      oprot.WriteFieldEnd();
      // The asset id is written only when it is both flagged and non-null.
      if (AssetId != null && __isset.assetId) {
        field.Name = "assetId";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AssetId);
        oprot.WriteFieldEnd();
      }
      // DisplayOrder is written whenever it is flagged, including a value of 0, so an explicit 0
      // survives a round trip.
      if (__isset.displayOrder) {
        field.Name = "displayOrder";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DisplayOrder);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MainMenuStoreLink(");
      __sb.Append(", MainMenuStoreLinkId: ");
      __sb.Append(MainMenuStoreLinkId);
      __sb.Append(", StoreId: ");
      __sb.Append(StoreId);
      if (AssetId != null && __isset.assetId) {
        __sb.Append(", AssetId: ");
        __sb.Append(AssetId);
      }
      if (__isset.displayOrder) {
        __sb.Append(", DisplayOrder: ");
        __sb.Append(DisplayOrder);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
