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
  /// The missions of a quest.
  /// </summary>
  [Serializable]
  public partial class QuestMissionsList : TAbstractBase, TBase
  {
    private List<string> _missionIds;

    /// <summary>
    /// Set by the MissionIds setter, including when Read fills the list.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool missionIds;
    }

    public QuestMissionsList() {
    }

    [DataMember(Index = 1)]
    public string QuestId { get; set; }

    [DataMember(Index = 2)]
    public List<string> MissionIds {
      get {
        return _missionIds;
      }
      set {
        __isset.missionIds = true;
        this._missionIds = value;
      }
    }

    /// <summary>
    /// QuestId is required. MissionIds may be absent, which leaves it null and unflagged; that
    /// state differs from an empty list read from the wire.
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
            if (field.Type == TType.List) {
              {
                // Built anew for each occurrence, so a repeated field 2 keeps only the last list.
                // The element count comes from the list header.
                MissionIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  MissionIds.Add(_elem3);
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
      if (!isset_questId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("QuestMissionsList");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "questId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(QuestId);
      oprot.WriteFieldEnd();
      // A flagged empty list is written with count 0. A null list is left out, and a reader then
      // sees MissionIds as null.
      if (MissionIds != null && __isset.missionIds) {
        field.Name = "missionIds";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, MissionIds.Count));
          foreach (string _iter4 in MissionIds)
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
      StringBuilder __sb = new StringBuilder("QuestMissionsList(");
      __sb.Append(", QuestId: ");
      __sb.Append(QuestId);
      if (MissionIds != null && __isset.missionIds) {
        __sb.Append(", MissionIds: ");
        __sb.Append(MissionIds);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
