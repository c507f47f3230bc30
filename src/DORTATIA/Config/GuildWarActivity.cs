/*
 * Holds the configuration of one guild war activity and moves it to and from the Thrift wire
 * format. Read fills the properties field by field from a TProtocol and throws if any required
 * field is missing. Write emits the same fields in ascending ID order, adding the two prefetch
 * lists only when they were assigned. After the activities are loaded into a Data instance, Setup
 * turns PreviousGuildWarActivityId into object links in both directions, so activities form a
 * chain. GuildWarInfo looks up the player's profile state for this activity on each access, and
 * the two situation methods return the attacker and defender id lists.
 */
namespace DORTATIA.Config
{
  using System;
  using System.Collections.Generic;
  using System.Text;
  using System.Linq;
  using Thrift;
  using Thrift.Collections;
  using Thrift.Protocol;
  using Thrift.Transport;



  /// <summary>
  /// Thrift struct for one activity. The DataMember Index on each property equals the Thrift field
  /// ID that Read matches and Write emits. The IDs have gaps (1, 10–21, 30, 31, 34, 40–43, 50–52,
  /// 70, 71, 86–89), so a new field needs a matching case in Read, a block in Write and an entry in
  /// ToString under the same number.
  /// </summary>
  [Serializable]
  public class GuildWarActivity : IConfigSetup, IPvpActivity, ISituationProvider, TBase
  {
    /// <summary>
    /// Backing field for TemplatePrefetch. It is explicit so the property setter can also raise
    /// __isset.templatePrefetch, which Write and ToString check before emitting the list.
    /// </summary>
    private List<TemplatePrefetch> _templatePrefetch;
    /// <summary>
    /// Backing field for TotemTemplatePrefetch, paired with __isset.totemTemplatePrefetch in the
    /// same way as _templatePrefetch.
    /// </summary>
    private List<TemplatePrefetch> _totemTemplatePrefetch;

    /// <summary>
    /// Leaves every property at its default, with both __isset flags false. Read is meant to fill
    /// an instance made here.
    /// </summary>
    public GuildWarActivity()
    {
    }

    /// <summary>
    /// Sets every required field in one call but not the two optional prefetch lists. Their __isset
    /// flags stay false, so Write leaves out fields 14 and 19 until those properties are assigned.
    /// The lists passed in are stored as references, not copied, so later changes by the caller
    /// show up in this object.
    /// </summary>
    public GuildWarActivity(string guildWarActivityId, int displayOrder, LocalizedString display, string totemAssetId, List<string> templateIds, string widgetsHeaderAssetId, bool hideChatButton, string infoPopupMessageId, List<string> totemTemplateIds, List<string> eventIds, EventPhases eventPhases, string attackImageAssetId, int attacksPerMatch, int guardianHeroesMax, List<string> environmentAssetIds, string musicAssetId, List<double> affinityPercentageInitial, List<double> affinityPercentageGeneral, string guildLeaderboardId, string previousGuildWarActivityId, int maxInitialGuildLeaderboardScore, List<string> attackerSituationIds, List<string> defenderSituationIds, string defenderIconLeft, string defenderIconRight, string attackerIconLeft, string attackerIconRight) : this()
    {
      GuildWarActivityId = guildWarActivityId;
      DisplayOrder = displayOrder;
      Display = display;
      TotemAssetId = totemAssetId;
      TemplateIds = templateIds;
      WidgetsHeaderAssetId = widgetsHeaderAssetId;
      HideChatButton = hideChatButton;
      InfoPopupMessageId = infoPopupMessageId;
      TotemTemplateIds = totemTemplateIds;
      EventIds = eventIds;
      EventPhases = eventPhases;
      AttackImageAssetId = attackImageAssetId;
      AttacksPerMatch = attacksPerMatch;
      GuardianHeroesMax = guardianHeroesMax;
      EnvironmentAssetIds = environmentAssetIds;
      MusicAssetId = musicAssetId;
      AffinityPercentageInitial = affinityPercentageInitial;
      AffinityPercentageGeneral = affinityPercentageGeneral;
      GuildLeaderboardId = guildLeaderboardId;
      PreviousGuildWarActivityId = previousGuildWarActivityId;
      MaxInitialGuildLeaderboardScore = maxInitialGuildLeaderboardScore;
      AttackerSituationIds = attackerSituationIds;
      DefenderSituationIds = defenderSituationIds;
      DefenderIconLeft = defenderIconLeft;
      DefenderIconRight = defenderIconRight;
      AttackerIconLeft = attackerIconLeft;
      AttackerIconRight = attackerIconRight;
    }

