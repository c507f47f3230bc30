/*
 * Holds one league of a guild leaderboard as configuration data, reads and writes it with Thrift,
 * and maps a rank position to the ribbon whose range covers it. Read fills the properties from a
 * protocol stream and rejects input that lacks any required field. Setup must then run before
 * RibbonIds, TopRibbon, BottomRibbon or RibbonForPosition are used, because it builds RibbonIds in
 * ascending PositionStart order. The optional fields (ribbons, localizedDisplay, isDefault) are
 * written and printed only when their __isset flag is raised, and only their property setters
 * raise it.
 */
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace DORTATIA.Config
{
  [Serializable]
    public class GuildLeaderboardLeague : IConfigSetup, TAbstractBase, TBase
    {
      /// <summary>
      /// Backing fields for the three optional properties, kept separate so each setter can also
      /// raise its __isset flag.
      /// </summary>
      private Dictionary<string, GuildLeaderboardRibbon> _ribbons;
      private string _localizedDisplay;
      private bool _isDefault;

      public GuildLeaderboardLeague()
      {
      }

      /// <summary>
      /// Sets exactly the four fields that Read treats as required; the optional flags stay false,
      /// so Write leaves those fields out until their setters are called.
      /// </summary>
      public GuildLeaderboardLeague(string leaderboardId, string leaderboardLeagueId, LocalizedString display, int displayOrder) : this()
      {
        this.LeaderboardId = leaderboardId;
        this.LeaderboardLeagueId = leaderboardLeagueId;
        this.Display = display;
        this.DisplayOrder = displayOrder;
      }

      public bool IsTopLeague
      {
        get
        {
          // Looks up the parent leaderboard by this league's LeaderboardId and compares league ids
          // by string value; a null LeaderboardLeagueId throws NullReferenceException here.
          var leaderboard = ConfigManager.Data.GuildLeaderboards[LeaderboardId];
          return LeaderboardLeagueId.Equals(leaderboard.TopLeague.LeaderboardLeagueId);
        }
      }
      
      /// <summary>
      /// Null until Setup runs, so TopRibbon, BottomRibbon and RibbonForPosition throw
      /// NullReferenceException if called before it.
      /// </summary>
      public string[] RibbonIds { get; private set; }
      
      /// <summary>
      /// Index 0 is the ribbon with the lowest PositionStart; a league with no ribbons gives null
      /// rather than throwing.
      /// </summary>
      public GuildLeaderboardRibbon TopRibbon { get { return RibbonIds.Length > 0 ? Ribbons[RibbonIds[0]] : null; } }
      
      public GuildLeaderboardRibbon BottomRibbon { get { return RibbonIds.Length > 0 ? Ribbons[RibbonIds[RibbonIds.Length - 1]] : null; } }

      /// <summary>
      /// Falls back to BottomRibbon when no range matches, which is null for a league with no
      /// ribbons; BottomRibbon is evaluated first even when a match is found later.
      /// </summary>
      public GuildLeaderboardRibbon RibbonForPosition(int position)
      {
        GuildLeaderboardRibbon defaultReturn = BottomRibbon;
        // Walks the dictionary in its own enumeration order, not the sorted RibbonIds, and stops
        // at the first match, so overlapping ranges resolve by that order.
        foreach (GuildLeaderboardRibbon ribbon in Ribbons.Values)
        {
          // The position is zero-based while PositionStart and PositionEnd are one-based and
          // inclusive: a ribbon with PositionStart 1 and PositionEnd 10 matches positions 0
          // through 9, and position 10 falls to the next ribbon.
          if (ribbon.PositionStart - 1 <= position && position <= ribbon.PositionEnd - 1)
          {
            defaultReturn = ribbon;
            break;
          }
        }

        return defaultReturn;
      }

      /// <summary>
      /// Throws NullReferenceException when Ribbons was never set. Calling it again rebuilds
      /// RibbonIds from the current dictionary.
      /// </summary>
      public void Setup(Data data)
      {
        RibbonIds = new String[Ribbons.Keys.Count];
        List<GuildLeaderboardRibbon> tempList = new List<GuildLeaderboardRibbon>(Ribbons.Values);
        // List.Sort is not stable, so ribbons sharing a PositionStart may come out in either
        // order.
        tempList.Sort((x, y) => { return x.PositionStart.CompareTo(y.PositionStart); });
        for (int i = 0; i < tempList.Count; i++)
        {
          // Stores the ribbon's own LeaderboardRibbonId, not its dictionary key; TopRibbon and
          // BottomRibbon index Ribbons by this id, so each key must equal its ribbon's id or the
          // lookup throws KeyNotFoundException.
          RibbonIds[i] = tempList[i].LeaderboardRibbonId;
        }
      }
      
      /// <summary>
      /// The Index values match the Thrift field IDs used by Read and Write.
      /// </summary>
      [DataMember(Index = 1)]
        public string LeaderboardId { get; set; }
        
        [DataMember(Index = 2)]
        public string LeaderboardLeagueId { get; set; }
        
        [DataMember(Index = 30)]
        public Dictionary<string, GuildLeaderboardRibbon> Ribbons
        {
          get
          {
            return _ribbons;
          }
          set
          {
            // The flag is raised even for null, but Write and ToString also check for null before
            // emitting the map.
            __isset.ribbons = true;
            this._ribbons = value;
          }
        }
        
        [DataMember(Index = 10)]
        public string LocalizedDisplay
        {
          get
          {
            return _localizedDisplay;
          }
          set
          {
            __isset.localizedDisplay = true;
            this._localizedDisplay = value;
          }
        }

        [DataMember(Index = 9)]
        public LocalizedString Display { get; set; }

        [DataMember(Index = 11)]
        public int DisplayOrder { get; set; }

        [DataMember(Index = 3)]
        public bool IsDefault
        {
          get
          {
            return _isDefault;
          }
          set
          {
            // Unlike the other optional fields there is no null check, so the flag alone decides
            // whether Write emits this bool, including an explicit false.
            __isset.isDefault = true;
            this._isDefault = value;
          }
        }

        public void Read (TProtocol iprot)
        {
            // Local flags for the required fields; optional fields are tracked through __isset by
            // their setters instead.
            bool isset_leaderboardId = false;
            bool isset_leaderboardLeagueId = false;
            bool isset_display = false;
            bool isset_displayOrder = false;
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                // The Stop marker written by Write ends the field loop.
                if (field.Type == TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        // A field whose wire type does not match is skipped, so a required field
                        // sent with the wrong type still leaves its flag false and triggers the
                        // exception after the loop.
                        if (field.Type == TType.String) {
                                LeaderboardId = iprot.ReadString();
                                isset_leaderboardId = true;
                        } else { 
                                TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.String) {
                                LeaderboardLeagueId = iprot.ReadString();
                                isset_leaderboardLeagueId = true;
                        } else { 
                                TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 30:
                        if (field.Type == TType.Map) {
                          
                                // Replaces any earlier map; a key repeated on the wire overwrites
                                // the earlier entry through the indexer assignment.
                                Ribbons = new Dictionary<string, GuildLeaderboardRibbon>();
                                TMap _map48 = iprot.ReadMapBegin();
                                for( int _i49 = 0; _i49 < _map48.Count; ++_i49)
                                {
                                    string _key50;
                                    GuildLeaderboardRibbon _val51;
                                    _key50 = iprot.ReadString();
                                    _val51 = new GuildLeaderboardRibbon();
                                    // Each ribbon reads its own nested struct from the same
                                    // stream, consuming it up to its own stop marker.
                                    _val51.Read(iprot);
                                    Ribbons[_key50] = _val51;
                                }
                                iprot.ReadMapEnd();
                              
                        } else { 
                                TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 10:
                        if (field.Type == TType.String) {
                                LocalizedDisplay = iprot.ReadString();
                        } else { 
                                TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 9:
                        if (field.Type == TType.Struct) {
                                Display = new LocalizedString();
                                Display.Read(iprot);
                                isset_display = true;
                        } else { 
                                TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 11:
                        if (field.Type == TType.I32) {
                                DisplayOrder = iprot.ReadI32();
                                isset_displayOrder = true;
                        } else { 
                                TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.Bool) {
                                IsDefault = iprot.ReadBool();
                        } else { 
                                TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown field IDs are skipped rather than rejected.
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Checked only after the whole struct is consumed, so the stream position is already
            // past this league when the exception is thrown.
            if (!isset_leaderboardId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_leaderboardLeagueId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_display)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_displayOrder)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        public void Write(TProtocol oprot) {
            // Fields go out in ascending ID order 1, 2, 3, 9, 10, 11, 30; Read accepts them in any
            // order.
            TStruct struc = new TStruct("GuildLeaderboardLeague");
            oprot.WriteStructBegin(struc);
            // A single TField instance is reused, with name, type and ID overwritten before each
            // field.
            TField field = new TField();
                field.Name = "leaderboardId";
                field.Type = TType.String;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(LeaderboardId);
                oprot.WriteFieldEnd();
                field.Name = "leaderboardLeagueId";
                field.Type = TType.String;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(LeaderboardLeagueId);
                oprot.WriteFieldEnd();
              if (__isset.isDefault) {
                field.Name = "isDefault";
                field.Type = TType.Bool;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteBool(IsDefault);
                oprot.WriteFieldEnd();
              }
                field.Name = "display";
                field.Type = TType.Struct;
                field.ID = 9;
                oprot.WriteFieldBegin(field);
                // Display is required and written unconditionally, so a null Display throws
                // NullReferenceException here.
                Display.Write(oprot);
                oprot.WriteFieldEnd();
              if (LocalizedDisplay != null && __isset.localizedDisplay) {
                field.Name = "localizedDisplay";
                field.Type = TType.String;
                field.ID = 10;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(LocalizedDisplay);
                oprot.WriteFieldEnd();
              }
                field.Name = "displayOrder";
                field.Type = TType.I32;
                field.ID = 11;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(DisplayOrder);
                oprot.WriteFieldEnd();
              if (Ribbons != null && __isset.ribbons) {
                field.Name = "ribbons";
                field.Type = TType.Map;
                field.ID = 30;
                oprot.WriteFieldBegin(field);
                {
                    // The map header carries the key and value types and the entry count that Read
                    // uses to bound its loop.
                    oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Ribbons.Count));
                    foreach (string _iter101 in Ribbons.Keys)
                    {
                        oprot.WriteString(_iter101);
                        Ribbons[_iter101].Write(oprot);
                    }
                    oprot.WriteMapEnd();
                }
                oprot.WriteFieldEnd();
              }
                // The stop marker terminates the struct for the reader.
                oprot.WriteFieldStop();
                oprot.WriteStructEnd();
        }

        public override string ToString() {
            StringBuilder __sb = new StringBuilder("GuildLeaderboardLeague(");
            __sb.Append(", LeaderboardId: ");
            __sb.Append(LeaderboardId);
            __sb.Append(", LeaderboardLeagueId: ");
            __sb.Append(LeaderboardLeagueId);
            // Optional fields appear only when set and flagged, matching what Write would emit.
            if (Ribbons != null && __isset.ribbons) {
              __sb.Append(", Ribbons: ");
              __sb.Append(Ribbons);
            }
            if (LocalizedDisplay != null && __isset.localizedDisplay) {
              __sb.Append(", LocalizedDisplay: ");
              __sb.Append(LocalizedDisplay);
            }
            __sb.Append(", Display: ");
            __sb.Append(Display== null ? "<null>" : Display.ToString());
            __sb.Append(", DisplayOrder: ");
            __sb.Append(DisplayOrder);
            if (__isset.isDefault) {
              __sb.Append(", IsDefault: ");
              __sb.Append(IsDefault);
            }
            __sb.Append(")");
            return __sb.ToString();
        }
        [Serializable]
        public struct Isset {
            public bool ribbons;
            public bool localizedDisplay;
            public bool isDefault;
        }
        /// <summary>
        /// Public and mutable, so clearing a flag directly drops that field from Write and ToString
        /// without changing its value.
        /// </summary>
        public Isset __isset;
    }
}
