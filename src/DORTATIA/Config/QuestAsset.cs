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
  /// The art of a quest.
  /// </summary>
  [Serializable]
  public partial class QuestAsset : TAbstractBase, TBase
  {
    private string _assetId;

    /// <summary>
    /// Tracks whether AssetId was assigned. The flag stays set even when the value assigned is
    /// null.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool assetId;
    }

    public QuestAsset() {
    }

    [DataMember(Index = 1)]
    public string QuestId { get; set; }

    [DataMember(Index = 2)]
    public string AssetId {
      get {
        return _assetId;
      }
      set {
        __isset.assetId = true;
        this._assetId = value;
      }
    }

    /// <summary>
    /// QuestId is required. AssetId is optional, and when it is read its setter marks it present
    /// for Write.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_questId = false;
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
              QuestId = iprot.ReadString();
              isset_questId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              AssetId = iprot.ReadString();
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
      if (!isset_questId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// QuestId is always written because Read rejects a struct without it. AssetId is written only
    /// when flagged and non-null, so an assigned null is dropped.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("QuestAsset");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "questId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(QuestId);
      oprot.WriteFieldEnd();
      if (AssetId != null && __isset.assetId) {
        field.Name = "assetId";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AssetId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("QuestAsset(");
      __sb.Append(", QuestId: ");
      __sb.Append(QuestId);
      if (AssetId != null && __isset.assetId) {
        __sb.Append(", AssetId: ");
        __sb.Append(AssetId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