    #region nested links

    /// <summary>
    /// Set only by Setup when PreviousGuildWarActivityId is non-empty. It stays null before Setup
    /// runs and for an activity with no predecessor.
    /// </summary>
    public GuildWarActivity PreviousGuildWarActivity { get; private set; }

    /// <summary>
    /// Never set by this object's own Setup; the successor's Setup writes it. If several activities
    /// name this one as their predecessor, the one whose Setup runs last wins.
    /// </summary>
    public GuildWarActivity NextGuildWarActivity { get; private set; }

    /// <summary>
    /// Computed on every read instead of cached, so it reflects the current player profile. It
    /// returns null when the profile has no GuildWars collection or no entry keyed by
    /// GuildWarActivityId.
    /// </summary>
    public DORTATIA.Profile.GuildWarInfo GuildWarInfo
    {
      get
      {
        DORTATIA.Profile.GuildWarInfo guildWarInfo = null;
        // Guards against a profile whose GuildWars collection was never filled; without this
        // check, TryGetValue would be called on null.
        if (ProfileManager.Player.GuildWars != null)
        {
          // When the key is absent, TryGetValue sets guildWarInfo to its default, null, which the
          // getter then returns. So "no entry" and "no collection" look the same to callers.
          ProfileManager.Player.GuildWars.TryGetValue(GuildWarActivityId, out guildWarInfo);
        }

        return guildWarInfo;
      }
    }

    /// <summary>
    /// Links this activity to its predecessor by id. The predecessor must already be in
    /// data.GuildWarActivities when this runs, so call it only after all activities are loaded.
    /// Running it twice repeats the same assignments.
    /// </summary>
    public void Setup(Data data)
    {
      // Null and empty both mean "no predecessor". Read makes field 51 required, so a
      // first-in-chain activity still arrives with a value, and this test is what keeps such an
      // activity unlinked.
      if (!string.IsNullOrEmpty(PreviousGuildWarActivityId))
      {
        // Looks the predecessor up in data.GuildWarActivities by its id. How a missing id is
        // handled depends on that collection's indexer.
        PreviousGuildWarActivity = data.GuildWarActivities[PreviousGuildWarActivityId];
        // Sets the back-link so the chain can be walked forward as well as backward. It overwrites
        // any Next that another activity set earlier.
        PreviousGuildWarActivity.NextGuildWarActivity = this;
      }
    }

    #endregion

    #region ISituationProvider implementation

    /// <summary>
    /// Returns the stored list itself rather than a copy. It is null until the list is read or
    /// assigned, and callers see any later change to it.
    /// </summary>
    public IEnumerable<string> GetAttackerSituationIds() { return AttackerSituationIds; }

    /// <summary>
    /// Same as GetAttackerSituationIds but for DefenderSituationIds: the live list, or null if
    /// never set.
    /// </summary>
    public IEnumerable<string> GetDefenderSituationIds() { return DefenderSituationIds; }

    #endregion

    /// <summary>
    /// Field 1, required. GuildWarInfo uses this value as the key into the player's GuildWars, and
    /// other activities refer to it through PreviousGuildWarActivityId.
    /// </summary>
    [DataMember(Index = 1)]
    public string GuildWarActivityId { get; set; }

    [DataMember(Index = 10)]
    public int DisplayOrder { get; set; }

    [DataMember(Index = 11)]
    public LocalizedString Display { get; set; }

    [DataMember(Index = 12)]
    public string TotemAssetId { get; set; }

