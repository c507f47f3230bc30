using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.Pvp
{
  /// <summary>
  /// The team that defends the player in PvP or a guild war: hero and relic ids by slot.
  /// </summary>
  [Serializable]
  public partial class DefenderTeamInfo : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields let the setters record presence. Both lists are optional.
    /// </summary>
    private List<string> _heroIds;
    private List<string> _relicIds;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool heroIds;
      public bool relicIds;
    }

    public DefenderTeamInfo() {
    }

    /// <summary>
    /// Passing null still marks a field set. Write omits it anyway because it also checks for null.
    /// </summary>
    public DefenderTeamInfo(List<string> heroIds, List<string> relicIds) : this() {
      this.HeroIds = heroIds;
      this.RelicIds = relicIds;
    }

    [DataMember(Index = 1)]
    public List<string> HeroIds {
      get {
        return _heroIds;
      }
      set {
        __isset.heroIds = true;
        this._heroIds = value;
      }
    }

    [DataMember(Index = 2)]
    public List<string> RelicIds {
      get {
        return _relicIds;
      }
      set {
        __isset.relicIds = true;
        this._relicIds = value;
      }
    }

    /// <summary>
    /// Nothing is required here. An empty struct reads as two null lists with both isset flags
    /// false.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
            if (field.Type == TType.List) {
              {
                // Each field 1 starts a new list, so a repeated field replaces the earlier ids.
                // Going through the property also marks __isset.heroIds.
                HeroIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                // The loop runs to the count in the list header and reads each element as a
                // string, whatever element type the header declares.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  HeroIds.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                RelicIds = new List<string>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  string _elem6;
                  _elem6 = iprot.ReadString();
                  RelicIds.Add(_elem6);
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
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DefenderTeamInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // An unset or null list is left off the wire. An empty list that was set is written with
      // count 0, which keeps "no heroes" distinct from "not sent".
      if (HeroIds != null && __isset.heroIds) {
        field.Name = "heroIds";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken from HeroIds.Count before the loop, so the list must not
          // change while it is being written.
          oprot.WriteListBegin(new TList(TType.String, HeroIds.Count));
          foreach (string _iter7 in HeroIds)
          {
            oprot.WriteString(_iter7);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (RelicIds != null && __isset.relicIds) {
        field.Name = "relicIds";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, RelicIds.Count));
          foreach (string _iter8 in RelicIds)
          {
            oprot.WriteString(_iter8);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("DefenderTeamInfo(");
      if (HeroIds != null && __isset.heroIds) {
        __sb.Append(", HeroIds: ");
        __sb.Append(HeroIds);
      }
      if (RelicIds != null && __isset.relicIds) {
        __sb.Append(", RelicIds: ");
        __sb.Append(RelicIds);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
