/*
 * Holds one analytics event as a Thrift struct with two required string fields (Ec, En) and ten
 * optional fields. Each optional field has a flag in __isset that its property setter raises. Read
 * fills the instance from a TProtocol by matching numeric field IDs. It rejects input that lacks
 * either required field. Write emits the required fields, then each optional field whose flag is
 * raised (for strings, only if also non-null), and ends with a stop marker. ToString uses the same
 * rules as Write to decide which optional fields to show.
 */
using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Xml.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events {
    /// <summary>
    /// The Serializable attribute lets .NET binary serialization carry the instance, including the
    /// public __isset flags, which are also marked Serializable.
    /// </summary>
    [Serializable]
    public class GuildAllyMissionSend : TAbstractBase, TBase {
        /// <summary>
        /// Presets Ec to "Guild" and En to "AllyMissionSend", so a new instance already holds both
        /// values that Read demands and that Write always emits.
        /// </summary>
        public GuildAllyMissionSend() {
            this.Ec = "Guild";
            this.En = "AllyMissionSend";
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the arguments overwrite the preset
        /// values; passing null leaves that property null rather than falling back to the preset.
        /// </summary>
        public GuildAllyMissionSend(string ec, string en) : this() {
            this.Ec = ec;
            this.En = en;
        }

        /// <summary>
        /// Index 1 matches Thrift field ID 1 in Read and Write. Unlike the optional fields, Ec has
        /// no is-set flag, so Write emits it unconditionally.
        /// </summary>
        [DataMember(Index = 1)]
        public string Ec { get; set; }

        [DataMember(Index = 2)]
        public string En { get; set; }

        /// <summary>
        /// Assigning through this setter raises the flag even when the value is null; Write and
        /// ToString also test for null, so a null string is still left out.
        /// </summary>
        [DataMember(Index = 3)]
        public string Guildleader {
            get {
                return _guildleader;
            }
            set {
                __isset.guildleader = true;
                this._guildleader = value;
            }
        }

        /// <summary>
        /// For the long fields the flag alone decides output: assigning 0 makes Write emit 0, while
        /// never assigning omits the field even though the getter returns 0.
        /// </summary>
        [DataMember(Index = 4)]
        public long Guildmembers {
            get {
                return _guildmembers;
            }
            set {
                __isset.guildmembers = true;
                this._guildmembers = value;
            }
        }

        [DataMember(Index = 5)]
        public long Guildmembersmax {
            get {
                return _guildmembersmax;
            }
            set {
                __isset.guildmembersmax = true;
                this._guildmembersmax = value;
            }
        }

        /// <summary>
        /// Stored and sent as a Thrift I64 exactly as given; no conversion or range check is
        /// applied here.
        /// </summary>
        [DataMember(Index = 6)]
        public long Guildcreatedts {
            get {
                return _guildcreatedts;
            }
            set {
                __isset.guildcreatedts = true;
                this._guildcreatedts = value;
            }
        }

        [DataMember(Index = 7)]
        public string Guildtag {
            get {
                return _guildtag;
            }
            set {
                __isset.guildtag = true;
                this._guildtag = value;
            }
        }

        [DataMember(Index = 8)]
        public string Guildlocation {
            get {
                return _guildlocation;
            }
            set {
                __isset.guildlocation = true;
                this._guildlocation = value;
            }
        }

        [DataMember(Index = 9)]
        public string Guildjointype {
            get {
                return _guildjointype;
            }
            set {
                __isset.guildjointype = true;
                this._guildjointype = value;
            }
        }

        /// <summary>
        /// Field ID 10 on the wire; the same setter-raises-flag and null-check rules as the other
        /// optional strings apply.
        /// </summary>
        [DataMember(Index = 10)]
        public string Id {
            get {
                return _id;
            }
            set {
                __isset.id = true;
                this._id = value;
            }
        }

        /// <summary>
        /// Field ID 11 on the wire, written only when set and non-null.
        /// </summary>
        [DataMember(Index = 11)]
        public string Itmid {
            get {
                return _itmid;
            }
            set {
                __isset.itmid = true;
                this._itmid = value;
            }
        }

        /// <summary>
        /// Field ID 12 and the last optional field, both in Write's order and in ToString's output.
        /// </summary>
        [DataMember(Index = 12)]
        public string Itmtyp {
            get {
                return _itmtyp;
            }
            set {
                __isset.itmtyp = true;
                this._itmtyp = value;
            }
        }

        /// <summary>
        /// Holds one flag per optional field and none for Ec or En. As a struct field of the
        /// instance, every flag starts false, so a new instance writes only the two required
        /// fields.
        /// </summary>
        [Serializable]
        public struct Isset {
            public bool guildleader;
            public bool guildmembers;
            public bool guildmembersmax;
            public bool guildcreatedts;
            public bool guildtag;
            public bool guildlocation;
            public bool guildjointype;
            public bool id;
            public bool itmid;
            public bool itmtyp;
        }

        /// <summary>
        /// These backing fields are read and written only through the properties above, which keeps
        /// each value in step with its flag.
        /// </summary>
        private string _guildleader;
        private long _guildmembers;
        private long _guildmembersmax;
        private long _guildcreatedts;
        private string _guildtag;
        private string _guildlocation;
        private string _guildjointype;
        private string _id;
        private string _itmid;
        private string _itmtyp;

        /// <summary>
        /// The field is public, so callers can lower a flag directly. For example, setting
        /// __isset.guildtag to false after assigning Guildtag drops it from Write and ToString
        /// while the stored value stays unchanged.
        /// </summary>
        public Isset __isset;

        /// <summary>
        /// Reads field headers until the Stop marker and dispatches on each header's ID. Assigning
        /// through the properties raises the matching flags. Values and flags already on the
        /// instance are not cleared, so fields missing from the input keep their earlier contents.
        /// </summary>
        public void Read(TProtocol iprot) {
            // These local flags track only the two required fields; the optional ones are tracked
            // by __isset through the setters.
            bool isset_ec = false;
            bool isset_en = false;
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                // The Stop header ends the struct and carries no ID or value, so the loop exits
                // before the switch.
                if (field.Type == TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        // When the ID is known but the wire type differs, the value is skipped
                        // rather than rejected. The property keeps its prior value and its flag is
                        // not raised by this field.
                        if (field.Type == TType.String) {
                            Ec = iprot.ReadString();
                            isset_ec = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.String) {
                            En = iprot.ReadString();
                            isset_en = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.String) {
                            Guildleader = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.I64) {
                            Guildmembers = iprot.ReadI64();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.I64) {
                            Guildmembersmax = iprot.ReadI64();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == TType.I64) {
                            Guildcreatedts = iprot.ReadI64();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.String) {
                            Guildtag = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 8:
                        if (field.Type == TType.String) {
                            Guildlocation = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 9:
                        if (field.Type == TType.String) {
                            Guildjointype = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 10:
                        if (field.Type == TType.String) {
                            Id = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 11:
                        if (field.Type == TType.String) {
                            Itmid = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 12:
                        if (field.Type == TType.String) {
                            Itmtyp = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // An unknown ID is skipped by its wire type, so a struct that carries extra
                    // fields still parses and the extra data is discarded.
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                // Called after every field, including skipped ones, so the protocol stays aligned
                // with the next header.
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Checked only after the whole struct is consumed. An input holding only field 3
            // throws INVALID_DATA even though Guildleader was already assigned, because the
            // instance is left partly updated.
            if (!isset_ec)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_en)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        /// <summary>
        /// Writes fields in ascending ID order, 1 to 12. Each optional field is emitted only under
        /// the same conditions ToString uses.
        /// </summary>
        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("GuildAllyMissionSend");
            oprot.WriteStructBegin(struc);
            // A single TField is reused throughout; each block sets Name, Type and ID again before
            // WriteFieldBegin, so no stale header values carry over.
            TField field = new TField();
            field.Name = "ec";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // Ec and En go out with no flag or null check, which matches Read's requirement that
            // both be present.
            oprot.WriteString(Ec);
            oprot.WriteFieldEnd();
            field.Name = "en";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(En);
            oprot.WriteFieldEnd();
            // A string field needs both a raised flag and a non-null value; a flag raised by
            // assigning null produces no output.
            if (Guildleader != null && __isset.guildleader) {
                field.Name = "guildleader";
                field.Type = TType.String;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Guildleader);
                oprot.WriteFieldEnd();
            }
            // The I64 fields check only the flag, since a long cannot be null.
            if (__isset.guildmembers) {
                field.Name = "guildmembers";
                field.Type = TType.I64;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteI64(Guildmembers);
                oprot.WriteFieldEnd();
            }
            if (__isset.guildmembersmax) {
                field.Name = "guildmembersmax";
                field.Type = TType.I64;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteI64(Guildmembersmax);
                oprot.WriteFieldEnd();
            }
            if (__isset.guildcreatedts) {
                field.Name = "guildcreatedts";
                field.Type = TType.I64;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteI64(Guildcreatedts);
                oprot.WriteFieldEnd();
            }
            if (Guildtag != null && __isset.guildtag) {
                field.Name = "guildtag";
                field.Type = TType.String;
                field.ID = 7;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Guildtag);
                oprot.WriteFieldEnd();
            }
            if (Guildlocation != null && __isset.guildlocation) {
                field.Name = "guildlocation";
                field.Type = TType.String;
                field.ID = 8;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Guildlocation);
                oprot.WriteFieldEnd();
            }
            if (Guildjointype != null && __isset.guildjointype) {
                field.Name = "guildjointype";
                field.Type = TType.String;
                field.ID = 9;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Guildjointype);
                oprot.WriteFieldEnd();
            }
            if (Id != null && __isset.id) {
                field.Name = "id";
                field.Type = TType.String;
                field.ID = 10;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Id);
                oprot.WriteFieldEnd();
            }
            if (Itmid != null && __isset.itmid) {
                field.Name = "itmid";
                field.Type = TType.String;
                field.ID = 11;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Itmid);
                oprot.WriteFieldEnd();
            }
            if (Itmtyp != null && __isset.itmtyp) {
                field.Name = "itmtyp";
                field.Type = TType.String;
                field.ID = 12;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Itmtyp);
                oprot.WriteFieldEnd();
            }
            // This is the Stop marker that ends Read's loop on the receiving side.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Shows Ec and En always, then only the optional fields Write would emit. For example, a
        /// new instance with Guildmembers = 5 yields text ending in "Ec: Guild, En:
        /// AllyMissionSend, Guildmembers: 5)".
        /// </summary>
        public override string ToString() {
            StringBuilder __sb = new StringBuilder("GuildAllyMissionSend(");
            __sb.Append(", Ec: ");
            __sb.Append(Ec);
            __sb.Append(", En: ");
            __sb.Append(En);
            if (Guildleader != null && __isset.guildleader) {
                __sb.Append(", Guildleader: ");
                __sb.Append(Guildleader);
            }
            // The long values go through StringBuilder.Append(long), so they appear as plain
            // decimal text.
            if (__isset.guildmembers) {
                __sb.Append(", Guildmembers: ");
                __sb.Append(Guildmembers);
            }
            if (__isset.guildmembersmax) {
                __sb.Append(", Guildmembersmax: ");
                __sb.Append(Guildmembersmax);
            }
            if (__isset.guildcreatedts) {
                __sb.Append(", Guildcreatedts: ");
                __sb.Append(Guildcreatedts);
            }
            if (Guildtag != null && __isset.guildtag) {
                __sb.Append(", Guildtag: ");
                __sb.Append(Guildtag);
            }
            if (Guildlocation != null && __isset.guildlocation) {
                __sb.Append(", Guildlocation: ");
                __sb.Append(Guildlocation);
            }
            if (Guildjointype != null && __isset.guildjointype) {
                __sb.Append(", Guildjointype: ");
                __sb.Append(Guildjointype);
            }
            if (Id != null && __isset.id) {
                __sb.Append(", Id: ");
                __sb.Append(Id);
            }
            if (Itmid != null && __isset.itmid) {
                __sb.Append(", Itmid: ");
                __sb.Append(Itmid);
            }
            if (Itmtyp != null && __isset.itmtyp) {
                __sb.Append(", Itmtyp: ");
                __sb.Append(Itmtyp);
            }
            // The closing parenthesis is appended whether or not any optional field was shown.
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