    [DataMember(Index = 13)]
    public List<string> TemplateIds { get; set; }

    /// <summary>
    /// Presence flags for the optional fields only. Required fields have no flags here because Read
    /// enforces them and Write always emits them. The struct is public, so code that sets a flag
    /// directly changes what Write emits.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Holds one flag per optional field. Each flag becomes true when its property setter runs,
    /// including a setter call with null.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool templatePrefetch;
      public bool totemTemplatePrefetch;
    }

    /// <summary>
    /// Optional field 14. Write and ToString include it only when the value is non-null and the
    /// flag is set, so assigning null leaves the field out even though the flag is true.
    /// </summary>
    [DataMember(Index = 14)]
    public List<TemplatePrefetch> TemplatePrefetch
    {
      get
      {
        return _templatePrefetch;
      }
      set
      {
        // The flag is set before the value and is never cleared anywhere in this class, so the
        // flag alone does not mean the list is non-null.
        __isset.templatePrefetch = true;
        this._templatePrefetch = value;
      }
    }

    [DataMember(Index = 15)]
    public string WidgetsHeaderAssetId { get; set; }

    [DataMember(Index = 16)]
    public bool HideChatButton { get; set; }

    [DataMember(Index = 17)]
    public string InfoPopupMessageId { get; set; }

    [DataMember(Index = 18)]
    public List<string> TotemTemplateIds { get; set; }

    /// <summary>
    /// Optional field 19, handled like TemplatePrefetch: the setter raises
    /// __isset.totemTemplatePrefetch, and Write checks the flag together with a null test.
    /// </summary>
    [DataMember(Index = 19)]
    public List<TemplatePrefetch> TotemTemplatePrefetch
    {
      get
      {
        return _totemTemplatePrefetch;
      }
      set
      {
        __isset.totemTemplatePrefetch = true;
        this._totemTemplatePrefetch = value;
      }
    }

    [DataMember(Index = 20)]
    public List<string> EventIds { get; set; }

    /// <summary>
    /// Field 21, an enum carried on the wire as a 32-bit integer (see Read case 21 and Write).
    /// </summary>
    [DataMember(Index = 21)]
    public EventPhases EventPhases { get; set; }

    [DataMember(Index = 30)]
    public string AttackImageAssetId { get; set; }

    [DataMember(Index = 31)]
    public int AttacksPerMatch { get; set; }

    [DataMember(Index = 34)]
    public int GuardianHeroesMax { get; set; }

    [DataMember(Index = 40)]
    public List<string> EnvironmentAssetIds { get; set; }

    [DataMember(Index = 41)]
    public string MusicAssetId { get; set; }

    /// <summary>
    /// Field 42, a list of doubles. Nothing here checks its length or range; the values pass
    /// through as read.
    /// </summary>
    [DataMember(Index = 42)]
    public List<double> AffinityPercentageInitial { get; set; }

    [DataMember(Index = 43)]
    public List<double> AffinityPercentageGeneral { get; set; }

    [DataMember(Index = 50)]
    public string GuildLeaderboardId { get; set; }

    /// <summary>
    /// Field 51, required on the wire. Setup uses it as the key into data.GuildWarActivities; a
    /// null or empty value means no link is made.
    /// </summary>
    [DataMember(Index = 51)]
    public string PreviousGuildWarActivityId { get; set; }

    /// <summary>
    /// Field 52, written and read as a 32-bit integer.
    /// </summary>
    [DataMember(Index = 52)]
    public int MaxInitialGuildLeaderboardScore { get; set; }

    [DataMember(Index = 70)]
    public List<string> AttackerSituationIds { get; set; }

    [DataMember(Index = 71)]
    public List<string> DefenderSituationIds { get; set; }

    [DataMember(Index = 86)]
    public string DefenderIconLeft { get; set; }

    [DataMember(Index = 87)]
    public string DefenderIconRight { get; set; }

    [DataMember(Index = 88)]
    public string AttackerIconLeft { get; set; }

    [DataMember(Index = 89)]
    public string AttackerIconRight { get; set; }

