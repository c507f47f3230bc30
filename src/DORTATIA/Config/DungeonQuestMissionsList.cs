/*
 * Pairs a dungeon quest ID with the mission IDs that belong to it and serializes that pair over a
 * Thrift protocol. Read accepts fields 1 and 10 in any order, skips unknown or mistyped fields,
 * and throws TProtocolException after the struct ends if either field is absent. Write always
 * emits both fields and then the Stop marker.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config {
  [Serializable]
  public class DungeonQuestMissionsList : TAbstractBase, TBase {

    [DataMember(Index = 1)]
    public string DungeonQuestId {get; set;}

    [DataMember(Index = 10)]
    public List<string> MissionIds {get; set;}

    public DungeonQuestMissionsList() {
    }

    /// <summary>
    /// Both arguments are stored as given; missionIds must be non-null before Write, which reads
    /// MissionIds.Count.
    /// </summary>
    public DungeonQuestMissionsList(string dungeonQuestId, List<string> missionIds) : this() {
      this.DungeonQuestId = dungeonQuestId;
      this.MissionIds = missionIds;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_dungeonQuestId = false;
      bool isset_missionIds = false;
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
              DungeonQuestId = iprot.ReadString();
              isset_dungeonQuestId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List) {
              {
                // The list is rebuilt from the header count, so an empty list on the wire still
                // counts as present and a repeated field 10 replaces the earlier list.
                MissionIds = new List<string>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  string _elem2;
                  _elem2 = iprot.ReadString();
                  MissionIds.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
              isset_missionIds = true;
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
      // These checks follow ReadStructEnd, so a failing read leaves any fields already assigned on
      // the object.
      if (!isset_dungeonQuestId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_missionIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DungeonQuestMissionsList");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "dungeonQuestId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DungeonQuestId);
      oprot.WriteFieldEnd();
      field.Name = "missionIds";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        // The header's count comes from MissionIds.Count; two mission IDs, for example, give a
        // String list of count 2 followed by two strings.
        oprot.WriteListBegin(new TList(TType.String, MissionIds.Count));
        foreach (string _iter3 in MissionIds)
        {
          oprot.WriteString(_iter3);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null string appends nothing, so an unset DungeonQuestId shows as an empty value after its
    /// label.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("DungeonQuestMissionsList(");
      __sb.Append(", DungeonQuestId: ");
      __sb.Append(DungeonQuestId);
      __sb.Append(", MissionIds: ");
      __sb.Append(MissionIds);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
