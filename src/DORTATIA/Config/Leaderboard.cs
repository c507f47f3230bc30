/*
 * Holds one leaderboard's configuration (identifiers, event links, rank thresholds, localized
 * texts and a map of leagues) and moves it to and from a Thrift protocol stream. Read fills the
 * properties from a struct. It tracks required fields in local flags and optional ones through the
 * __isset flags their setters raise, and rejects the struct if any required field is absent. Setup
 * must run after loading: it orders league ids by DisplayOrder, resolves the parent leaderboard
 * from the shared Data and passes the leagues on for their own setup. TopLeague and BottomLeague
 * rely on that ordering, and InLeaderboardPlacement reads the player's profile through
 * ProfileManager.
 */
using System;
using System.Linq;
using System.Text;
using Thrift.Protocol;
using System.Collections.Generic;
using DORTATIA;

namespace DORTATIA.Config
{

  /// <summary>
  /// Implements IConfigSetup through Setup, and Thrift's TBase through Read and Write. Each
  /// DataMember index below equals the Thrift field ID that Read and Write use for the same
  /// property.
  /// </summary>
  [Serializable]
  public class Leaderboard : IConfigSetup, TAbstractBase, TBase
  {

    /// <summary>
    /// Presence flags for the optional fields. Each optional setter turns its flag on, and Write
    /// and ToString emit an optional field only when its flag is on and its value is non-null.
    /// Nothing turns a flag back off, so assigning null keeps the flag on but still leaves the
    /// field out of the output.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Has one flag for each optional field only; required fields are checked with local flags
    /// inside Read instead.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool localizedDisplay;
      public bool topLeaderboardId;
      public bool localizedTopLeagueText;
      public bool localizedMiddleLeagueText;
      public bool localizedBottomLeagueText;
      public bool localizedNoLeagueText;
      public bool localizedPreviewText;
      public bool localizedRecapText;
      public bool localizedJoinText;
      public bool leagues;
    }

    /// <summary>
    /// Leaves every property at its default, so Read or the setters must fill them before Write or
    /// Setup is used.
    /// </summary>
    public Leaderboard() {
    }

    /// <summary>
    /// Sets the required fields only. The optional Localized strings, TopLeaderboardId and Leagues
    /// stay unset with their __isset flags false, so Write omits them and Setup needs Leagues
    /// assigned separately.
    /// </summary>
    public Leaderboard(
      string leaderboardId,
      List<string> eventIds,
      EventPhases eventPhases,
      int showRank,
      int unlockRank,
      int hideRank,
      string pointCurrencyId,
      LocalizedString display,
      string leagueTopRewardBannerAssetId,
      string topLeagueId,
      LocalizedString topLeagueText,
      LocalizedString middleLeagueText,
      LocalizedString bottomLeagueText,
      LocalizedString noLeagueText,
      LocalizedString previewText,
      LocalizedString recapText,
      LocalizedString joinText
    ) : this() {
      this.LeaderboardId = leaderboardId;
      this.EventIds = eventIds;
      this.EventPhases = eventPhases;
      this.ShowRank = showRank;
      this.UnlockRank = unlockRank;
      this.HideRank = hideRank;
      this.PointCurrencyId = pointCurrencyId;
      this.Display = display;
      this.LeagueTopRewardBannerAssetId = leagueTopRewardBannerAssetId;
      this.TopLeagueId = topLeagueId;
      this.TopLeagueText = topLeagueText;
      this.MiddleLeagueText = middleLeagueText;
      this.BottomLeagueText = bottomLeagueText;
      this.NoLeagueText = noLeagueText;
      this.PreviewText = previewText;
      this.RecapText = recapText;
      this.JoinText = joinText;
    }

    /// <summary>
    /// Required string field 1; it is also the key InLeaderboardPlacement uses to find the player's
    /// profile entry.
    /// </summary>
    [DataMember(Index=1)]
    public string LeaderboardId { get; set; }

    /// <summary>
    /// Required list field 10; Read builds a new list each time, and Write reads EventIds.Count
    /// directly, so it must be non-null before writing.
    /// </summary>
    [DataMember(Index=10)]
    public List<string> EventIds { get; set; }

