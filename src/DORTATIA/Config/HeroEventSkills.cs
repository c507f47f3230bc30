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
  /// Skills a hero gains while events run.
  /// </summary>
  [Serializable]
  public partial class HeroEventSkills : IConfigSetup, TAbstractBase, TBase
  {
    private List<string> _eventIds;
    private EventPhases _eventPhases;
    private List<string> _eventSkillTypeIds;
    private List<string> _skillIds;
    private string _activeIconOverride;
    private string _leaderIconOverride;

    /// <summary>
    /// A setter raises its flag even for null, so a list or string is written only when it is
    /// flagged and non-null. Shown code never lowers a flag.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool eventIds;
      public bool eventPhases;
      public bool eventSkillTypeIds;
      public bool skillIds;
      public bool activeIconOverride;
      public bool leaderIconOverride;
    }

    public HeroEventSkills() {
    }

    /// <summary>
    /// HeroId is required and has no flag. Read throws without it, and Write always emits it.
    /// </summary>
    [DataMember(Index = 1)]
    public string HeroId { get; set; }

    [DataMember(Index = 2)]
    public List<string> EventIds {
      get {
        return _eventIds;
      }
      set {
        __isset.eventIds = true;
        this._eventIds = value;
      }
    }

    [DataMember(Index = 3)]
    public EventPhases EventPhases {
      get {
        return _eventPhases;
      }
      set {
        __isset.eventPhases = true;
        this._eventPhases = value;
      }
    }

    [DataMember(Index = 4)]
    public List<string> EventSkillTypeIds {
      get {
        return _eventSkillTypeIds;
      }
      set {
        __isset.eventSkillTypeIds = true;
        this._eventSkillTypeIds = value;
      }
    }

    [DataMember(Index = 5)]
    public List<string> SkillIds {
      get {
        return _skillIds;
      }
      set {
        __isset.skillIds = true;
        this._skillIds = value;
      }
    }

    [DataMember(Index = 6)]
    public string ActiveIconOverride {
      get {
        return _activeIconOverride;
      }
      set {
        __isset.activeIconOverride = true;
        this._activeIconOverride = value;
      }
    }

    [DataMember(Index = 7)]
    public string LeaderIconOverride {
      get {
        return _leaderIconOverride;
      }
      set {
        __isset.leaderIconOverride = true;
        this._leaderIconOverride = value;
      }
    }

    /// <summary>
    /// Unknown IDs and mistyped known fields are skipped. A repeated ID wins with its last
    /// occurrence.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_heroId = false;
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
              HeroId = iprot.ReadString();
              // A field 1 with a type other than String is skipped and leaves the hero id counted
              // as missing.
              isset_heroId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                // Each occurrence builds a new list, so a repeated field 2 replaces the earlier
                // one rather than appending. A count of 0 yields an empty list that is still
                // flagged, and Write emits it instead of omitting it.
                EventIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  EventIds.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              // The cast keeps any int, including values that EventPhases does not name.
              EventPhases = (EventPhases)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                EventSkillTypeIds = new List<string>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  string _elem6;
                  _elem6 = iprot.ReadString();
                  EventSkillTypeIds.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.List) {
              {
                SkillIds = new List<string>();
                TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  string _elem9;
                  _elem9 = iprot.ReadString();
                  SkillIds.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              ActiveIconOverride = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              LeaderIconOverride = iprot.ReadString();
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
      // The throw comes after ReadStructEnd, so the struct is fully consumed. Fields already read
      // stay on the object.
      if (!isset_heroId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("HeroEventSkills");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "heroId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HeroId);
      oprot.WriteFieldEnd();
      // An empty list is written with count 0, while a null list is omitted, so the two stay
      // distinct after a round trip.
      if (EventIds != null && __isset.eventIds) {
        field.Name = "eventIds";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
          foreach (string _iter10 in EventIds)
          {
            oprot.WriteString(_iter10);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // EventPhases is a value type, so only the flag decides whether it is written.
      if (__isset.eventPhases) {
        field.Name = "eventPhases";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)EventPhases);
        oprot.WriteFieldEnd();
      }
      if (EventSkillTypeIds != null && __isset.eventSkillTypeIds) {
        field.Name = "eventSkillTypeIds";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, EventSkillTypeIds.Count));
          foreach (string _iter11 in EventSkillTypeIds)
          {
            oprot.WriteString(_iter11);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (SkillIds != null && __isset.skillIds) {
        field.Name = "skillIds";
        field.Type = TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, SkillIds.Count));
          foreach (string _iter12 in SkillIds)
          {
            oprot.WriteString(_iter12);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ActiveIconOverride != null && __isset.activeIconOverride) {
        field.Name = "activeIconOverride";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ActiveIconOverride);
        oprot.WriteFieldEnd();
      }
      if (LeaderIconOverride != null && __isset.leaderIconOverride) {
        field.Name = "leaderIconOverride";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LeaderIconOverride);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("HeroEventSkills(");
      __sb.Append(", HeroId: ");
      __sb.Append(HeroId);
      // Lists are appended through List<string>.ToString, which gives the type name rather than
      // the elements.
      if (EventIds != null && __isset.eventIds) {
        __sb.Append(", EventIds: ");
        __sb.Append(EventIds);
      }
      if (__isset.eventPhases) {
        __sb.Append(", EventPhases: ");
        __sb.Append(EventPhases);
      }
      if (EventSkillTypeIds != null && __isset.eventSkillTypeIds) {
        __sb.Append(", EventSkillTypeIds: ");
        __sb.Append(EventSkillTypeIds);
      }
      if (SkillIds != null && __isset.skillIds) {
        __sb.Append(", SkillIds: ");
        __sb.Append(SkillIds);
      }
      if (ActiveIconOverride != null && __isset.activeIconOverride) {
        __sb.Append(", ActiveIconOverride: ");
        __sb.Append(ActiveIconOverride);
      }
      if (LeaderIconOverride != null && __isset.leaderIconOverride) {
        __sb.Append(", LeaderIconOverride: ");
        __sb.Append(LeaderIconOverride);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Resolved in Setup from SkillIds, in that order; never written by Write.
    /// </summary>
    public List<Skill> Skills { get; private set; }

    /// <summary>
    /// Only SkillIds is resolved here. EventIds and EventSkillTypeIds stay as raw ids. Skills is
    /// null until Setup runs.
    /// </summary>
    public void Setup(Data data) {
      // Skills is replaced before any lookup. If a lookup fails, Skills is left holding only the
      // entries resolved so far, and a later call rebuilds it from empty.
      Skills = new List<Skill>();
      // A null SkillIds leaves Skills empty rather than null.
      if (SkillIds != null) {
        foreach (var skillId in SkillIds) {
          // Duplicate ids produce duplicate entries, in the same order as SkillIds. An id absent
          // from data.Skills fails as that indexer fails.
          Skills.Add(data.Skills[skillId]);
        }
      }
    }

  }
}
