/*
 * Holds the values that apply at one player level as a Thrift struct: an XP figure, several
 * per-player and per-team caps, and a display string. Read decodes seven I32 fields under IDs 1,
 * 2, 3, 5, 6, 7, 8 and a String under ID 20, skipping anything else. It then throws INVALID_DATA
 * if any of the eight was absent. Write emits them in that same ID order and finishes with the
 * Stop marker. The numbers, not the property names, identify each value on the wire, so IDs, wire
 * types and DataMember indexes must stay in agreement.
 */
using System;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
    /// <summary>
    /// Constant and curve related to User level
    /// </summary>
    [Serializable]
    public class PlayerLevelCurve : TAbstractBase, TBase
    {
        public PlayerLevelCurve()
        {
        }

        /// <summary>
        /// Takes every required value in the order level, XP, four caps and display; the ints are
        /// stored unchanged with no range checks.
        /// </summary>
        public PlayerLevelCurve(int level, int xp, int maxFriends, int maxStamina, int maxTeams, int maxRelicsPerTeam, int maxScrollsPerTeam, string display) : this()
        {
            this.Level = level;
            this.Xp = xp;
            this.MaxFriends = maxFriends;
            this.MaxStamina = maxStamina;
            this.MaxTeams = maxTeams;
            this.MaxRelicsPerTeam = maxRelicsPerTeam;
            this.MaxScrollsPerTeam = maxScrollsPerTeam;
            this.Display = display;
        }

        /// <summary>
        /// No ID 4 exists: numbering jumps from 3 to 5 for MaxStamina and to 20 for Display, and
        /// the switch in Read uses the same numbers.
        /// </summary>
        [DataMember(Index = 1)]
        public int Level { get; set; }

        /// <summary>
        /// Xp is a signed 32-bit value on the wire, so it is limited to the int range.
        /// </summary>
        [DataMember(Index = 2)]
        public int Xp { get; set; }

        [DataMember(Index = 3)]
        public int MaxFriends { get; set; }

        [DataMember(Index = 5)]
        public int MaxStamina { get; set; }

        [DataMember(Index = 6)]
        public int MaxTeams { get; set; }

        [DataMember(Index = 7)]
        public int MaxRelicsPerTeam { get; set; }

        [DataMember(Index = 8)]
        public int MaxScrollsPerTeam { get; set; }

        [DataMember(Index = 20)]
        public string Display { get; set; }

        /// <summary>
        /// Loops over field headers until Stop, decodes a field by ID when its type matches,
        /// otherwise skips it; the eight flags then enforce that every field was present.
        /// </summary>
        public void Read (TProtocol iprot)
        {
            bool isset_level = false;
            bool isset_xp = false;
            bool isset_maxFriends = false;
            bool isset_maxStamina = false;
            bool isset_maxTeams = false;
            bool isset_maxRelicsPerTeam = false;
            bool isset_maxScrollsPerTeam = false;
            bool isset_display = false;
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
                        // Each numeric case accepts only I32. A value sent as I64 is skipped and
                        // its flag stays false, which makes Read throw at the end.
                        if (field.Type == TType.I32) {
                            Level = iprot.ReadI32();
                            isset_level = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.I32) {
                            Xp = iprot.ReadI32();
                            isset_xp = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.I32) {
                            MaxFriends = iprot.ReadI32();
                            isset_maxFriends = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.I32) {
                            MaxStamina = iprot.ReadI32();
                            isset_maxStamina = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == TType.I32) {
                            MaxTeams = iprot.ReadI32();
                            isset_maxTeams = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.I32) {
                            MaxRelicsPerTeam = iprot.ReadI32();
                            isset_maxRelicsPerTeam = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 8:
                        if (field.Type == TType.I32) {
                            MaxScrollsPerTeam = iprot.ReadI32();
                            isset_maxScrollsPerTeam = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 20:
                        if (field.Type == TType.String) {
                            Display = iprot.ReadString();
                            isset_display = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // An incoming field with ID 4, or any ID other than the eight handled, is
                    // consumed with Skip so the stream stays positioned on the next field header.
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // The checks run in ID order and stop at the first missing field, and the exception
            // does not name it. For example, a struct lacking both xp and display fails at the xp
            // check.
            if (!isset_level)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_xp)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_maxFriends)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_maxStamina)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_maxTeams)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_maxRelicsPerTeam)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_maxScrollsPerTeam)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_display)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        /// <summary>
        /// Writes all eight fields unconditionally, so each int is sent even when it is 0.
        /// </summary>
        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("PlayerLevelCurve");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "level";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Level);
            oprot.WriteFieldEnd();
            field.Name = "xp";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Xp);
            oprot.WriteFieldEnd();
            field.Name = "maxFriends";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaxFriends);
            oprot.WriteFieldEnd();
            field.Name = "maxStamina";
            field.Type = TType.I32;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaxStamina);
            oprot.WriteFieldEnd();
            field.Name = "maxTeams";
            field.Type = TType.I32;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaxTeams);
            oprot.WriteFieldEnd();
            field.Name = "maxRelicsPerTeam";
            field.Type = TType.I32;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaxRelicsPerTeam);
            oprot.WriteFieldEnd();
            field.Name = "maxScrollsPerTeam";
            field.Type = TType.I32;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(MaxScrollsPerTeam);
            oprot.WriteFieldEnd();
            // Display goes last under ID 20, after the I32 fields.
            field.Name = "display";
            field.Type = TType.String;
            field.ID = 20;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Display);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString() {
            // Ints are appended in decimal. For example, Level 3 and Xp 1200 appear as ", Level:
            // 3, Xp: 1200" after the type name.
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerLevelCurve(");
            __sb.Append(", Level: ");
            __sb.Append(Level);
            __sb.Append(", Xp: ");
            __sb.Append(Xp);
            __sb.Append(", MaxFriends: ");
            __sb.Append(MaxFriends);
            __sb.Append(", MaxStamina: ");
            __sb.Append(MaxStamina);
            __sb.Append(", MaxTeams: ");
            __sb.Append(MaxTeams);
            __sb.Append(", MaxRelicsPerTeam: ");
            __sb.Append(MaxRelicsPerTeam);
            __sb.Append(", MaxScrollsPerTeam: ");
            __sb.Append(MaxScrollsPerTeam);
            __sb.Append(", Display: ");
            __sb.Append(Display);
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
