using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// Skips the wait of one of the player's loot boxes (url "store/skiplootbox").
  /// </summary>
  [Serializable]
  public partial class SkipLootBoxRequest : TAbstractBase, TBase
  {
    public SkipLootBoxRequest() {
    }

    public SkipLootBoxRequest(string lootBoxId) : this() {
      this.LootBoxId = lootBoxId;
    }

    [DataMember(Index = 1)]
    public string LootBoxId { get; set; }

    public void Read (TProtocol iprot)
    {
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
              LootBoxId = iprot.ReadString();
            } else { 
              // A field 1 that is not a string is skipped, leaving LootBoxId as it was.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      // No field is required: a struct without field 1 reads without error and LootBoxId stays
      // null.
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SkipLootBoxRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null LootBoxId leaves field 1 out of the written struct, and it reads back as null.
      if (LootBoxId != null) {
        field.Name = "lootBoxId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LootBoxId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("SkipLootBoxRequest(");
      __sb.Append("LootBoxId: ");
      __sb.Append(LootBoxId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
