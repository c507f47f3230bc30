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
  /// A pack a gacha offer draws from: the loot box that fills it and how many draws it gives.
  /// </summary>
  [Serializable]
  public partial class GachaPack : IConfigSetup, TAbstractBase, TBase
  {
    /// <summary>
    /// Both setters raise their __isset flag. Write leaves out a null LootBoxId and a Draws that
    /// was never assigned.
    /// </summary>
    private string _lootBoxId;
    private int _draws;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool lootBoxId;
      public bool draws;
    }

    public GachaPack() {
    }

    [DataMember(Index = 1)]
    public string GachaPackId { get; set; }

    [DataMember(Index = 2)]
    public string LootBoxId {
      get {
        return _lootBoxId;
      }
      set {
        __isset.lootBoxId = true;
        this._lootBoxId = value;
      }
    }

    [DataMember(Index = 3)]
    public int Draws {
      get {
        return _draws;
      }
      set {
        __isset.draws = true;
        this._draws = value;
      }
    }

    /// <summary>
    /// GachaPackId is the only required field. If it is absent, or arrives with a non-string type,
    /// the exception is thrown only after the whole struct has been read. Unknown IDs and
    /// mismatched types are skipped.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_gachaPackId = false;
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
              GachaPackId = iprot.ReadString();
              isset_gachaPackId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              LootBoxId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Draws = iprot.ReadI32();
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
      if (!isset_gachaPackId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GachaPack");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "gachaPackId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GachaPackId);
      oprot.WriteFieldEnd();
      if (LootBoxId != null && __isset.lootBoxId) {
        field.Name = "lootBoxId";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LootBoxId);
        oprot.WriteFieldEnd();
      }
      // A Draws that was assigned 0 is still written.
      if (__isset.draws) {
        field.Name = "draws";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Draws);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GachaPack(");
      __sb.Append(", GachaPackId: ");
      __sb.Append(GachaPackId);
      if (LootBoxId != null && __isset.lootBoxId) {
        __sb.Append(", LootBoxId: ");
        __sb.Append(LootBoxId);
      }
      if (__isset.draws) {
        __sb.Append(", Draws: ");
        __sb.Append(Draws);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// A gacha pack refers to its loot box by id only.
    /// </summary>
    public void Setup(Data data) {
    }

    /// <summary>
    /// The animation asset of the pack's loot box, used when its offer names none.
    /// </summary>
    public string AssetForAnimId {
      // Looked up in the global ConfigManager.Data on every access, not in the Data passed to
      // Setup. LootBoxId must therefore be set and present there whenever this is read.
      get { return ConfigManager.Data.LootBoxes[LootBoxId].AssetForAnimId; }
    }

  }
}