    /// <summary>
    /// Reads one struct from iprot into this instance. It loops over fields until the Stop marker,
    /// matches each by ID and expected wire type, then checks that every required field arrived.
    /// Fields absent from the stream keep whatever value the instance already had, which matters if
    /// an instance is read more than once.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      // One local flag per required field. Only a read with the right wire type sets a flag, and
      // the checks after the loop use these flags.
      bool isset_guildWarActivityId = false;
      bool isset_displayOrder = false;
      bool isset_display = false;
      bool isset_totemAssetId = false;
      bool isset_templateIds = false;
      bool isset_widgetsHeaderAssetId = false;
      bool isset_hideChatButton = false;
      bool isset_infoPopupMessageId = false;
      bool isset_totemTemplateIds = false;
      bool isset_eventIds = false;
      bool isset_eventPhases = false;
      bool isset_attackImageAssetId = false;
      bool isset_attacksPerMatch = false;
      bool isset_guardianHeroesMax = false;
      bool isset_environmentAssetIds = false;
      bool isset_musicAssetId = false;
      bool isset_affinityPercentageInitial = false;
      bool isset_affinityPercentageGeneral = false;
      bool isset_guildLeaderboardId = false;
      bool isset_previousGuildWarActivityId = false;
      bool isset_maxInitialGuildLeaderboardScore = false;
      bool isset_attackerSituationIds = false;
      bool isset_defenderSituationIds = false;
      bool isset_defenderIconLeft = false;
      bool isset_defenderIconRight = false;
      bool isset_attackerIconLeft = false;
      bool isset_attackerIconRight = false;
      TField field;
      // Must be paired with ReadStructEnd after the loop so the protocol's nesting stays balanced
      // for the enclosing struct.
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // Stop marks the end of this struct's fields; a reader that ignored it would read into the
        // next value on the stream.
        if (field.Type == TType.Stop) { 
          break;
        }
        // For a known ID with the wrong wire type, the field is skipped and its flag stays false.
        // A required field sent with the wrong type therefore ends in the INVALID_DATA exception
        // below rather than a failed cast.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              GuildWarActivityId = iprot.ReadString();
              isset_guildWarActivityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
              isset_displayOrder = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Struct) {
              // A new LocalizedString is made for each occurrence, so nested data from an earlier
              // read is never merged in.
              Display = new LocalizedString();
              Display.Read(iprot);
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              TotemAssetId = iprot.ReadString();
              isset_totemAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.List) {
              {
                // Each occurrence builds a new list that replaces the old one. If field 13 appears
                // twice, only the last occurrence's elements remain.
                TemplateIds = new List<string>();
                TList _list128 = iprot.ReadListBegin();
                // The element count comes from the list header, and each element is read as a
                // string. The TList ReadListBegin returns must be closed by ReadListEnd afterward.
                for( int _i129 = 0; _i129 < _list128.Count; ++_i129)
                {
                  string _elem130;
                  _elem130 = iprot.ReadString();
                  TemplateIds.Add(_elem130);
                }
                iprot.ReadListEnd();
              }
              isset_templateIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.List) {
              {
                // Assigned through the property, not the backing field, so
                // __isset.templatePrefetch becomes true and Write will send the list back out. No
                // local flag is kept because field 14 is optional.
                TemplatePrefetch = new List<TemplatePrefetch>();
                TList _list131 = iprot.ReadListBegin();
                for( int _i132 = 0; _i132 < _list131.Count; ++_i132)
                {
                  // Each element is a nested struct read by its own Read, which consumes that
                  // element's fields and Stop marker before the next one starts.
                  TemplatePrefetch _elem133 = new TemplatePrefetch();
                  _elem133.Read(iprot);
                  TemplatePrefetch.Add(_elem133);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.String) {
              WidgetsHeaderAssetId = iprot.ReadString();
              isset_widgetsHeaderAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Bool) {
              HideChatButton = iprot.ReadBool();
              isset_hideChatButton = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.String) {
              InfoPopupMessageId = iprot.ReadString();
              isset_infoPopupMessageId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.List) {
              {
                TotemTemplateIds = new List<string>();
                TList _list134 = iprot.ReadListBegin();
                for( int _i135 = 0; _i135 < _list134.Count; ++_i135)
                {
                  string _elem136;
                  _elem136 = iprot.ReadString();
                  TotemTemplateIds.Add(_elem136);
                }
                iprot.ReadListEnd();
              }
              isset_totemTemplateIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.List) {
              {
                // Optional field 19. It uses the same property-assignment pattern as case 14, so
                // the totem flag is raised, with no presence check afterward.
                TotemTemplatePrefetch = new List<TemplatePrefetch>();
                TList _list137 = iprot.ReadListBegin();
                for( int _i138 = 0; _i138 < _list137.Count; ++_i138)
                {
                  TemplatePrefetch _elem139 = new TemplatePrefetch();
                  _elem139.Read(iprot);
                  TotemTemplatePrefetch.Add(_elem139);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.List) {
              {
                EventIds = new List<string>();
                TList _list140 = iprot.ReadListBegin();
                for( int _i141 = 0; _i141 < _list140.Count; ++_i141)
                {
                  string _elem142;
                  _elem142 = iprot.ReadString();
                  EventIds.Add(_elem142);
                }
                iprot.ReadListEnd();
              }
              isset_eventIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.I32) {
              // A plain cast: any 32-bit value is accepted, including numbers that are not defined
              // members of EventPhases.
              EventPhases = (EventPhases)iprot.ReadI32();
              isset_eventPhases = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.String) {
              AttackImageAssetId = iprot.ReadString();
              isset_attackImageAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.I32) {
              AttacksPerMatch = iprot.ReadI32();
              isset_attacksPerMatch = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            if (field.Type == TType.I32) {
              GuardianHeroesMax = iprot.ReadI32();
              isset_guardianHeroesMax = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.List) {
              {
                EnvironmentAssetIds = new List<string>();
                TList _list143 = iprot.ReadListBegin();
                for( int _i144 = 0; _i144 < _list143.Count; ++_i144)
                {
                  string _elem145;
                  _elem145 = iprot.ReadString();
                  EnvironmentAssetIds.Add(_elem145);
                }
                iprot.ReadListEnd();
              }
              isset_environmentAssetIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == TType.String) {
              MusicAssetId = iprot.ReadString();
              isset_musicAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 42:
            if (field.Type == TType.List) {
              {
                // Doubles are read one by one in order, so position in AffinityPercentageInitial
                // matches position on the wire.
                AffinityPercentageInitial = new List<double>();
                TList _list146 = iprot.ReadListBegin();
                for( int _i147 = 0; _i147 < _list146.Count; ++_i147)
                {
                  double _elem148;
                  _elem148 = iprot.ReadDouble();
                  AffinityPercentageInitial.Add(_elem148);
                }
                iprot.ReadListEnd();
              }
              isset_affinityPercentageInitial = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 43:
            if (field.Type == TType.List) {
              {
                AffinityPercentageGeneral = new List<double>();
                TList _list149 = iprot.ReadListBegin();
                for( int _i150 = 0; _i150 < _list149.Count; ++_i150)
                {
                  double _elem151;
                  _elem151 = iprot.ReadDouble();
                  AffinityPercentageGeneral.Add(_elem151);
                }
                iprot.ReadListEnd();
              }
              isset_affinityPercentageGeneral = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.String) {
              GuildLeaderboardId = iprot.ReadString();
              isset_guildLeaderboardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if (field.Type == TType.String) {
              PreviousGuildWarActivityId = iprot.ReadString();
              isset_previousGuildWarActivityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 52:
            if (field.Type == TType.I32) {
              MaxInitialGuildLeaderboardScore = iprot.ReadI32();
              isset_maxInitialGuildLeaderboardScore = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 70:
            if (field.Type == TType.List) {
              {
                AttackerSituationIds = new List<string>();
                TList _list152 = iprot.ReadListBegin();
                for( int _i153 = 0; _i153 < _list152.Count; ++_i153)
                {
                  string _elem154;
                  _elem154 = iprot.ReadString();
                  AttackerSituationIds.Add(_elem154);
                }
                iprot.ReadListEnd();
              }
              isset_attackerSituationIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 71:
            if (field.Type == TType.List) {
              {
                DefenderSituationIds = new List<string>();
                TList _list155 = iprot.ReadListBegin();
                for( int _i156 = 0; _i156 < _list155.Count; ++_i156)
                {
                  string _elem157;
                  _elem157 = iprot.ReadString();
                  DefenderSituationIds.Add(_elem157);
                }
                iprot.ReadListEnd();
              }
              isset_defenderSituationIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 86:
            if (field.Type == TType.String) {
              DefenderIconLeft = iprot.ReadString();
              isset_defenderIconLeft = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 87:
            if (field.Type == TType.String) {
              DefenderIconRight = iprot.ReadString();
              isset_defenderIconRight = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 88:
            if (field.Type == TType.String) {
              AttackerIconLeft = iprot.ReadString();
              isset_attackerIconLeft = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 89:
            if (field.Type == TType.String) {
              AttackerIconRight = iprot.ReadString();
              isset_attackerIconRight = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whole, including nested lists or structs, so data with extra
          // fields can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called for every field, whether read or skipped, so the protocol's per-field bookkeeping
        // stays in step.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Runs only after the whole struct has been consumed, so the stream is positioned past it
      // even when an exception is thrown. The instance may hold partly filled values at that
      // point. The checks go in field-ID order, so the first missing field decides where the throw
      // happens, though every case raises the same INVALID_DATA code.
      if (!isset_guildWarActivityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayOrder)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_totemAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_templateIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_widgetsHeaderAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hideChatButton)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_infoPopupMessageId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_totemTemplateIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventPhases)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attackImageAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attacksPerMatch)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guardianHeroesMax)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_environmentAssetIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_musicAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_affinityPercentageInitial)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_affinityPercentageGeneral)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guildLeaderboardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_previousGuildWarActivityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_maxInitialGuildLeaderboardScore)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attackerSituationIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_defenderSituationIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_defenderIconLeft)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_defenderIconRight)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attackerIconLeft)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attackerIconRight)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes this instance as one struct in ascending field-ID order. Every required field is
    /// written unconditionally, and fields 14 and 19 only when present. Read on the other side will
    /// reject the output unless all required fields were sent.
    /// </summary>
    public void Write(TProtocol oprot)
    {
      TStruct struc = new TStruct("GuildWarActivity");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field; each block resets Name, Type and ID before
      // WriteFieldBegin, so a new block must set all three.
      TField field = new TField();
      field.Name = "guildWarActivityId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GuildWarActivityId);
      oprot.WriteFieldEnd();
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      // Called on Display directly, so a null Display throws NullReferenceException. Write
      // requires Display to be non-null.
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "totemAssetId";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TotemAssetId);
      oprot.WriteFieldEnd();
      field.Name = "templateIds";
      field.Type = TType.List;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and TemplateIds.Count. A null TemplateIds
        // throws here, and so does any other required list left null.
        oprot.WriteListBegin(new TList(TType.String, TemplateIds.Count));
        foreach (string _iter158 in TemplateIds)
        {
          oprot.WriteString(_iter158);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // Both conditions must hold. For example, after `TemplatePrefetch = null` the flag is true
      // but the value is null, so field 14 is left out.
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        field.Name = "templatePrefetch";
        field.Type = TType.List;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        {
          // Elements are written as nested structs, each with its own Write, matching the
          // per-element Read calls in case 14.
          oprot.WriteListBegin(new TList(TType.Struct, TemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter159 in TemplatePrefetch)
          {
            _iter159.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "widgetsHeaderAssetId";
      field.Type = TType.String;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(WidgetsHeaderAssetId);
      oprot.WriteFieldEnd();
      field.Name = "hideChatButton";
      field.Type = TType.Bool;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(HideChatButton);
      oprot.WriteFieldEnd();
      field.Name = "infoPopupMessageId";
      field.Type = TType.String;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(InfoPopupMessageId);
      oprot.WriteFieldEnd();
      field.Name = "totemTemplateIds";
      field.Type = TType.List;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, TotemTemplateIds.Count));
        foreach (string _iter160 in TotemTemplateIds)
        {
          oprot.WriteString(_iter160);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // Same presence rule as field 14, applied to TotemTemplatePrefetch and its flag.
      if (TotemTemplatePrefetch != null && __isset.totemTemplatePrefetch) {
        field.Name = "totemTemplatePrefetch";
        field.Type = TType.List;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TotemTemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter161 in TotemTemplatePrefetch)
          {
            _iter161.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "eventIds";
      field.Type = TType.List;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
        foreach (string _iter162 in EventIds)
        {
          oprot.WriteString(_iter162);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "eventPhases";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      // Written as the enum's underlying integer, matching the I32 cast in Read case 21.
      oprot.WriteI32((int)EventPhases);
      oprot.WriteFieldEnd();
      field.Name = "attackImageAssetId";
      field.Type = TType.String;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AttackImageAssetId);
      oprot.WriteFieldEnd();
      field.Name = "attacksPerMatch";
      field.Type = TType.I32;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(AttacksPerMatch);
      oprot.WriteFieldEnd();
      field.Name = "guardianHeroesMax";
      field.Type = TType.I32;
      field.ID = 34;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GuardianHeroesMax);
      oprot.WriteFieldEnd();
      field.Name = "environmentAssetIds";
      field.Type = TType.List;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, EnvironmentAssetIds.Count));
        foreach (string _iter163 in EnvironmentAssetIds)
        {
          oprot.WriteString(_iter163);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "musicAssetId";
      field.Type = TType.String;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(MusicAssetId);
      oprot.WriteFieldEnd();
      field.Name = "affinityPercentageInitial";
      field.Type = TType.List;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      {
        // The list header declares Double elements, matching the ReadDouble calls in Read case 42.
        oprot.WriteListBegin(new TList(TType.Double, AffinityPercentageInitial.Count));
        foreach (double _iter164 in AffinityPercentageInitial)
        {
          oprot.WriteDouble(_iter164);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "affinityPercentageGeneral";
      field.Type = TType.List;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Double, AffinityPercentageGeneral.Count));
        foreach (double _iter165 in AffinityPercentageGeneral)
        {
          oprot.WriteDouble(_iter165);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "guildLeaderboardId";
      field.Type = TType.String;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GuildLeaderboardId);
      oprot.WriteFieldEnd();
      field.Name = "previousGuildWarActivityId";
      field.Type = TType.String;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PreviousGuildWarActivityId);
      oprot.WriteFieldEnd();
      field.Name = "maxInitialGuildLeaderboardScore";
      field.Type = TType.I32;
      field.ID = 52;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxInitialGuildLeaderboardScore);
      oprot.WriteFieldEnd();
      field.Name = "attackerSituationIds";
      field.Type = TType.List;
      field.ID = 70;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, AttackerSituationIds.Count));
        foreach (string _iter166 in AttackerSituationIds)
        {
          oprot.WriteString(_iter166);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "defenderSituationIds";
      field.Type = TType.List;
      field.ID = 71;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, DefenderSituationIds.Count));
        foreach (string _iter167 in DefenderSituationIds)
        {
          oprot.WriteString(_iter167);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "defenderIconLeft";
      field.Type = TType.String;
      field.ID = 86;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DefenderIconLeft);
      oprot.WriteFieldEnd();
      field.Name = "defenderIconRight";
      field.Type = TType.String;
      field.ID = 87;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DefenderIconRight);
      oprot.WriteFieldEnd();
      field.Name = "attackerIconLeft";
      field.Type = TType.String;
      field.ID = 88;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AttackerIconLeft);
      oprot.WriteFieldEnd();
      field.Name = "attackerIconRight";
      field.Type = TType.String;
      field.ID = 89;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AttackerIconRight);
      oprot.WriteFieldEnd();
      // The Stop marker ends the field sequence; Read's loop relies on it to know when the struct
      // is finished.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a text dump of the fields in the same order Write uses, including the two prefetch
    /// lists only under Write's presence rule. A null string property adds nothing after its label,
    /// and a null Display shows as "&lt;null&gt;".
    /// </summary>
    public override string ToString()
    {
      StringBuilder __sb = new StringBuilder("GuildWarActivity(");
      // Every label begins with a comma, including the first, so the text reads
      // "GuildWarActivity(, GuildWarActivityId: …".
      __sb.Append(", GuildWarActivityId: ");
      __sb.Append(GuildWarActivityId);
      __sb.Append(", DisplayOrder: ");
      __sb.Append(DisplayOrder);
      __sb.Append(", Display: ");
      __sb.Append(Display== null ? "<null>" : Display.ToString());
      __sb.Append(", TotemAssetId: ");
      __sb.Append(TotemAssetId);
      __sb.Append(", TemplateIds: ");
      // The list object itself is appended, so the text comes from the list's own ToString rather
      // than showing its elements.
      __sb.Append(TemplateIds);
      // Uses the same test as Write, so the dump shows field 14 exactly when it would be
      // serialized.
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        __sb.Append(", TemplatePrefetch: ");
        __sb.Append(TemplatePrefetch);
      }
      __sb.Append(", WidgetsHeaderAssetId: ");
      __sb.Append(WidgetsHeaderAssetId);
      __sb.Append(", HideChatButton: ");
      __sb.Append(HideChatButton);
      __sb.Append(", InfoPopupMessageId: ");
      __sb.Append(InfoPopupMessageId);
      __sb.Append(", TotemTemplateIds: ");
      __sb.Append(TotemTemplateIds);
      if (TotemTemplatePrefetch != null && __isset.totemTemplatePrefetch) {
        __sb.Append(", TotemTemplatePrefetch: ");
        __sb.Append(TotemTemplatePrefetch);
      }
      __sb.Append(", EventIds: ");
      __sb.Append(EventIds);
      __sb.Append(", EventPhases: ");
      // Appends the enum's member name, or the bare number for a value with no named member.
      __sb.Append(EventPhases);
      __sb.Append(", AttackImageAssetId: ");
      __sb.Append(AttackImageAssetId);
      __sb.Append(", AttacksPerMatch: ");
      __sb.Append(AttacksPerMatch);
      __sb.Append(", GuardianHeroesMax: ");
      __sb.Append(GuardianHeroesMax);
      __sb.Append(", EnvironmentAssetIds: ");
      __sb.Append(EnvironmentAssetIds);
      __sb.Append(", MusicAssetId: ");
      __sb.Append(MusicAssetId);
      __sb.Append(", AffinityPercentageInitial: ");
      __sb.Append(AffinityPercentageInitial);
      __sb.Append(", AffinityPercentageGeneral: ");
      __sb.Append(AffinityPercentageGeneral);
      __sb.Append(", GuildLeaderboardId: ");
      __sb.Append(GuildLeaderboardId);
      __sb.Append(", PreviousGuildWarActivityId: ");
      __sb.Append(PreviousGuildWarActivityId);
      __sb.Append(", MaxInitialGuildLeaderboardScore: ");
      __sb.Append(MaxInitialGuildLeaderboardScore);
      __sb.Append(", AttackerSituationIds: ");
      __sb.Append(AttackerSituationIds);
      __sb.Append(", DefenderSituationIds: ");
      __sb.Append(DefenderSituationIds);
      __sb.Append(", DefenderIconLeft: ");
      __sb.Append(DefenderIconLeft);
      __sb.Append(", DefenderIconRight: ");
      __sb.Append(DefenderIconRight);
      __sb.Append(", AttackerIconLeft: ");
      __sb.Append(AttackerIconLeft);
      __sb.Append(", AttackerIconRight: ");
      __sb.Append(AttackerIconRight);
      // Closes the parenthesis opened in the StringBuilder constructor.
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
