/*
 * Describes a PvP opponent as it arrives over Thrift: social info, a hero list, a relic list and a
 * currency amount, all four required by Read and always written by Write. After reading, Setup
 * must be called with config data to build the derived views. These are a hero list padded to
 * exactly HeroCount slots with nulls at the front, a relic list with empty-id entries turned into
 * nulls at the end, and null-free copies of both. Setup also binds each kept hero and relic to the
 * config and sums the heroes' defensive power against the kept relics into PowerLevel. The As...
 * properties and the equip checks read only these derived lists, so they are empty and the power
 * is zero until Setup runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Collections;
using System.Runtime.Serialization;

namespace DORTATIA.Profile
{
  [Serializable]
  public class PvpOpponent : TAbstractBase, TBase
  {
    /// <summary>
    /// Number of hero slots Setup builds; entries of Heroes past this index are ignored.
    /// </summary>
    public const int HeroCount = 5;
    /// <summary>
    /// Cached sum filled in by Setup. It is not a Thrift field.
    /// </summary>
    private int power;

    // The list would always be of HeroCount (5). Can contain null items.
    private List<Hero> heroes = new List<Hero>();
    // non null hero is a convenient list of not null heros without Nulls
    private List<Hero> nonNullHeroes = new List<Hero>();

    /// <summary>
    /// Unlike heroes, this list has no fixed size: after Setup it holds one entry per item of
    /// Relics.
    /// </summary>
    private List<Relic> relics = new List<Relic>();
    // this is list of non null relics (without Nulls)
    private List<Relic> nonNullRelics = new List<Relic>();

    public PvpOpponent() {
    }

    public PvpOpponent(SocialBasicInfo socialBasicInfo, List<Hero> heroes, List<Relic> relics, long soloCurrencyAmount) : this() {
      this.SocialBasicInfo = socialBasicInfo;
      this.Heroes = heroes;
      this.Relics = relics;
      this.SoloCurrencyAmount = soloCurrencyAmount;
    }

    /// <summary>
    /// Both are set only by Setup and are not part of the serialized fields.
    /// </summary>
    public DORTATIA.Config.PvpActivity Activity { get; private set; }
    public PvpOpponentType OpponentType { get; private set; }



    /// <summary>
    /// Rebuilds every derived list from scratch on each call, so running it again after Read or
    /// after replacing Heroes or Relics brings them back in line. Heroes and Relics themselves are
    /// left unchanged.
    /// </summary>
    public void Setup(DORTATIA.Config.Data data, DORTATIA.Config.PvpActivity activity, PvpOpponentType opponentType)
    {
      int nullCount = 0;
      this.Activity = activity;
      this.OpponentType = opponentType;

      //setup the heros
      heroes = new List<Hero>();
      nonNullHeroes = new List<Hero>();
      for (int i = 0; i < HeroCount; i++)
      {
        // Slots past the end of Heroes count as empty. Example: hero ids A, empty, B give
        // nullCount 3 (the empty id plus slots 3 and 4), so heroes becomes null, null, null, A, B
        // and nonNullHeroes becomes A, B.
        string heroId = i < this.Heroes.Count ? this.Heroes[i].HeroId : string.Empty;
        if (Player.IsStringValueEmpty(heroId))
        {
          ++nullCount;
          continue;
        }
        var prof = this.Heroes[i];
        this.heroes.Add(prof);
        this.nonNullHeroes.Add(prof);
      }
      // Nulls are inserted at the front, so filled heroes keep their relative order but occupy the
      // last slots.
      for (int i = 0; i < nullCount; i++)
      {
        this.heroes.Insert(0, null);
      }

      //setup the relics
      nullCount = 0;
      relics = new List<Relic>();
      nonNullRelics = new List<Relic>();
      // Every entry of Relics is walked, with no slot limit as heroes have.
      foreach (var value in Relics)
      {
        string relicId = value.RelicId;
        if (Player.IsStringValueEmpty(relicId))
        {
          ++nullCount;
          continue;
        }

        var prof = value;
        this.relics.Add(prof);
        this.nonNullRelics.Add(prof);
      }
      // Here nulls go at the end instead of the front, so relic ids R1, empty, R2 give relics R1,
      // R2, null.
      for (int i = 0; i < nullCount; i++)
      {
        this.relics.Add(null);
      }

      // Heroes and relics are bound to the config before the power sum below uses them.
      foreach (var hero in heroes)
      {
        if (hero != null)
        {
          hero.Setup(data);
        }
      }

      foreach (var relic in relics)
      {
        if (relic != null)
        {
          relic.Setup(data);
        }
      }

      // Reset first so repeated Setup calls do not accumulate. Each hero's power is computed
      // against the same null-free relic list.
      power = 0;
      foreach (var hero in nonNullHeroes)
      {
        power += hero.DefensivePower(nonNullRelics);
      }
    }

    /// <summary>
    /// Returns a shallow copy, so callers can change the list without touching the cached one,
    /// though the Hero objects inside are shared.
    /// </summary>
    public List<Hero> AsProfileHeroList { get { return new List<Hero>(heroes); } }
    public List<Hero> AsNonNullHeroes { get { return new List<Hero>(nonNullHeroes); } }

    /// <summary>
    /// Relies on List.Contains, so a match depends on Hero's equality. Before Setup the list is
    /// empty, so this returns false.
    /// </summary>
    public bool IsHeroEquipped(Hero hero)
    {
      return nonNullHeroes.Contains(hero);
    }

    public List<Relic> AsProfileRelicList { get { return new List<Relic>(relics); } }
    public List<Relic> AsNonNullRelics { get { return new List<Relic>(nonNullRelics); } }

    public bool IsRelicEquipped(Relic relic)
    {
      return nonNullRelics.Contains(relic);
    }

    public int PowerLevel
    {
      get { return power; }
    }

    [DataMemberAttribute(Index = 10)]
    public SocialBasicInfo SocialBasicInfo { get; set; }

    [DataMemberAttribute(Index = 11)]
    public List<Hero> Heroes { get; set; }

    [DataMemberAttribute(Index = 12)]
    public List<Relic> Relics { get; set; }

    [DataMemberAttribute(Index = 13)]
    public long SoloCurrencyAmount { get; set; }

    /// <summary>
    /// Replaces Heroes and Relics with new lists but leaves the derived lists from any earlier
    /// Setup in place, so Setup has to run again afterwards. If any of the four fields is missing
    /// after the Stop marker, the read fails with INVALID_DATA.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_socialBasicInfo = false;
      bool isset_heroes = false;
      bool isset_relics = false;
      bool isset_soloCurrencyAmount = false;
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
          case 10:
            if (field.Type == TType.Struct) {
              this.SocialBasicInfo = new SocialBasicInfo();
              this.SocialBasicInfo.Read(iprot);
              isset_socialBasicInfo = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              Heroes = new List<Hero>();
              {
                TList heroList = iprot.ReadListBegin();
                for( int heroIndex = 0; heroIndex < heroList.Count; ++heroIndex)
                {
                  Hero heroElem;
                  heroElem = new Hero();
                  heroElem.Read(iprot);
                  Heroes.Add(heroElem);
                }
                iprot.ReadListEnd();
              }
              isset_heroes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.List) {
              Relics = new List<Relic>();
              {
                TList relicList = iprot.ReadListBegin();
                for( int relicIndex = 0; relicIndex < relicList.Count; ++relicIndex)
                {
                  Relic relicElem;
                  relicElem = new Relic();
                  relicElem.Read(iprot);
                  Relics.Add(relicElem);
                }
                iprot.ReadListEnd();
              }
              isset_relics = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I64) {
              this.SoloCurrencyAmount = iprot.ReadI64();
              isset_soloCurrencyAmount = true;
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
      if (!isset_socialBasicInfo)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_heroes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_relics)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_soloCurrencyAmount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the raw Heroes and Relics as held, not the padded or filtered lists built by Setup.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PvpOpponent");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "socialBasicInfo";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      this.SocialBasicInfo.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (Hero heroIter in Heroes)
        {
          heroIter.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "relics";
      field.Type = TType.List;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Relics.Count));
        foreach (Relic relicIter in Relics)
        {
          relicIter.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "soloCurrencyAmount";
      field.Type = TType.I64;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(SoloCurrencyAmount);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Heroes and Relics go through StringBuilder.Append(object), so the output shows the list's
    /// own ToString rather than its entries.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PvpOpponent(");
      __sb.Append(", SocialBasicInfo: ");
      __sb.Append(this.SocialBasicInfo== null ? "<null>" : this.SocialBasicInfo.ToString());
      __sb.Append(", Heroes: ");
      __sb.Append(this.Heroes);
      __sb.Append(", Relics: ");
      __sb.Append(this.Relics);
      __sb.Append(", SoloCurrencyAmount: ");
      __sb.Append(this.SoloCurrencyAmount);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