    /// <summary>
    /// Held as an enum but carried on the wire as a 32-bit integer (field 11).
    /// </summary>
    [DataMember(Index=11)]
    public EventPhases EventPhases { get; set; }

    /// <summary>
    /// ShowRank, UnlockRank and HideRank are required 32-bit integers, fields 12 to 14; nothing
    /// here checks their range or their order relative to one another.
    /// </summary>
    [DataMember(Index=12)]
    public int ShowRank { get; set; }

    [DataMember(Index=13)]
    public int UnlockRank { get; set; }

    [DataMember(Index=14)]
    public int HideRank { get; set; }

    [DataMember(Index=15)]
    public string PointCurrencyId { get; set; }

    /// <summary>
    /// Optional plain-string field 20. Unlike the required fields, assigning it raises a presence
    /// flag that Write and ToString check.
    /// </summary>
    private string _localizedDisplay;
    // See Isset for optional field checking
    [DataMember(Index=20)]
    public string LocalizedDisplay {
      get {
        return _localizedDisplay;
      }
      set {
        __isset.localizedDisplay = true;
        this._localizedDisplay = value;
      }
    }

    /// <summary>
    /// Required structured field 29. Read throws if it is missing, and Write calls Display.Write
    /// with no null check.
    /// </summary>
    [DataMember(Index=29)]
    public LocalizedString Display { get; set; }

    [DataMember(Index=22)]
    public string LeagueTopRewardBannerAssetId { get; set; }

    /// <summary>
    /// Required string field 24, separate from TopLeaderboardId; this class uses it only for
    /// serialization and text output.
    /// </summary>
    [DataMember(Index=24)]
    public string TopLeagueId { get; set; }

    /// <summary>
    /// Optional field 25. When it is non-empty, Setup uses it to look up TopLeaderboard in the
    /// shared Data.
    /// </summary>
    private string _topLeaderboardId;
    // See Isset for optional field checking
    [DataMember(Index=25)]
    public string TopLeaderboardId {
      get {
        return _topLeaderboardId;
      }
      set {
        __isset.topLeaderboardId = true;
        this._topLeaderboardId = value;
      }
    }

    private string _localizedTopLeagueText;
    // See Isset for optional field checking
    [DataMember(Index=30)]
    public string LocalizedTopLeagueText {
      get {
        return _localizedTopLeagueText;
      }
      set {
        __isset.localizedTopLeagueText = true;
        this._localizedTopLeagueText = value;
      }
    }

    private string _localizedMiddleLeagueText;
    // See Isset for optional field checking
    [DataMember(Index=31)]
    public string LocalizedMiddleLeagueText {
      get {
        return _localizedMiddleLeagueText;
      }
      set {
        __isset.localizedMiddleLeagueText = true;
        this._localizedMiddleLeagueText = value;
      }
    }

    private string _localizedBottomLeagueText;
    // See Isset for optional field checking
    [DataMember(Index=32)]
    public string LocalizedBottomLeagueText {
      get {
        return _localizedBottomLeagueText;
      }
      set {
        __isset.localizedBottomLeagueText = true;
        this._localizedBottomLeagueText = value;
      }
    }

    private string _localizedNoLeagueText;
    // See Isset for optional field checking
    [DataMember(Index=33)]
    public string LocalizedNoLeagueText {
      get {
        return _localizedNoLeagueText;
      }
      set {
        __isset.localizedNoLeagueText = true;
        this._localizedNoLeagueText = value;
      }
    }

    private string _localizedPreviewText;
    // See Isset for optional field checking
    [DataMember(Index=34)]
    public string LocalizedPreviewText {
      get {
        return _localizedPreviewText;
      }
      set {
        __isset.localizedPreviewText = true;
        this._localizedPreviewText = value;
      }
    }

    private string _localizedRecapText;
    // See Isset for optional field checking
    [DataMember(Index=35)]
    public string LocalizedRecapText {
      get {
        return _localizedRecapText;
      }
      set {
        __isset.localizedRecapText = true;
        this._localizedRecapText = value;
      }
    }

