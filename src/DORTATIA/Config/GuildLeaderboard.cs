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
  /// A leaderboard guilds compete on, split into leagues.
  /// </summary>
  [Serializable]
  public partial class GuildLeaderboard : IConfigSetup, TAbstractBase, TBase
  {
    private LocalizedString _display;
    private List<string> _eventIds;
    private EventPhases _eventPhases;
    /// <summary>
    /// Keyed by league id. TopLeague looks a league up by its own LeaderboardLeagueId, so every key
    /// must equal the LeaderboardLeagueId of its league.
    /// </summary>
    private Dictionary<string, GuildLeaderboardLeague> _leagues;
    private string _pointCurrencyId;
    private string _leagueTopRewardBannerAssetId;
    /// <summary>
    /// Each league text exists both as a plain string and as a LocalizedString under separate ids.
    /// Read and Write handle them independently, and neither fills the other.
    /// </summary>
    private string _topLeagueText;
    private string _middleLeagueText;
    private string _bottomLeagueText;
    private string _noLeagueText;
    private LocalizedString _localizedTopLeagueText;
    private LocalizedString _localizedMiddleLeagueText;
    private LocalizedString _localizedBottomLeagueText;
    private LocalizedString _localizedNoLeagueText;

    /// <summary>
    /// Every field except LeaderboardId has a flag; LeaderboardId is the only required field and is
    /// always written.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool display;
      public bool eventIds;
      public bool eventPhases;
      public bool leagues;
      public bool pointCurrencyId;
      public bool leagueTopRewardBannerAssetId;
      public bool topLeagueText;
      public bool middleLeagueText;
      public bool bottomLeagueText;
      public bool noLeagueText;
      public bool localizedTopLeagueText;
      public bool localizedMiddleLeagueText;
      public bool localizedBottomLeagueText;
      public bool localizedNoLeagueText;
    }

    public GuildLeaderboard() {
    }

    [DataMember(Index = 1)]
    public string LeaderboardId { get; set; }

    [DataMember(Index = 2)]
    public LocalizedString Display {
      get {
        return _display;
      }
      set {
        __isset.display = true;
        this._display = value;
      }
    }

    /// <summary>
    /// The setter stores the caller's list itself, so later changes to that list show up here and
    /// in Write.
    /// </summary>
    [DataMember(Index = 3)]
    public List<string> EventIds {
      get {
        return _eventIds;
      }
      set {
        __isset.eventIds = true;
        this._eventIds = value;
      }
    }

    [DataMember(Index = 4)]
    public EventPhases EventPhases {
      get {
        return _eventPhases;
      }
      set {
        __isset.eventPhases = true;
        this._eventPhases = value;
      }
    }

    /// <summary>
    /// Stored by reference as well. Setup reads it once, so changes made after Setup leave
    /// GuildLeaderboardLeagueIds out of date.
    /// </summary>
    [DataMember(Index = 5)]
    public Dictionary<string, GuildLeaderboardLeague> Leagues {
      get {
        return _leagues;
      }
      set {
        __isset.leagues = true;
        this._leagues = value;
      }
    }

    [DataMember(Index = 6)]
    public string PointCurrencyId {
      get {
        return _pointCurrencyId;
      }
      set {
        __isset.pointCurrencyId = true;
        this._pointCurrencyId = value;
      }
    }

    [DataMember(Index = 7)]
    public string LeagueTopRewardBannerAssetId {
      get {
        return _leagueTopRewardBannerAssetId;
      }
      set {
        __isset.leagueTopRewardBannerAssetId = true;
        this._leagueTopRewardBannerAssetId = value;
      }
    }

    [DataMember(Index = 8)]
    public string TopLeagueText {
      get {
        return _topLeagueText;
      }
      set {
        __isset.topLeagueText = true;
        this._topLeagueText = value;
      }
    }

    [DataMember(Index = 9)]
    public string MiddleLeagueText {
      get {
        return _middleLeagueText;
      }
      set {
        __isset.middleLeagueText = true;
        this._middleLeagueText = value;
      }
    }

    [DataMember(Index = 10)]
    public string BottomLeagueText {
      get {
        return _bottomLeagueText;
      }
      set {
        __isset.bottomLeagueText = true;
        this._bottomLeagueText = value;
      }
    }

    [DataMember(Index = 11)]
    public string NoLeagueText {
      get {
        return _noLeagueText;
      }
      set {
        __isset.noLeagueText = true;
        this._noLeagueText = value;
      }
    }

    [DataMember(Index = 12)]
    public LocalizedString LocalizedTopLeagueText {
      get {
        return _localizedTopLeagueText;
      }
      set {
        __isset.localizedTopLeagueText = true;
        this._localizedTopLeagueText = value;
      }
    }

    [DataMember(Index = 13)]
    public LocalizedString LocalizedMiddleLeagueText {
      get {
        return _localizedMiddleLeagueText;
      }
      set {
        __isset.localizedMiddleLeagueText = true;
        this._localizedMiddleLeagueText = value;
      }
    }

    [DataMember(Index = 14)]
    public LocalizedString LocalizedBottomLeagueText {
      get {
        return _localizedBottomLeagueText;
      }
      set {
        __isset.localizedBottomLeagueText = true;
        this._localizedBottomLeagueText = value;
      }
    }

    [DataMember(Index = 15)]
    public LocalizedString LocalizedNoLeagueText {
      get {
        return _localizedNoLeagueText;
      }
      set {
        __isset.localizedNoLeagueText = true;
        this._localizedNoLeagueText = value;
      }
    }

    /// <summary>
    /// Read never clears earlier state: fields missing from the input keep their previous values
    /// and flags, and a repeated field keeps its last value. Unknown ids and mismatched types are
    /// skipped.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_leaderboardId = false;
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
              LeaderboardId = iprot.ReadString();
              isset_leaderboardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Display = new LocalizedString();
              Display.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // A new list is made for each occurrence and filled with as many strings as the
                // header counts, so a repeated field replaces the list instead of appending to it.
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
          case 4:
            if (field.Type == TType.I32) {
              // No range check is made, so any int becomes an EventPhases value.
              EventPhases = (EventPhases)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Map) {
              {
                // A repeated leagues field replaces the whole map.
                Leagues = new Dictionary<string, GuildLeaderboardLeague>();
                TMap _map4 = iprot.ReadMapBegin();
                for( int _i5 = 0; _i5 < _map4.Count; ++_i5)
                {
                  string _key6;
                  GuildLeaderboardLeague _val7;
                  _key6 = iprot.ReadString();
                  _val7 = new GuildLeaderboardLeague();
                  _val7.Read(iprot);
                  // Indexer assignment, so a key repeated within one map overwrites the earlier
                  // league, where Add would throw.
                  Leagues[_key6] = _val7;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              PointCurrencyId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              LeagueTopRewardBannerAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              TopLeagueText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              MiddleLeagueText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              BottomLeagueText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              NoLeagueText = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Struct) {
              LocalizedTopLeagueText = new LocalizedString();
              LocalizedTopLeagueText.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.Struct) {
              LocalizedMiddleLeagueText = new LocalizedString();
              LocalizedMiddleLeagueText.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.Struct) {
              LocalizedBottomLeagueText = new LocalizedString();
              LocalizedBottomLeagueText.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.Struct) {
              LocalizedNoLeagueText = new LocalizedString();
              LocalizedNoLeagueText.Read(iprot);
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
      // Only the id is required. Its check runs after the struct end, so a failing read leaves the
      // other fields assigned.
      if (!isset_leaderboardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildLeaderboard");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "leaderboardId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LeaderboardId);
      oprot.WriteFieldEnd();
      if (Display != null && __isset.display) {
        field.Name = "display";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Display.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Collections and strings need both a non-null value and a set flag; EventPhases needs only
      // the flag.
      if (EventIds != null && __isset.eventIds) {
        field.Name = "eventIds";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
          foreach (string _iter8 in EventIds)
          {
            oprot.WriteString(_iter8);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.eventPhases) {
        field.Name = "eventPhases";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)EventPhases);
        oprot.WriteFieldEnd();
      }
      if (Leagues != null && __isset.leagues) {
        field.Name = "leagues";
        field.Type = TType.Map;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The count is taken from Leagues.Count before iterating, so the map must not change
          // while it is written. Every value must be non-null, because each league writes itself.
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Leagues.Count));
          foreach (string _iter9 in Leagues.Keys)
          {
            oprot.WriteString(_iter9);
            Leagues[_iter9].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (PointCurrencyId != null && __isset.pointCurrencyId) {
        field.Name = "pointCurrencyId";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PointCurrencyId);
        oprot.WriteFieldEnd();
      }
      if (LeagueTopRewardBannerAssetId != null && __isset.leagueTopRewardBannerAssetId) {
        field.Name = "leagueTopRewardBannerAssetId";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LeagueTopRewardBannerAssetId);
        oprot.WriteFieldEnd();
      }
      if (TopLeagueText != null && __isset.topLeagueText) {
        field.Name = "topLeagueText";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TopLeagueText);
        oprot.WriteFieldEnd();
      }
      if (MiddleLeagueText != null && __isset.middleLeagueText) {
        field.Name = "middleLeagueText";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MiddleLeagueText);
        oprot.WriteFieldEnd();
      }
      if (BottomLeagueText != null && __isset.bottomLeagueText) {
        field.Name = "bottomLeagueText";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BottomLeagueText);
        oprot.WriteFieldEnd();
      }
      if (NoLeagueText != null && __isset.noLeagueText) {
        field.Name = "noLeagueText";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NoLeagueText);
        oprot.WriteFieldEnd();
      }
      if (LocalizedTopLeagueText != null && __isset.localizedTopLeagueText) {
        field.Name = "localizedTopLeagueText";
        field.Type = TType.Struct;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        LocalizedTopLeagueText.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (LocalizedMiddleLeagueText != null && __isset.localizedMiddleLeagueText) {
        field.Name = "localizedMiddleLeagueText";
        field.Type = TType.Struct;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        LocalizedMiddleLeagueText.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (LocalizedBottomLeagueText != null && __isset.localizedBottomLeagueText) {
        field.Name = "localizedBottomLeagueText";
        field.Type = TType.Struct;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        LocalizedBottomLeagueText.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (LocalizedNoLeagueText != null && __isset.localizedNoLeagueText) {
        field.Name = "localizedNoLeagueText";
        field.Type = TType.Struct;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        LocalizedNoLeagueText.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unset fields are omitted, and a null LeaderboardId appends nothing after its label.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildLeaderboard(");
      __sb.Append(", LeaderboardId: ");
      __sb.Append(LeaderboardId);
      if (Display != null && __isset.display) {
        __sb.Append(", Display: ");
        __sb.Append(Display == null ? "<null>" : Display.ToString());
      }
      if (EventIds != null && __isset.eventIds) {
        __sb.Append(", EventIds: ");
        // Appending a List uses its default ToString, which gives the type name, not the ids.
        __sb.Append(EventIds);
      }
      if (__isset.eventPhases) {
        __sb.Append(", EventPhases: ");
        __sb.Append(EventPhases);
      }
      if (Leagues != null && __isset.leagues) {
        __sb.Append(", Leagues: ");
        // The same holds for the dictionary: this prints its type name, not its leagues.
        __sb.Append(Leagues);
      }
      if (PointCurrencyId != null && __isset.pointCurrencyId) {
        __sb.Append(", PointCurrencyId: ");
        __sb.Append(PointCurrencyId);
      }
      if (LeagueTopRewardBannerAssetId != null && __isset.leagueTopRewardBannerAssetId) {
        __sb.Append(", LeagueTopRewardBannerAssetId: ");
        __sb.Append(LeagueTopRewardBannerAssetId);
      }
      if (TopLeagueText != null && __isset.topLeagueText) {
        __sb.Append(", TopLeagueText: ");
        __sb.Append(TopLeagueText);
      }
      if (MiddleLeagueText != null && __isset.middleLeagueText) {
        __sb.Append(", MiddleLeagueText: ");
        __sb.Append(MiddleLeagueText);
      }
      if (BottomLeagueText != null && __isset.bottomLeagueText) {
        __sb.Append(", BottomLeagueText: ");
        __sb.Append(BottomLeagueText);
      }
      if (NoLeagueText != null && __isset.noLeagueText) {
        __sb.Append(", NoLeagueText: ");
        __sb.Append(NoLeagueText);
      }
      if (LocalizedTopLeagueText != null && __isset.localizedTopLeagueText) {
        __sb.Append(", LocalizedTopLeagueText: ");
        __sb.Append(LocalizedTopLeagueText == null ? "<null>" : LocalizedTopLeagueText.ToString());
      }
      if (LocalizedMiddleLeagueText != null && __isset.localizedMiddleLeagueText) {
        __sb.Append(", LocalizedMiddleLeagueText: ");
        __sb.Append(LocalizedMiddleLeagueText == null ? "<null>" : LocalizedMiddleLeagueText.ToString());
      }
      if (LocalizedBottomLeagueText != null && __isset.localizedBottomLeagueText) {
        __sb.Append(", LocalizedBottomLeagueText: ");
        __sb.Append(LocalizedBottomLeagueText == null ? "<null>" : LocalizedBottomLeagueText.ToString());
      }
      if (LocalizedNoLeagueText != null && __isset.localizedNoLeagueText) {
        __sb.Append(", LocalizedNoLeagueText: ");
        __sb.Append(LocalizedNoLeagueText == null ? "<null>" : LocalizedNoLeagueText.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Setup fills this with league ids ordered by ascending DisplayOrder, as Leaderboard does; null
    /// until then.
    /// </summary>
    public string[] GuildLeaderboardLeagueIds { get; private set; }

    /// <summary>
    /// The league with the smallest DisplayOrder. Valid only after Setup.
    /// </summary>
    public GuildLeaderboardLeague TopLeague {
      get {
        // Throws NullReferenceException before Setup, because the id array is still null. Throws
        // IndexOutOfRangeException when Leagues was empty at Setup, and KeyNotFoundException when
        // a league's id differs from its map key.
        return Leagues[GuildLeaderboardLeagueIds[0]];
      }
    }

    /// <summary>
    /// Like Leaderboard.Setup, this needs a non-null Leagues.
    /// </summary>
    public void Setup(Data data) {
      // Sorting this copy leaves Leagues untouched. The order of Dictionary values is not defined,
      // so the copy starts in an arbitrary order.
      var leagues = new List<GuildLeaderboardLeague>(Leagues.Values);
      // Sorts in ascending order, so the smallest DisplayOrder comes first and negative values
      // sort before zero. List.Sort is unstable, so leagues with equal DisplayOrder can come out
      // in any order, and a tie makes TopLeague unpredictable.
      leagues.Sort((x, y) => x.DisplayOrder.CompareTo(y.DisplayOrder));
      // Example: DisplayOrder a=3, b=1, c=2 gives [b, c, a], so TopLeague returns b.
      GuildLeaderboardLeagueIds = new string[leagues.Count];
      for (int i = 0; i < leagues.Count; i++) {
        // The ids come from each league's LeaderboardLeagueId, not from its map key.
        GuildLeaderboardLeagueIds[i] = leagues[i].LeaderboardLeagueId;
      }
      // As Leaderboard.Setup does, the leagues are set up here; Data.Setup reaches them only
      // through their leaderboard.
      data.SetupData(Leagues.Values);
    }

  }
}
