/*
 * Describes one leaderboard showcase for a player profile as a Thrift struct: its id, two
 * leaderboard ids, a localized display value, a sort position, a list of event ids and an
 * event-phase enum. Read decodes three strings, a nested LocalizedString, an I32, a string list
 * and an enum sent as I32. It hands the nested struct to LocalizedString.Read on the same
 * protocol. All seven fields are required, so Read throws INVALID_DATA after the Stop marker if
 * any was missing or arrived with the wrong type. Write emits them in ID order 1, 2, 3, 10, 11,
 * 12, 13 and then Stop.
 */
using System;
using System.Collections.Generic;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
    [Serializable]
    public class PlayerProfileLeaderboardShowcase : TAbstractBase, TBase
    {
        public PlayerProfileLeaderboardShowcase()
        {
        }

        /// <summary>
        /// Stores the LocalizedString and list references as given, so the caller's objects are
        /// shared with this instance.
        /// </summary>
        public PlayerProfileLeaderboardShowcase(string showcaseId, string leaderboardId, string guildLeaderboardId, LocalizedString display, int displayOrder, List<string> eventIds, EventPhases eventPhases) : this()
        {
            this.ShowcaseId = showcaseId;
            this.LeaderboardId = leaderboardId;
            this.GuildLeaderboardId = guildLeaderboardId;
            this.Display = display;
            this.DisplayOrder = displayOrder;
            this.EventIds = eventIds;
            this.EventPhases = eventPhases;
        }

        [DataMember(Index = 1)]
        public string ShowcaseId { get; set; }

        [DataMember(Index = 2)]
        public string LeaderboardId { get; set; }

        [DataMember(Index = 3)]
        public string GuildLeaderboardId { get; set; }

        /// <summary>
        /// Display travels as a nested struct; Read and Write pass the protocol to LocalizedString
        /// to handle its contents.
        /// </summary>
        [DataMember(Index = 10)]
        public LocalizedString Display { get; set; }

        [DataMember(Index = 11)]
        public int DisplayOrder { get; set; }

        [DataMember(Index = 12)]
        public List<string> EventIds { get; set; }

        /// <summary>
        /// EventPhases is sent as its underlying int value under ID 13.
        /// </summary>
        [DataMember(Index = 13)]
        public EventPhases EventPhases { get; set; }

        public void Read (TProtocol iprot)
        {
            bool isset_showcaseId = false;
            bool isset_leaderboardId = false;
            bool isset_guildLeaderboardId = false;
            bool isset_display = false;
            bool isset_displayOrder = false;
            bool isset_eventIds = false;
            bool isset_eventPhases = false;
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
                        if (field.Type == TType.String) {
                            ShowcaseId = iprot.ReadString();
                            isset_showcaseId = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.String) {
                            LeaderboardId = iprot.ReadString();
                            isset_leaderboardId = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.String) {
                            GuildLeaderboardId = iprot.ReadString();
                            isset_guildLeaderboardId = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 10:
                        // The nested struct is read only when the header says Struct. A fresh
                        // LocalizedString is created first, so a repeated field 10 replaces rather
                        // than merges. Any exception from LocalizedString.Read propagates out of
                        // this method, leaving earlier properties already set.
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
                    case 12:
                        if (field.Type == TType.List) {
                            {
                                // As with other list fields, a new list is allocated for each
                                // occurrence and filled to the header count; zero entries give an
                                // empty but present list.
                                EventIds = new List<string>();
                                TList _list0 = iprot.ReadListBegin();
                                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                                {
                                    string _elem2;
                                    _elem2 = iprot.ReadString();
                                    EventIds.Add(_elem2);
                                }
                                iprot.ReadListEnd();
                            }
                            isset_eventIds = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 13:
                        if (field.Type == TType.I32) {
                            // The cast accepts any int, including values that match no EventPhases
                            // member, because C# enum casts do not check range. For example, 99 is
                            // stored as (EventPhases)99.
                            EventPhases = (EventPhases)iprot.ReadI32();
                            isset_eventPhases = true;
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
            // The required checks follow the struct end in field order, so the first missing field
            // decides the exception.
            if (!isset_showcaseId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_leaderboardId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_guildLeaderboardId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_display)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_displayOrder)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_eventIds)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_eventPhases)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("PlayerProfileLeaderboardShowcase");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "showcaseId";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(ShowcaseId);
            oprot.WriteFieldEnd();
            field.Name = "leaderboardId";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(LeaderboardId);
            oprot.WriteFieldEnd();
            field.Name = "guildLeaderboardId";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(GuildLeaderboardId);
            oprot.WriteFieldEnd();
            field.Name = "display";
            field.Type = TType.Struct;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            // Display.Write is called directly, so Display must be set before writing; EventIds
            // below likewise must be non-null because its Count is read.
            Display.Write(oprot);
            oprot.WriteFieldEnd();
            field.Name = "displayOrder";
            field.Type = TType.I32;
            field.ID = 11;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(DisplayOrder);
            oprot.WriteFieldEnd();
            field.Name = "eventIds";
            field.Type = TType.List;
            field.ID = 12;
            oprot.WriteFieldBegin(field);
            {
                // The list header carries String and the element count, followed by each id in
                // list order.
                oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
                foreach (string _iter3 in EventIds)                {
                    oprot.WriteString(_iter3);
                }
                oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
            field.Name = "eventPhases";
            field.Type = TType.I32;
            field.ID = 13;
            oprot.WriteFieldBegin(field);
            // The enum is written back as its int, so a number read with no matching member
            // round-trips unchanged.
            oprot.WriteI32((int)EventPhases);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerProfileLeaderboardShowcase(");
            __sb.Append(", ShowcaseId: ");
            __sb.Append(ShowcaseId);
            __sb.Append(", LeaderboardId: ");
            __sb.Append(LeaderboardId);
            __sb.Append(", GuildLeaderboardId: ");
            __sb.Append(GuildLeaderboardId);
            __sb.Append(", Display: ");
            // Display is the only property with an explicit null guard here and prints <null> when
            // unset, while null strings simply append nothing.
            __sb.Append(Display== null ? "<null>" : Display.ToString());
            __sb.Append(", DisplayOrder: ");
            __sb.Append(DisplayOrder);
            __sb.Append(", EventIds: ");
            // EventIds prints through List<string>.ToString, which gives the type name, not the
            // ids; EventPhases prints its enum ToString text.
            __sb.Append(EventIds);
            __sb.Append(", EventPhases: ");
            __sb.Append(EventPhases);
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