    private string _localizedJoinText;
    // See Isset for optional field checking
    [DataMember(Index=36)]
    public string LocalizedJoinText {
      get {
        return _localizedJoinText;
      }
      set {
        __isset.localizedJoinText = true;
        this._localizedJoinText = value;
      }
    }

    /// <summary>
    /// Fields 40 to 46 are required LocalizedString structs. Read throws if any is missing, and
    /// Write calls each one's Write without a null check.
    /// </summary>
    [DataMember(Index=40)]
    public LocalizedString TopLeagueText { get; set; }

    [DataMember(Index=41)]
    public LocalizedString MiddleLeagueText { get; set; }

    [DataMember(Index=42)]
    public LocalizedString BottomLeagueText { get; set; }

    [DataMember(Index=43)]
    public LocalizedString NoLeagueText { get; set; }

    [DataMember(Index=44)]
    public LocalizedString PreviewText { get; set; }

    [DataMember(Index=45)]
    public LocalizedString RecapText { get; set; }

    [DataMember(Index=46)]
    public LocalizedString JoinText { get; set; }

    /// <summary>
    /// Optional map field 21 keyed by string. Read does not require it, yet Setup and the TopLeague
    /// and BottomLeague getters read it without a null check, so it must be set before they run.
    /// </summary>
    private Dictionary<string, LeaderboardLeague> _leagues;
    // See Isset for optional field checking
    [DataMember(Index=21)]
    public Dictionary<string, LeaderboardLeague> Leagues {
      get {
        return _leagues;
      }
      set {
        __isset.leagues = true;
        this._leagues = value;
      }
    }

    /// <summary>
    /// League ids taken from each league's own LeaderboardLeagueId, ordered by ascending
    /// DisplayOrder. It is null until Setup fills it, and only Setup sets it.
    /// </summary>
    public string[] LeaderboardLeagueIds {
      get;
      private set;
    }

    /// <summary>
    /// Looks up the first id, the league with the lowest DisplayOrder. For example, DisplayOrder
    /// values A=3, B=1, C=2 give ids [B, C, A], so TopLeague is B. It needs Setup to have run, at
    /// least one league, and each league's LeaderboardLeagueId to match its key in Leagues;
    /// otherwise the index or the dictionary lookup throws.
    /// </summary>
    public LeaderboardLeague TopLeague {
      get {
        return Leagues[LeaderboardLeagueIds[0]];
      }
    }

    /// <summary>
    /// Same lookup at the last index: with [B, C, A] the length is 3, so index 2 gives A, the
    /// highest DisplayOrder. With a single league, TopLeague and BottomLeague return the same
    /// league.
    /// </summary>
    public LeaderboardLeague BottomLeague {
      get {
        int length = LeaderboardLeagueIds.Length;
        return Leagues[LeaderboardLeagueIds[length - 1]];
      }
    }

    /// <summary>
    /// Parent leaderboard resolved by Setup from TopLeaderboardId; it stays null before Setup, or
    /// when that id is null or empty.
    /// </summary>
    public Leaderboard TopLeaderboard {
      get;
      protected set;
    }

    /// <summary>
    /// Reads the player's profile entry with the same LeaderboardId on every access, so the result
    /// follows profile changes; with no entry it returns false.
    /// </summary>
    public bool InLeaderboardPlacement {
      get {
        var inLeaderboardPlacement = false;
        DORTATIA.Profile.Leaderboard leaderboard = null;
        // True only when the profile's YourPlacement is strictly below TotalPlayers. For example,
        // placement 4 of 10 gives true, and 10 of 10 gives false.
        if(ProfileManager.Player.Leaderboards.TryGetValue(LeaderboardId, out leaderboard))
          inLeaderboardPlacement = leaderboard.YourPlacement < leaderboard.TotalPlayers;
        return inLeaderboardPlacement;
      }
    }

