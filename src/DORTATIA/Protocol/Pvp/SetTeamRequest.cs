using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.Pvp
{
  /// <summary>
  /// Sets the player's pvp defender team (pvp/setteam); empty hero slots are sent as "empty".
  /// </summary>
  [Serializable]
  public class SetTeamRequest : TAbstractBase, TBase
  {

    /// <summary>
    /// Both lists start out null. Write reads HeroIds.Count and RelicIds.Count, so both must be
    /// assigned before sending.
    /// </summary>
    public SetTeamRequest() {
    }

    public SetTeamRequest(List<string> heroIds, List<string> relicIds) : this() {
      this.HeroIds = heroIds;
      this.RelicIds = relicIds;
    }

    /// <summary>
    /// These are plain properties with no isset tracking. Both fields are required and always
    /// written, so send an empty list rather than null.
    /// </summary>
    [DataMember(Index = 1)]
    public List<string> HeroIds { get; set; }

    [DataMember(Index = 2)]
    public List<string> RelicIds { get; set; }

    /// <summary>
    /// Both fields must arrive as lists, or INVALID_DATA is thrown after the struct ends. An empty
    /// list satisfies the check.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_heroIds = false;
      bool isset_relicIds = false;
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
            if (field.Type == TType.List) {
              {
                // A new list is created for each occurrence, so a repeated field 1 replaces the
                // earlier ids.
                HeroIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list1.Count; ++_i1)
                {
                  string _elem1;
                  _elem1 = iprot.ReadString();
                  HeroIds.Add(_elem1);
                }
                iprot.ReadListEnd();
              }
              isset_heroIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                RelicIds = new List<string>();
                TList _list2 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list2.Count; ++_i2)
                {
                  string _elem2;
                  _elem2 = iprot.ReadString();
                  RelicIds.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
              isset_relicIds = true;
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
      if (!isset_heroIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_relicIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SetTeamRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "heroIds";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // Count and order come straight from HeroIds, so the written positions match the slots.
        // The list must not change during Write.
        oprot.WriteListBegin(new TList(TType.String, HeroIds.Count));
        foreach (string _iter1 in HeroIds)
        {
          oprot.WriteString(_iter1);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "relicIds";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // This has the same rule as the hero list: RelicIds must be non-null and must not change
        // while it is written.
        oprot.WriteListBegin(new TList(TType.String, RelicIds.Count));
        foreach (string _iter2 in RelicIds)
        {
          oprot.WriteString(_iter2);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("SetTeamRequest(");
      __sb.Append("HeroIds: ");
      __sb.Append(HeroIds);
      __sb.Append(", RelicIds: ");
      __sb.Append(RelicIds);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
