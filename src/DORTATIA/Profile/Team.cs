using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Profile
{
  /// <summary>
  /// One of the player's battle teams: the heroes and relics placed in it.
  /// </summary>
  [Serializable]
  public partial class Team : TAbstractBase, TBase
  {
    private string _display;
    private List<string> _heroIds;
    private List<string> _relicIds;

    /// <summary>
    /// Same scheme as SocialBasicInfo: setters raise a flag even for null, nothing lowers it, and
    /// Write needs both the flag and a non-null value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool display;
      public bool heroIds;
      public bool relicIds;
    }

    public Team() {
    }

    /// <summary>
    /// Required and unflagged: always written, and Read throws INVALID_DATA without it.
    /// </summary>
    [DataMember(Index = 1)]
    public int TeamIndex { get; set; }

    [DataMember(Index = 2)]
    public string Display {
      get {
        return _display;
      }
      set {
        __isset.display = true;
        this._display = value;
      }
    }

    [DataMember(Index = 3)]
    public List<string> HeroIds {
      get {
        return _heroIds;
      }
      set {
        __isset.heroIds = true;
        this._heroIds = value;
      }
    }

    [DataMember(Index = 4)]
    public List<string> RelicIds {
      get {
        return _relicIds;
      }
      set {
        __isset.relicIds = true;
        this._relicIds = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      bool isset_teamIndex = false;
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
            if (field.Type == TType.I32) {
              TeamIndex = iprot.ReadI32();
              isset_teamIndex = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Display = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // A fresh list replaces any earlier HeroIds. Entries keep their order and their
                // empty strings, since positions are slots for GetHeroAt.
                HeroIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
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
          case 4:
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
      if (!isset_teamIndex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Team");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "teamIndex";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TeamIndex);
      oprot.WriteFieldEnd();
      if (Display != null && __isset.display) {
        field.Name = "display";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Display);
        oprot.WriteFieldEnd();
      }
      if (HeroIds != null && __isset.heroIds) {
        field.Name = "heroIds";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken before the loop; changing the list during Write makes the
          // foreach throw.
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
        field.ID = 4;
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
      StringBuilder __sb = new StringBuilder("Team(");
      __sb.Append(", TeamIndex: ");
      __sb.Append(TeamIndex);
      if (Display != null && __isset.display) {
        __sb.Append(", Display: ");
        __sb.Append(Display);
      }
      if (HeroIds != null && __isset.heroIds) {
        __sb.Append(", HeroIds: ");
        // Append(object) uses the list's own ToString, which prints its type name rather than the
        // ids.
        __sb.Append(HeroIds);
      }
      if (RelicIds != null && __isset.relicIds) {
        __sb.Append(", RelicIds: ");
        __sb.Append(RelicIds);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// The owned hero in the given slot, or null when the slot is past the list, empty, or names a
    /// hero the player no longer owns.
    /// </summary>
    public Hero GetHeroAt(int position, Dictionary<string, Hero> heroes) {
      return SlotValue(HeroIds, position, heroes);
    }

    /// <summary>True when no slot names a hero.</summary>
    public bool EmptyTeam {
      // True for a null list, an empty list, or only null or empty entries. An id naming an
      // unowned hero still counts as filled.
      get { return HeroIds == null || HeroIds.TrueForAll(string.IsNullOrEmpty); }
    }

    /// <summary>
    /// Same rules as GetHeroAt, over RelicIds.
    /// </summary>
    public Relic GetRelicAt(int position, Dictionary<string, Relic> relics) {
      return SlotValue(RelicIds, position, relics);
    }

    /// <summary>
    /// Returns null for a null list, a position outside 0..Count-1, a null or empty id, or an id
    /// absent from owned. Example: ids ["a", "", "b"] with only "a" owned give a, null, null for
    /// positions 0 to 2. owned is read only for a filled slot, and it must not be null then.
    /// </summary>
    static T SlotValue<T>(List<string> ids, int position, Dictionary<string, T> owned) where T : class {
      if (ids == null || position < 0 || position >= ids.Count || string.IsNullOrEmpty(ids[position])) {
        return null;
      }
      T value;
      // TryGetValue sets value to null when the id is missing, so its bool result is not needed.
      owned.TryGetValue(ids[position], out value);
      return value;
    }

  }
}