    /// <summary>
    /// Must run after Read or the setters have filled the object, since it reads Leagues and
    /// TopLeaderboardId. It rebuilds LeaderboardLeagueIds from scratch, then sets TopLeaderboard
    /// through data.Leaderboards when TopLeaderboardId is non-empty, and finally hands every league
    /// to data.SetupData as IConfigSetup. The parent must already exist in data.Leaderboards for
    /// that lookup.
    /// </summary>
    public void Setup(Data data)
    {
      // Create array version of League Ids
      LeaderboardLeagueIds = new string[Leagues.Keys.Count];
      // Now sort our leagues by DisplayOrder
      var leagues = new List<LeaderboardLeague>(Leagues.Values);
      // Sorts a copy of the values and leaves the Leagues dictionary itself unchanged. List.Sort
      // is not stable, so leagues with equal DisplayOrder may come out in either order from one
      // call to the next.
      leagues.Sort( 
        delegate(LeaderboardLeague x, LeaderboardLeague y) 
        { return x.DisplayOrder.CompareTo(y.DisplayOrder); } 
      );
      // Stores each league's LeaderboardLeagueId rather than its dictionary key. The array was
      // sized from the key count, which equals leagues.Count because both come from the same
      // dictionary.
      for(int i = 0, count = leagues.Count; i < count; i++)
        LeaderboardLeagueIds[i] = leagues[i].LeaderboardLeagueId;

      // Find parent

      if(!string.IsNullOrEmpty(TopLeaderboardId))
        TopLeaderboard = data.Leaderboards[TopLeaderboardId];

      // call setup on leagues

      data.SetupData<IConfigSetup>(
        Leagues.Values.Cast<IConfigSetup>()
      );
    }

