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
  /// The quests of a world.
  /// </summary>
  [Serializable]
  public partial class WorldQuestsList : IConfigSetup, TAbstractBase, TBase
  {
    private List<string> _questIds;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool questIds;
    }

    public WorldQuestsList() {
    }

    [DataMember(Index = 1)]
    public string WorldId { get; set; }

    [DataMember(Index = 2)]
    public List<string> QuestIds {
      get {
        return _questIds;
      }
      set {
        __isset.questIds = true;
        this._questIds = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // WorldId is required. QuestIds is optional and may be absent entirely.
      bool isset_worldId = false;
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
              WorldId = iprot.ReadString();
              isset_worldId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                // A fresh list replaces any earlier one, so a repeated field 2 keeps only the last
                // occurrence.
                QuestIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  QuestIds.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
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
      if (!isset_worldId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("WorldQuestsList");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "worldId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(WorldId);
      oprot.WriteFieldEnd();
      // Only an assigned, non-null QuestIds is written. An empty list is still written, with count
      // 0.
      if (QuestIds != null && __isset.questIds) {
        field.Name = "questIds";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, QuestIds.Count));
          foreach (string _iter4 in QuestIds)
          {
            oprot.WriteString(_iter4);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("WorldQuestsList(");
      __sb.Append(", WorldId: ");
      __sb.Append(WorldId);
      if (QuestIds != null && __isset.questIds) {
        __sb.Append(", QuestIds: ");
        __sb.Append(QuestIds);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Resolved in Setup from QuestIds, in that order; never written by Write.
    /// </summary>
    public List<Quest> Quests { get; private set; }

    public void Setup(Data data) {
      // A new list is always built. With no QuestIds, Quests is empty rather than null. Running
      // Setup again rebuilds the list, not appends to it.
      Quests = new List<Quest>();
      if (QuestIds != null) {
        foreach (var questId in QuestIds) {
          // Every id must be a key in data.Quests. A duplicate id adds the same quest twice, in
          // the order of QuestIds.
          Quests.Add(data.Quests[questId]);
        }
      }
    }

  }
}
