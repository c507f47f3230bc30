#pragma warning disable 1591

using Thrift;
using Thrift.Protocol;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DORTATIA.Config
{
  /// <summary>
  /// Eighteen members are required and are checked in Read. Five optional members sit behind
  /// backing fields so that their setters can record presence in __isset. The attacker and defender
  /// situation lists are exposed through GetAttackerSituationIds and GetDefenderSituationIds, and
  /// the same two lists feed both activity builders.
  /// </summary>
  [global::System.Serializable]
  public class PracticeBattleSettings : ISituationProvider, TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields for the five optional members. Only these members have presence tracking,
    /// because their setters are the only ones that touch __isset.
    /// </summary>
    private string _environmentAssetIdDeprecated;
    private string _PracticeWinPopupDeprecated;
    private string _PracticeLosePopupDeprecated;
    private string _practiceSituationIdDeprecated;
    private LocalizedString _defenderTeamDisplay;
    /// <summary>
    /// Per-member presence flags for the optional members. Write and ToString test a flag together
    /// with a null check on the value, so a flag alone does not cause output.
    /// </summary>
    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool environmentAssetIdDeprecated;
      public bool PracticeWinPopupDeprecated;
      public bool PracticeLosePopupDeprecated;
      public bool practiceSituationIdDeprecated;
      public bool defenderTeamDisplay;
    }

    /// <summary>
    /// Each Index here equals the field ID that Read matches and Write emits for the member; this
    /// one is field 10. If an ID is changed, it must be changed in this attribute, the Read case
    /// and the Write block together.
    /// </summary>
    [DataMember(Index  = 10)]
    public LocalizedString LocalizedDisplay { get; set; }

    /// <summary>
    /// Field 30 is declared second here, but Write emits it after fields 21 and 22 because Write
    /// goes by ascending ID.
    /// </summary>
    [DataMember(Index  = 30)]
    public List<string> EnvironmentAssetIds { get; set; }

    [DataMember(Index  = 12)]
    public string MusicAssetId { get; set; }

    /// <summary>
    /// The values are read and written as raw doubles with no range or length check. Write reads
    /// Count, so the list must be non-null before Write.
    /// </summary>
    [DataMember(Index  = 13)]
    public List<double> AffinityPercentageInitial { get; set; }

    [DataMember(Index  = 14)]
    public List<double> AffinityPercentageGeneral { get; set; }

    /// <summary>
    /// Both the PvP and guild war activities take their situation IDs from this list and from
    /// DefenderSituationIds. No separate list exists per mode.
    /// </summary>
    [DataMember(Index  = 21)]
    public List<string> AttackerSituationIds { get; set; }

    [DataMember(Index  = 22)]
    public List<string> DefenderSituationIds { get; set; }

    /// <summary>
    /// Guild war members use IDs 40 to 44 and PvP members use 50 to 54, each in the order team
    /// display, defender left, defender right, attacker left, attacker right.
    /// </summary>
    [DataMember(Index  = 40)]
    public LocalizedString GuildWarDefenderTeamDisplay { get; set; }

    [DataMember(Index  = 41)]
    public string GuildWarDefenderIconLeft { get; set; }

    [DataMember(Index  = 42)]
    public string GuildWarDefenderIconRight { get; set; }

    [DataMember(Index  = 43)]
    public string GuildWarAttackerIconLeft { get; set; }

    [DataMember(Index  = 44)]
    public string GuildWarAttackerIconRight { get; set; }

    [DataMember(Index  = 50)]
    public LocalizedString PvpDefenderTeamDisplay { get; set; }

    [DataMember(Index  = 51)]
    public string PvpDefenderIconLeft { get; set; }

    [DataMember(Index  = 52)]
    public string PvpDefenderIconRight { get; set; }

    [DataMember(Index  = 53)]
    public string PvpAttackerIconLeft { get; set; }

    [DataMember(Index  = 54)]
    public string PvpAttackerIconRight { get; set; }

    /// <summary>
    /// Required even though false is the default value. Read throws if field 60 is absent, so a
    /// stream must always carry it explicitly.
    /// </summary>
    [DataMember(Index  = 60)]
    public bool Disable { get; set; }

    [DataMember(Index  = 11)]
    public string EnvironmentAssetIdDeprecated
    {
      get
      {
        return _environmentAssetIdDeprecated;
      }
      set
      {
        // The flag is set even when value is null. Assigning null afterwards leaves the flag true,
        // but Write and ToString still omit the member because they also test for null.
        __isset.environmentAssetIdDeprecated = true;
        this._environmentAssetIdDeprecated = value;
      }
    }

    [DataMember(Index  = 16)]
    public string PracticeWinPopupDeprecated
    {
      get
      {
        return _PracticeWinPopupDeprecated;
      }
      set
      {
        __isset.PracticeWinPopupDeprecated = true;
        this._PracticeWinPopupDeprecated = value;
      }
    }

    [DataMember(Index  = 17)]
    public string PracticeLosePopupDeprecated
    {
      get
      {
        return _PracticeLosePopupDeprecated;
      }
      set
      {
        __isset.PracticeLosePopupDeprecated = true;
        this._PracticeLosePopupDeprecated = value;
      }
    }

    [DataMember(Index  = 18)]
    public string PracticeSituationIdDeprecated
    {
      get
      {
        return _practiceSituationIdDeprecated;
      }
      set
      {
        __isset.practiceSituationIdDeprecated = true;
        this._practiceSituationIdDeprecated = value;
      }
    }

    /// <summary>
    /// Optional struct at ID 15. It is not part of either activity built below, and it is separate
    /// from the guild war and PvP team displays.
    /// </summary>
    [DataMember(Index  = 15)]
    public LocalizedString DefenderTeamDisplay
    {
      get
      {
        return _defenderTeamDisplay;
      }
      set
      {
        __isset.defenderTeamDisplay = true;
        this._defenderTeamDisplay = value;
      }
    }

    /// <summary>
    /// Leaves every member null or false and every __isset flag cleared. Before Write is called,
    /// either Read must run or the required struct and list members must be assigned, because Write
    /// dereferences them without a null check.
    /// </summary>
    public PracticeBattleSettings() {
    }

    /// <summary>
    /// Assigns the eighteen required members by reference, so the caller's lists are shared and not
    /// copied. The optional members and their __isset flags keep their defaults. Chaining to this()
    /// runs the empty default constructor first.
    /// </summary>
    public PracticeBattleSettings(LocalizedString localizedDisplay, List<string> environmentAssetIds, string musicAssetId, List<double> affinityPercentageInitial, List<double> affinityPercentageGeneral, List<string> attackerSituationIds, List<string> defenderSituationIds, LocalizedString guildWarDefenderTeamDisplay, string guildWarDefenderIconLeft, string guildWarDefenderIconRight, string guildWarAttackerIconLeft, string guildWarAttackerIconRight, LocalizedString pvpDefenderTeamDisplay, string pvpDefenderIconLeft, string pvpDefenderIconRight, string pvpAttackerIconLeft, string pvpAttackerIconRight, bool disable) : this() {
      this.LocalizedDisplay = localizedDisplay;
      this.EnvironmentAssetIds = environmentAssetIds;
      this.MusicAssetId = musicAssetId;
      this.AffinityPercentageInitial = affinityPercentageInitial;
      this.AffinityPercentageGeneral = affinityPercentageGeneral;
      this.AttackerSituationIds = attackerSituationIds;
      this.DefenderSituationIds = defenderSituationIds;
      this.GuildWarDefenderTeamDisplay = guildWarDefenderTeamDisplay;
      this.GuildWarDefenderIconLeft = guildWarDefenderIconLeft;
      this.GuildWarDefenderIconRight = guildWarDefenderIconRight;
      this.GuildWarAttackerIconLeft = guildWarAttackerIconLeft;
      this.GuildWarAttackerIconRight = guildWarAttackerIconRight;
      this.PvpDefenderTeamDisplay = pvpDefenderTeamDisplay;
      this.PvpDefenderIconLeft = pvpDefenderIconLeft;
      this.PvpDefenderIconRight = pvpDefenderIconRight;
      this.PvpAttackerIconLeft = pvpAttackerIconLeft;
      this.PvpAttackerIconRight = pvpAttackerIconRight;
      this.Disable = disable;
    }

    /// <summary>
    /// Returns the stored list itself, so later changes to it are visible to callers. It is null if
    /// the list was never assigned or read.
    /// </summary>
    public IEnumerable<string> GetAttackerSituationIds() {
      return AttackerSituationIds;
    }

    public IEnumerable<string> GetDefenderSituationIds() {
      return DefenderSituationIds;
    }

    /// <summary>
    /// Uses the PvP icon set (IDs 51 to 54). The argument order is defender left, defender right,
    /// attacker left, attacker right, then defender situations before attacker situations, which
    /// matches the nested constructor.
    /// </summary>
    public PracticeBattleSettingsPvpActivity PvpActivityForPvp() {
      return new PracticeBattleSettingsPvpActivity(PvpDefenderIconLeft, PvpDefenderIconRight, PvpAttackerIconLeft, PvpAttackerIconRight, DefenderSituationIds, AttackerSituationIds);
    }

    /// <summary>
    /// The same shape as the PvP builder, but it takes the guild war icons (IDs 41 to 44). The
    /// situation ID lists are the same ones the PvP activity uses.
    /// </summary>
    public PracticeBattleSettingsPvpActivity PvpActivityForGuildWar() {
      return new PracticeBattleSettingsPvpActivity(GuildWarDefenderIconLeft, GuildWarDefenderIconRight, GuildWarAttackerIconLeft, GuildWarAttackerIconRight, DefenderSituationIds, AttackerSituationIds);
    }

    /// <summary>
    /// An immutable-by-setter snapshot of one mode's icons and situation IDs, handed out through
    /// IPvpActivity.
    /// </summary>
    public class PracticeBattleSettingsPvpActivity : IPvpActivity {
      public PracticeBattleSettingsPvpActivity(string defenderLeft, string defenderRight, string attackerLeft, string attackerRight, List<string> defenderSituationIds, List<string> attackerSituationIds) {
        DefenderIconLeft = defenderLeft;
        DefenderIconRight = defenderRight;
        AttackerIconLeft = attackerLeft;
        AttackerIconRight = attackerRight;
        // Copying into new lists means that later edits to the settings' lists do not reach this
        // activity. The string elements themselves are shared. A null source list makes the
        // List<string> constructor throw ArgumentNullException, so both situation lists must be
        // set before either builder is called.
        DefenderSituationIds = new List<string>(defenderSituationIds);
        AttackerSituationIds = new List<string>(attackerSituationIds);
      }

      /// <summary>
      /// The private setters mean that only the constructor assigns these properties. The two List
      /// properties still return mutable lists that callers can change in place.
      /// </summary>
      public string DefenderIconLeft { get; private set; }
      public string DefenderIconRight { get; private set; }
      public string AttackerIconLeft { get; private set; }
      public string AttackerIconRight { get; private set; }
      public List<string> DefenderSituationIds { get; private set; }
      public List<string> AttackerSituationIds { get; private set; }
    }

    /// <summary>
    /// Prints every required member in property order. It then prints each optional member only
    /// when it is both non-null and flagged in __isset, which is the same rule Write applies.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PracticeBattleSettings(");
      __sb.Append(", LocalizedDisplay: ");
      __sb.Append(LocalizedDisplay== null ? "<null>" : LocalizedDisplay.ToString());
      __sb.Append(", EnvironmentAssetIds: ");
      __sb.Append(EnvironmentAssetIds);
      __sb.Append(", MusicAssetId: ");
      __sb.Append(MusicAssetId);
      __sb.Append(", AffinityPercentageInitial: ");
      __sb.Append(AffinityPercentageInitial);
      __sb.Append(", AffinityPercentageGeneral: ");
      __sb.Append(AffinityPercentageGeneral);
      __sb.Append(", AttackerSituationIds: ");
      __sb.Append(AttackerSituationIds);
      __sb.Append(", DefenderSituationIds: ");
      __sb.Append(DefenderSituationIds);
      __sb.Append(", GuildWarDefenderTeamDisplay: ");
      __sb.Append(GuildWarDefenderTeamDisplay== null ? "<null>" : GuildWarDefenderTeamDisplay.ToString());
      __sb.Append(", GuildWarDefenderIconLeft: ");
      __sb.Append(GuildWarDefenderIconLeft);
      __sb.Append(", GuildWarDefenderIconRight: ");
      __sb.Append(GuildWarDefenderIconRight);
      __sb.Append(", GuildWarAttackerIconLeft: ");
      __sb.Append(GuildWarAttackerIconLeft);
      __sb.Append(", GuildWarAttackerIconRight: ");
      __sb.Append(GuildWarAttackerIconRight);
      __sb.Append(", PvpDefenderTeamDisplay: ");
      __sb.Append(PvpDefenderTeamDisplay== null ? "<null>" : PvpDefenderTeamDisplay.ToString());
      __sb.Append(", PvpDefenderIconLeft: ");
      __sb.Append(PvpDefenderIconLeft);
      __sb.Append(", PvpDefenderIconRight: ");
      __sb.Append(PvpDefenderIconRight);
      __sb.Append(", PvpAttackerIconLeft: ");
      __sb.Append(PvpAttackerIconLeft);
      __sb.Append(", PvpAttackerIconRight: ");
      __sb.Append(PvpAttackerIconRight);
      __sb.Append(", Disable: ");
      __sb.Append(Disable);
      if (EnvironmentAssetIdDeprecated != null && __isset.environmentAssetIdDeprecated) {
        __sb.Append(", EnvironmentAssetIdDeprecated: ");
        __sb.Append(EnvironmentAssetIdDeprecated);
      }
      if (PracticeWinPopupDeprecated != null && __isset.PracticeWinPopupDeprecated) {
        __sb.Append(", PracticeWinPopupDeprecated: ");
        __sb.Append(PracticeWinPopupDeprecated);
      }
      if (PracticeLosePopupDeprecated != null && __isset.PracticeLosePopupDeprecated) {
        __sb.Append(", PracticeLosePopupDeprecated: ");
        __sb.Append(PracticeLosePopupDeprecated);
      }
      if (PracticeSituationIdDeprecated != null && __isset.practiceSituationIdDeprecated) {
        __sb.Append(", PracticeSituationIdDeprecated: ");
        __sb.Append(PracticeSituationIdDeprecated);
      }
      if (DefenderTeamDisplay != null && __isset.defenderTeamDisplay) {
        __sb.Append(", DefenderTeamDisplay: ");
        __sb.Append(DefenderTeamDisplay== null ? "<null>" : DefenderTeamDisplay.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Fills this instance in place from the protocol. The fields may arrive in any order. If a
    /// required field is missing, the instance keeps whatever was assigned before the exception.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Local presence flags, one per required member. They are separate from __isset, which
      // covers only the optional members.
      bool isset_localizedDisplay = false;
      bool isset_environmentAssetIds = false;
      bool isset_musicAssetId = false;
      bool isset_affinityPercentageInitial = false;
      bool isset_affinityPercentageGeneral = false;
      bool isset_attackerSituationIds = false;
      bool isset_defenderSituationIds = false;
      bool isset_guildWarDefenderTeamDisplay = false;
      bool isset_guildWarDefenderIconLeft = false;
      bool isset_guildWarDefenderIconRight = false;
      bool isset_guildWarAttackerIconLeft = false;
      bool isset_guildWarAttackerIconRight = false;
      bool isset_pvpDefenderTeamDisplay = false;
      bool isset_pvpDefenderIconLeft = false;
      bool isset_pvpDefenderIconRight = false;
      bool isset_pvpAttackerIconLeft = false;
      bool isset_pvpAttackerIconRight = false;
      bool isset_disable = false;
      TField field;
      // The struct must be opened before fields are read and closed after the Stop marker,
      // mirroring WriteStructBegin and WriteStructEnd in Write.
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // A Stop field marks the end of the struct's fields. It carries no ID or value, so the
        // loop exits before the switch.
        if (field.Type == TType.Stop) { 
          break;
        }
        // The cases follow declaration order rather than ID order. Matching is by ID, so the order
        // of the cases has no effect.
        switch (field.ID)
        {
          case 10:
            // A field with a known ID but the wrong wire type is skipped, and its flag stays
            // false. For example, if ID 10 arrives as a String, it is skipped and Read later
            // throws INVALID_DATA.
            if (field.Type == TType.Struct) {
              // A new LocalizedString replaces any earlier value. If the same ID appears twice,
              // the last occurrence wins.
              LocalizedDisplay = new LocalizedString();
              LocalizedDisplay.Read(iprot);
              isset_localizedDisplay = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.List) {
              {
                // A fresh list is made on each occurrence, so a repeated field 30 replaces the
                // earlier contents instead of appending. For example, two occurrences with 2 and
                // then 3 items leave 3 items.
                EnvironmentAssetIds = new List<string>();
                TList _list0 = iprot.ReadListBegin();
                // The element count comes from the list header that ReadListBegin returns. Each
                // iteration reads exactly one string, keeping the stream aligned for ReadListEnd.
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  string _elem2;
                  _elem2 = iprot.ReadString();
                  EnvironmentAssetIds.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
              isset_environmentAssetIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              MusicAssetId = iprot.ReadString();
              isset_musicAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.List) {
              {
                AffinityPercentageInitial = new List<double>();
                TList _list3 = iprot.ReadListBegin();
                // Elements are read with ReadDouble, which matches the TType.Double header that
                // Write puts on this list.
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  double _elem5;
                  _elem5 = iprot.ReadDouble();
                  AffinityPercentageInitial.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
              isset_affinityPercentageInitial = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.List) {
              {
                AffinityPercentageGeneral = new List<double>();
                TList _list6 = iprot.ReadListBegin();
                for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
                {
                  double _elem8;
                  _elem8 = iprot.ReadDouble();
                  AffinityPercentageGeneral.Add(_elem8);
                }
                iprot.ReadListEnd();
              }
              isset_affinityPercentageGeneral = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.List) {
              {
                AttackerSituationIds = new List<string>();
                TList _list9 = iprot.ReadListBegin();
                for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
                {
                  string _elem11;
                  _elem11 = iprot.ReadString();
                  AttackerSituationIds.Add(_elem11);
                }
                iprot.ReadListEnd();
              }
              isset_attackerSituationIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.List) {
              {
                DefenderSituationIds = new List<string>();
                TList _list12 = iprot.ReadListBegin();
                for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
                {
                  string _elem14;
                  _elem14 = iprot.ReadString();
                  DefenderSituationIds.Add(_elem14);
                }
                iprot.ReadListEnd();
              }
              isset_defenderSituationIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.Struct) {
              GuildWarDefenderTeamDisplay = new LocalizedString();
              GuildWarDefenderTeamDisplay.Read(iprot);
              isset_guildWarDefenderTeamDisplay = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == TType.String) {
              GuildWarDefenderIconLeft = iprot.ReadString();
              isset_guildWarDefenderIconLeft = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 42:
            if (field.Type == TType.String) {
              GuildWarDefenderIconRight = iprot.ReadString();
              isset_guildWarDefenderIconRight = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 43:
            if (field.Type == TType.String) {
              GuildWarAttackerIconLeft = iprot.ReadString();
              isset_guildWarAttackerIconLeft = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 44:
            if (field.Type == TType.String) {
              GuildWarAttackerIconRight = iprot.ReadString();
              isset_guildWarAttackerIconRight = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.Struct) {
              PvpDefenderTeamDisplay = new LocalizedString();
              PvpDefenderTeamDisplay.Read(iprot);
              isset_pvpDefenderTeamDisplay = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if (field.Type == TType.String) {
              PvpDefenderIconLeft = iprot.ReadString();
              isset_pvpDefenderIconLeft = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 52:
            if (field.Type == TType.String) {
              PvpDefenderIconRight = iprot.ReadString();
              isset_pvpDefenderIconRight = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 53:
            if (field.Type == TType.String) {
              PvpAttackerIconLeft = iprot.ReadString();
              isset_pvpAttackerIconLeft = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 54:
            if (field.Type == TType.String) {
              PvpAttackerIconRight = iprot.ReadString();
              isset_pvpAttackerIconRight = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 60:
            if (field.Type == TType.Bool) {
              Disable = iprot.ReadBool();
              isset_disable = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // The optional cases set no local flag, because their property setters mark __isset
          // instead. A missing optional field therefore never causes an exception.
          case 11:
            if (field.Type == TType.String) {
              EnvironmentAssetIdDeprecated = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.String) {
              PracticeWinPopupDeprecated = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.String) {
              PracticeLosePopupDeprecated = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.String) {
              PracticeSituationIdDeprecated = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            // Field 15 is optional, so unlike IDs 10, 40 and 50 its struct case records presence
            // only through the DefenderTeamDisplay setter.
            if (field.Type == TType.Struct) {
              DefenderTeamDisplay = new LocalizedString();
              DefenderTeamDisplay.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed by TProtocolUtil.Skip according to their wire type. Extra
          // fields in the stream are therefore ignored instead of breaking the read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every field, including skipped ones, so that the protocol's per-field
        // bookkeeping stays balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The required-field checks run only after the whole struct has been consumed, so the stream
      // is left positioned after this struct. The first missing member in this order triggers the
      // exception.
      if (!isset_localizedDisplay)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_environmentAssetIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_musicAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_affinityPercentageInitial)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_affinityPercentageGeneral)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attackerSituationIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_defenderSituationIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guildWarDefenderTeamDisplay)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guildWarDefenderIconLeft)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guildWarDefenderIconRight)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guildWarAttackerIconLeft)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guildWarAttackerIconRight)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_pvpDefenderTeamDisplay)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_pvpDefenderIconLeft)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_pvpDefenderIconRight)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_pvpAttackerIconLeft)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_pvpAttackerIconRight)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // Disable is checked like the others. A stream without field 60 fails even though false
      // would be a usable default.
      if (!isset_disable)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the struct in ascending field ID order: 10 to 18, then 21, 22, 30, 40 to 44, 50 to 54
    /// and 60. The optional IDs 11 and 15 to 18 are included only when flagged and non-null.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PracticeBattleSettings");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every member. Name, Type and ID are reassigned before each
      // WriteFieldBegin, so a block that omits one of them would carry over the previous member's
      // value.
      TField field = new TField();
      field.Name = "localizedDisplay";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      // Required member with no null check. It must be non-null here, and the same holds for the
      // two other team displays at IDs 40 and 50.
      LocalizedDisplay.Write(oprot);
      oprot.WriteFieldEnd();
      // Optional members are written only when both conditions hold. A value flagged but null, or
      // non-null but never set through its property, is left out.
      if (EnvironmentAssetIdDeprecated != null && __isset.environmentAssetIdDeprecated) {
        field.Name = "environmentAssetIdDeprecated";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EnvironmentAssetIdDeprecated);
        oprot.WriteFieldEnd();
      }
      field.Name = "musicAssetId";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(MusicAssetId);
      oprot.WriteFieldEnd();
      field.Name = "affinityPercentageInitial";
      field.Type = TType.List;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and the current Count, and exactly that many
        // doubles follow. Changing the list during Write would put the header and the elements out
        // of step.
        oprot.WriteListBegin(new TList(TType.Double, AffinityPercentageInitial.Count));
        foreach (double _iter15 in AffinityPercentageInitial)
        {
          oprot.WriteDouble(_iter15);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "affinityPercentageGeneral";
      field.Type = TType.List;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Double, AffinityPercentageGeneral.Count));
        foreach (double _iter16 in AffinityPercentageGeneral)
        {
          oprot.WriteDouble(_iter16);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // Field 15 is placed between 14 and 16 so that the output keeps ascending ID order.
      if (DefenderTeamDisplay != null && __isset.defenderTeamDisplay) {
        field.Name = "defenderTeamDisplay";
        field.Type = TType.Struct;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        DefenderTeamDisplay.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PracticeWinPopupDeprecated != null && __isset.PracticeWinPopupDeprecated) {
        field.Name = "PracticeWinPopupDeprecated";
        field.Type = TType.String;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PracticeWinPopupDeprecated);
        oprot.WriteFieldEnd();
      }
      if (PracticeLosePopupDeprecated != null && __isset.PracticeLosePopupDeprecated) {
        field.Name = "PracticeLosePopupDeprecated";
        field.Type = TType.String;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PracticeLosePopupDeprecated);
        oprot.WriteFieldEnd();
      }
      if (PracticeSituationIdDeprecated != null && __isset.practiceSituationIdDeprecated) {
        field.Name = "practiceSituationIdDeprecated";
        field.Type = TType.String;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PracticeSituationIdDeprecated);
        oprot.WriteFieldEnd();
      }
      field.Name = "attackerSituationIds";
      field.Type = TType.List;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      {
        // Header type String matches ReadString in Read's case 21. The list must be non-null,
        // since Count is read.
        oprot.WriteListBegin(new TList(TType.String, AttackerSituationIds.Count));
        foreach (string _iter17 in AttackerSituationIds)
        {
          oprot.WriteString(_iter17);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "defenderSituationIds";
      field.Type = TType.List;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, DefenderSituationIds.Count));
        foreach (string _iter18 in DefenderSituationIds)
        {
          oprot.WriteString(_iter18);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // Written after the situation lists because its ID is 30, although it is declared second
      // among the properties.
      field.Name = "environmentAssetIds";
      field.Type = TType.List;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, EnvironmentAssetIds.Count));
        foreach (string _iter19 in EnvironmentAssetIds)
        {
          oprot.WriteString(_iter19);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "guildWarDefenderTeamDisplay";
      field.Type = TType.Struct;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      // GuildWarDefenderTeamDisplay writes its own nested struct between this field's begin and
      // end calls. Read reads it back with LocalizedString.Read.
      GuildWarDefenderTeamDisplay.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "guildWarDefenderIconLeft";
      field.Type = TType.String;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GuildWarDefenderIconLeft);
      oprot.WriteFieldEnd();
      field.Name = "guildWarDefenderIconRight";
      field.Type = TType.String;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GuildWarDefenderIconRight);
      oprot.WriteFieldEnd();
      field.Name = "guildWarAttackerIconLeft";
      field.Type = TType.String;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GuildWarAttackerIconLeft);
      oprot.WriteFieldEnd();
      field.Name = "guildWarAttackerIconRight";
      field.Type = TType.String;
      field.ID = 44;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GuildWarAttackerIconRight);
      oprot.WriteFieldEnd();
      field.Name = "pvpDefenderTeamDisplay";
      field.Type = TType.Struct;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      PvpDefenderTeamDisplay.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "pvpDefenderIconLeft";
      field.Type = TType.String;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PvpDefenderIconLeft);
      oprot.WriteFieldEnd();
      field.Name = "pvpDefenderIconRight";
      field.Type = TType.String;
      field.ID = 52;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PvpDefenderIconRight);
      oprot.WriteFieldEnd();
      field.Name = "pvpAttackerIconLeft";
      field.Type = TType.String;
      field.ID = 53;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PvpAttackerIconLeft);
      oprot.WriteFieldEnd();
      field.Name = "pvpAttackerIconRight";
      field.Type = TType.String;
      field.ID = 54;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PvpAttackerIconRight);
      oprot.WriteFieldEnd();
      field.Name = "disable";
      field.Type = TType.Bool;
      field.ID = 60;
      oprot.WriteFieldBegin(field);
      // Always written, so a round trip through Write and Read satisfies the isset_disable check
      // in Read.
      oprot.WriteBool(Disable);
      oprot.WriteFieldEnd();
      // The Stop marker is what makes Read's loop break at TType.Stop. Without it, a reader would
      // keep trying to read fields past this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }
  }
}