    /// <summary>
    /// Reads fields until a Stop marker and accepts them in any order. A field with an unknown ID,
    /// or a known ID with an unexpected wire type, is skipped with TProtocolUtil.Skip. After the
    /// struct ends, any of the seventeen required fields that was never seen raises
    /// TProtocolException with INVALID_DATA.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Local presence flags for the required fields. They start false on every call, so Read
      // checks only what this struct supplied, even if the properties already held values.
      bool isset_leaderboardId = false;
      bool isset_eventIds = false;
      bool isset_eventPhases = false;
      bool isset_showRank = false;
      bool isset_unlockRank = false;
      bool isset_hideRank = false;
      bool isset_pointCurrencyId = false;
      bool isset_display = false;
      bool isset_leagueTopRewardBannerAssetId = false;
      bool isset_topLeagueId = false;
      bool isset_topLeagueText = false;
      bool isset_middleLeagueText = false;
      bool isset_bottomLeagueText = false;
      bool isset_noLeagueText = false;
      bool isset_previewText = false;
      bool isset_recapText = false;
      bool isset_joinText = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // Each iteration consumes one field header; ReadFieldEnd at the bottom closes it whichever
        // case ran.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              LeaderboardId = iprot.ReadString();
              isset_leaderboardId = true;
            } else { 
              // Skipping a field with the wrong type leaves its required flag false. A type
              // mismatch on a required field therefore ends in the INVALID_DATA exception after
              // the loop, not here.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List) {
              // A fresh list replaces any earlier EventIds, so a repeated field 10 keeps only the
              // last list read.
              EventIds = new List<string>();
              TList list = iprot.ReadListBegin();
              for (int i = 0; i < list.Count; i++)
              {
                string elem = iprot.ReadString();
                EventIds.Add(elem);
              }
              iprot.ReadListEnd();
              isset_eventIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              // The cast does no range check, so an integer with no matching EventPhases member is
              // kept as is.
              EventPhases = (EventPhases)iprot.ReadI32();
              isset_eventPhases = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              ShowRank = iprot.ReadI32();
              isset_showRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              UnlockRank = iprot.ReadI32();
              isset_unlockRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              HideRank = iprot.ReadI32();
              isset_hideRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.String) {
              PointCurrencyId = iprot.ReadString();
              isset_pointCurrencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.String) {
              // Optional fields go through their property setters, which raise the __isset flag.
              // No local flag is kept because their absence is allowed.
              LocalizedDisplay = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == TType.Struct) {
              // A new LocalizedString is created and reads its own nested struct from the same
              // stream, leaving the stream positioned after it.
              Display = new LocalizedString();
              Display.Read(iprot);
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.String) {
              LeagueTopRewardBannerAssetId = iprot.ReadString();
              isset_leagueTopRewardBannerAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.String) {
              TopLeagueId = iprot.ReadString();
              isset_topLeagueId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.String) {
              TopLeaderboardId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.String) {
              LocalizedTopLeagueText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.String) {
              LocalizedMiddleLeagueText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.String) {
              LocalizedBottomLeagueText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == TType.String) {
              LocalizedNoLeagueText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            if (field.Type == TType.String) {
              LocalizedPreviewText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 35:
            if (field.Type == TType.String) {
              LocalizedRecapText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 36:
            if (field.Type == TType.String) {
              LocalizedJoinText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.Struct) {
              TopLeagueText = new LocalizedString();
              TopLeagueText.Read(iprot);
              isset_topLeagueText = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == TType.Struct) {
              MiddleLeagueText = new LocalizedString();
              MiddleLeagueText.Read(iprot);
              isset_middleLeagueText = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 42:
            if (field.Type == TType.Struct) {
              BottomLeagueText = new LocalizedString();
              BottomLeagueText.Read(iprot);
              isset_bottomLeagueText = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 43:
            if (field.Type == TType.Struct) {
              NoLeagueText = new LocalizedString();
              NoLeagueText.Read(iprot);
              isset_noLeagueText = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 44:
            if (field.Type == TType.Struct) {
              PreviewText = new LocalizedString();
              PreviewText.Read(iprot);
              isset_previewText = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 45:
            if (field.Type == TType.Struct) {
              RecapText = new LocalizedString();
              RecapText.Read(iprot);
              isset_recapText = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 46:
            if (field.Type == TType.Struct) {
              JoinText = new LocalizedString();
              JoinText.Read(iprot);
              isset_joinText = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.Map) {
              // A new dictionary replaces any earlier one, and the setter raises __isset.leagues
              // even when the map is empty.
              Leagues = new Dictionary<string, LeaderboardLeague>();
              TMap map = iprot.ReadMapBegin();
              for (int i = 0; i < map.Count; i++)
              {
                string key = iprot.ReadString();
                LeaderboardLeague league = new LeaderboardLeague();
                league.Read(iprot);
                // Indexer assignment lets a repeated key overwrite the earlier league instead of
                // throwing as Dictionary.Add would.
                Leagues[key] = league;
              }
              iprot.ReadMapEnd();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped, so a stream carrying extra fields still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after ReadStructEnd, so the whole struct is consumed before a
      // failure is reported. Only the first missing field in this order raises the exception.
      if (!isset_leaderboardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventPhases)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_showRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_unlockRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hideRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_pointCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leagueTopRewardBannerAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_topLeagueId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_topLeagueText)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_middleLeagueText)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_bottomLeagueText)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_noLeagueText)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_previewText)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_recapText)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_joinText)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes required fields unconditionally and optional ones only when they are non-null and
    /// flagged, in ascending field-ID order. The required reference fields are expected to be
    /// non-null, because EventIds.Count and each LocalizedString's Write are called directly.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Leaderboard");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every header; its Name, Type and ID are overwritten
      // before each WriteFieldBegin.
      TField field = new TField();
      field.Name = "leaderboardId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LeaderboardId);
      oprot.WriteFieldEnd();
      field.Name = "eventIds";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      // The list header carries the element type and count, and the elements follow it.
      oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
      foreach (string eventId in EventIds)
      {
        oprot.WriteString(eventId);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
      field.Name = "eventPhases";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)EventPhases);
      oprot.WriteFieldEnd();
      field.Name = "showRank";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ShowRank);
      oprot.WriteFieldEnd();
      field.Name = "unlockRank";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(UnlockRank);
      oprot.WriteFieldEnd();
      field.Name = "hideRank";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(HideRank);
      oprot.WriteFieldEnd();
      field.Name = "pointCurrencyId";
      field.Type = TType.String;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PointCurrencyId);
      oprot.WriteFieldEnd();
      // Both the flag and a non-null value are required, so an optional field that was set to null
      // is left out even though its flag stays on.
      if (LocalizedDisplay != null && __isset.localizedDisplay) {
        field.Name = "localizedDisplay";
        field.Type = TType.String;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedDisplay);
        oprot.WriteFieldEnd();
      }
      // The map header gives string keys, struct values and the count; each key is followed by
      // that league's own Write output.
      if (Leagues != null && __isset.leagues) {
        field.Name = "leagues";
        field.Type = TType.Map;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Leagues.Count));
        foreach (string key in Leagues.Keys)
        {
          oprot.WriteString(key);
          Leagues[key].Write(oprot);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      field.Name = "leagueTopRewardBannerAssetId";
      field.Type = TType.String;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LeagueTopRewardBannerAssetId);
      oprot.WriteFieldEnd();
      field.Name = "topLeagueId";
      field.Type = TType.String;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TopLeagueId);
      oprot.WriteFieldEnd();
      // Field 25 is written between 24 and 29, keeping ascending ID order rather than the order in
      // which the properties are declared.
      if (TopLeaderboardId != null && __isset.topLeaderboardId) {
        field.Name = "topLeaderboardId";
        field.Type = TType.String;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TopLeaderboardId);
        oprot.WriteFieldEnd();
      }
      // Display is required and is written without a null check, unlike the optional fields around
      // it.
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 29;
      oprot.WriteFieldBegin(field);
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      if (LocalizedTopLeagueText != null && __isset.localizedTopLeagueText) {
        field.Name = "localizedTopLeagueText";
        field.Type = TType.String;
        field.ID = 30;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedTopLeagueText);
        oprot.WriteFieldEnd();
      }
      if (LocalizedMiddleLeagueText != null && __isset.localizedMiddleLeagueText) {
        field.Name = "localizedMiddleLeagueText";
        field.Type = TType.String;
        field.ID = 31;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedMiddleLeagueText);
        oprot.WriteFieldEnd();
      }
      if (LocalizedBottomLeagueText != null && __isset.localizedBottomLeagueText) {
        field.Name = "localizedBottomLeagueText";
        field.Type = TType.String;
        field.ID = 32;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedBottomLeagueText);
        oprot.WriteFieldEnd();
      }
      if (LocalizedNoLeagueText != null && __isset.localizedNoLeagueText) {
        field.Name = "localizedNoLeagueText";
        field.Type = TType.String;
        field.ID = 33;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedNoLeagueText);
        oprot.WriteFieldEnd();
      }
      if (LocalizedPreviewText != null && __isset.localizedPreviewText) {
        field.Name = "localizedPreviewText";
        field.Type = TType.String;
        field.ID = 34;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedPreviewText);
        oprot.WriteFieldEnd();
      }
      if (LocalizedRecapText != null && __isset.localizedRecapText) {
        field.Name = "localizedRecapText";
        field.Type = TType.String;
        field.ID = 35;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedRecapText);
        oprot.WriteFieldEnd();
      }
      if (LocalizedJoinText != null && __isset.localizedJoinText) {
        field.Name = "localizedJoinText";
        field.Type = TType.String;
        field.ID = 36;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedJoinText);
        oprot.WriteFieldEnd();
      }
      field.Name = "topLeagueText";
      field.Type = TType.Struct;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      TopLeagueText.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "middleLeagueText";
      field.Type = TType.Struct;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      MiddleLeagueText.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "bottomLeagueText";
      field.Type = TType.Struct;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      BottomLeagueText.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "noLeagueText";
      field.Type = TType.Struct;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      NoLeagueText.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "previewText";
      field.Type = TType.Struct;
      field.ID = 44;
      oprot.WriteFieldBegin(field);
      PreviewText.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "recapText";
      field.Type = TType.Struct;
      field.ID = 45;
      oprot.WriteFieldBegin(field);
      RecapText.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "joinText";
      field.Type = TType.Struct;
      field.ID = 46;
      oprot.WriteFieldBegin(field);
      JoinText.Write(oprot);
      oprot.WriteFieldEnd();
      // The Stop marker ends the field list; Read's loop breaks when it sees it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line text dump. Required fields always appear, and optional ones follow the
    /// same non-null-and-flagged rule as Write.
    /// </summary>
    public override string ToString() {
      StringBuilder sb = new StringBuilder("Leaderboard(");
      sb.Append(", LeaderboardId: ");
      sb.Append(LeaderboardId);
      sb.Append(", EventIds: ");
      // EventIds is appended as an object, so the output shows the list's own ToString result
      // rather than its elements; Leagues below is handled the same way.
      sb.Append(EventIds);
      sb.Append(", EventPhases: ");
      sb.Append(EventPhases);
      sb.Append(", ShowRank: ");
      sb.Append(ShowRank);
      sb.Append(", UnlockRank: ");
      sb.Append(UnlockRank);
      sb.Append(", HideRank: ");
      sb.Append(HideRank);
      sb.Append(", PointCurrencyId: ");
      sb.Append(PointCurrencyId);
      if (LocalizedDisplay != null && __isset.localizedDisplay) {
        sb.Append(", LocalizedDisplay: ");
        sb.Append(LocalizedDisplay);
      }
      sb.Append(", Display: ");
      // A null LocalizedString prints as <null>, while a null string such as LeaderboardId appends
      // nothing.
      sb.Append(Display == null ? "<null>" : Display.ToString());
      sb.Append(", LeagueTopRewardBannerAssetId: ");
      sb.Append(LeagueTopRewardBannerAssetId);
      sb.Append(", TopLeagueId: ");
      sb.Append(TopLeagueId);
      if (TopLeaderboardId != null && __isset.topLeaderboardId) {
        sb.Append(", TopLeaderboardId: ");
        sb.Append(TopLeaderboardId);
      }
      if (LocalizedTopLeagueText != null && __isset.localizedTopLeagueText) {
        sb.Append(", LocalizedTopLeagueText: ");
        sb.Append(LocalizedTopLeagueText);
      }
      if (LocalizedMiddleLeagueText != null && __isset.localizedMiddleLeagueText) {
        sb.Append(", LocalizedMiddleLeagueText: ");
        sb.Append(LocalizedMiddleLeagueText);
      }
      if (LocalizedBottomLeagueText != null && __isset.localizedBottomLeagueText) {
        sb.Append(", LocalizedBottomLeagueText: ");
        sb.Append(LocalizedBottomLeagueText);
      }
      if (LocalizedNoLeagueText != null && __isset.localizedNoLeagueText) {
        sb.Append(", LocalizedNoLeagueText: ");
        sb.Append(LocalizedNoLeagueText);
      }
      if (LocalizedPreviewText != null && __isset.localizedPreviewText) {
        sb.Append(", LocalizedPreviewText: ");
        sb.Append(LocalizedPreviewText);
      }
      if (LocalizedRecapText != null && __isset.localizedRecapText) {
        sb.Append(", LocalizedRecapText: ");
        sb.Append(LocalizedRecapText);
      }
      if (LocalizedJoinText != null && __isset.localizedJoinText) {
        sb.Append(", LocalizedJoinText: ");
        sb.Append(LocalizedJoinText);
      }
      sb.Append(", TopLeagueText: ");
      sb.Append(TopLeagueText == null ? "<null>" : TopLeagueText.ToString());
      sb.Append(", MiddleLeagueText: ");
      sb.Append(MiddleLeagueText == null ? "<null>" : MiddleLeagueText.ToString());
      sb.Append(", BottomLeagueText: ");
      sb.Append(BottomLeagueText == null ? "<null>" : BottomLeagueText.ToString());
      sb.Append(", NoLeagueText: ");
      sb.Append(NoLeagueText == null ? "<null>" : NoLeagueText.ToString());
      sb.Append(", PreviewText: ");
      sb.Append(PreviewText == null ? "<null>" : PreviewText.ToString());
      sb.Append(", RecapText: ");
      sb.Append(RecapText == null ? "<null>" : RecapText.ToString());
      sb.Append(", JoinText: ");
      sb.Append(JoinText == null ? "<null>" : JoinText.ToString());
      // Leagues comes last in the text even though Write sends it as field 21, before most other
      // fields.
      if (Leagues != null && __isset.leagues) {
        sb.Append(", Leagues: ");
        sb.Append(Leagues);
      }
      sb.Append(")");
      return sb.ToString();
    }
  }
}
