using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.GuildWar
{
  /// <summary>
  /// One player of a guild war match: who they are, their defender heroes (and which of them are killed) and relics, whether they are defeated or being attacked now, and the attacks they have left.
  /// </summary>
  [Serializable]
  public partial class GuildWarPlayerInfo : TAbstractBase, TBase
  {
    public GuildWarPlayerInfo() {
    }

    [DataMember(Index = 1)]
    public DORTATIA.Profile.SocialBasicInfo SocialBasicInfo { get; set; }

    [DataMember(Index = 2)]
    public List<DORTATIA.Profile.Hero> Heroes { get; set; }

    /// <summary>
    /// Parallel to Heroes: the flag at index i belongs to the hero at index i.
    /// </summary>
    [DataMember(Index = 3)]
    public List<bool> HeroesKilled { get; set; }

    [DataMember(Index = 4)]
    public List<DORTATIA.Profile.Relic> Relics { get; set; }

    [DataMember(Index = 5)]
    public bool IsDefeated { get; set; }

    [DataMember(Index = 6)]
    public int RemainingAttacks { get; set; }

    [DataMember(Index = 7)]
    public bool IsUnderAttack { get; set; }

    /// <summary>
    /// The scrolls the player takes into the war; the match details carry none, so it stays empty.
    /// </summary>
    public List<DORTATIA.Config.Scroll> Scrolls { get; set; } = new List<DORTATIA.Config.Scroll>();

    /// <summary>
    /// Whether the defender hero is killed (HeroesKilled at its index in Heroes).
    /// </summary>
    public bool HasBeenKilled(DORTATIA.Profile.Hero hero) {
      // Heroes must be non-null; HeroesKilled is only touched once the hero is found. IndexOf
      // takes the first hero equal to the argument. A hero that is not in the list, or whose index
      // is past the end of HeroesKilled, counts as not killed.
      int index = Heroes.IndexOf(hero);
      return index >= 0 && index < HeroesKilled.Count && HeroesKilled[index];
    }

    /// <summary>
    /// Whether the relic went down with a killed hero that carried it.
    /// </summary>
    public bool HasBeenKilled(DORTATIA.Profile.Relic relic) {
      // Walks only the indexes both lists share, so extra heroes or extra flags are ignored: with
      // 3 heroes and 2 flags, the third hero is never checked. Returns true on the first killed
      // hero whose equipped relic ids contain this relic's id. A relic carried by no hero, or only
      // by living ones, is not killed.
      for (int i = 0; i < Heroes.Count && i < HeroesKilled.Count; i++) {
        if (HeroesKilled[i] && Heroes[i].EquippedRelicIds.Contains(relic.RelicId)) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Scrolls is neither read nor written here, so it never crosses the wire in either direction.
    /// </summary>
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
            if (field.Type == TType.Struct) {
              SocialBasicInfo = new DORTATIA.Profile.SocialBasicInfo();
              SocialBasicInfo.Read(iprot);
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                // Heroes and HeroesKilled arrive in separate fields, each replaced by a new list
                // on read, so nothing here makes their lengths match.
                Heroes = new List<DORTATIA.Profile.Hero>();
                TList _list1 = iprot.ReadListBegin();
                for(int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  DORTATIA.Profile.Hero _elem3;
                  _elem3 = new DORTATIA.Profile.Hero();
                  _elem3.Read(iprot);
                  Heroes.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                HeroesKilled = new List<bool>();
                TList _list4 = iprot.ReadListBegin();
                for(int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  bool _elem6;
                  _elem6 = iprot.ReadBool();
                  HeroesKilled.Add(_elem6);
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
                Relics = new List<DORTATIA.Profile.Relic>();
                TList _list7 = iprot.ReadListBegin();
                for(int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  DORTATIA.Profile.Relic _elem9;
                  _elem9 = new DORTATIA.Profile.Relic();
                  _elem9.Read(iprot);
                  Relics.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // A boolean absent from the wire stays false, and a missing RemainingAttacks stays 0.
            if (field.Type == TType.Bool) {
              IsDefeated = iprot.ReadBool();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              RemainingAttacks = iprot.ReadI32();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Bool) {
              IsUnderAttack = iprot.ReadBool();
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
      TStruct struc = new TStruct("GuildWarPlayerInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (SocialBasicInfo != null) {
        field.Name = "socialBasicInfo";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        SocialBasicInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Heroes != null) {
        field.Name = "heroes";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (DORTATIA.Profile.Hero _iter10 in Heroes)
        {
          _iter10.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (HeroesKilled != null) {
        field.Name = "heroesKilled";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        // The list is declared as Bool elements, to match the ReadBool loop on the reading side.
        oprot.WriteListBegin(new TList(TType.Bool, HeroesKilled.Count));
        foreach (bool _iter11 in HeroesKilled)
        {
          oprot.WriteBool(_iter11);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      if (Relics != null) {
        field.Name = "relics";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.Struct, Relics.Count));
        foreach (DORTATIA.Profile.Relic _iter12 in Relics)
        {
          _iter12.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      // The three scalar fields are always written; SocialBasicInfo and the lists are written only
      // when they are non-null.
      field.Name = "isDefeated";
      field.Type = TType.Bool;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(IsDefeated);
      oprot.WriteFieldEnd();
      field.Name = "remainingAttacks";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RemainingAttacks);
      oprot.WriteFieldEnd();
      field.Name = "isUnderAttack";
      field.Type = TType.Bool;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(IsUnderAttack);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildWarPlayerInfo(");
      __sb.Append("SocialBasicInfo: ");
      __sb.Append(SocialBasicInfo);
      __sb.Append(", Heroes: ");
      __sb.Append(Heroes);
      __sb.Append(", HeroesKilled: ");
      __sb.Append(HeroesKilled);
      __sb.Append(", Relics: ");
      __sb.Append(Relics);
      __sb.Append(", IsDefeated: ");
      __sb.Append(IsDefeated);
      __sb.Append(", RemainingAttacks: ");
      __sb.Append(RemainingAttacks);
      __sb.Append(", IsUnderAttack: ");
      __sb.Append(IsUnderAttack);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
