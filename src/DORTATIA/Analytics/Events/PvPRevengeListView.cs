/*
 * Holds one analytics event record with two required strings, Ec and En, and thirteen optional
 * strings, PvpAid and Revenge1 to Revenge12, and converts it to and from the Thrift wire format.
 * Each optional setter raises a matching flag in the public __isset struct. Write and ToString
 * check that flag and also require a non-null value, so an optional field is emitted only after it
 * has been given a non-null value. Read walks incoming fields by numeric ID and assigns matches
 * through the same setters, so the flags rise as values arrive. It skips unknown or mistyped
 * fields and finally rejects input that lacked field 1 or 2.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Transport;
using Thrift.Protocol;

namespace DORTATIA.Analytics.Events
{
    /// <summary>
    /// Marked serializable, so .NET serialization carries the private backing fields together with
    /// the __isset flags, and a restored instance keeps both the values and whether each was set.
    /// </summary>
    [Serializable]
    public class PvPRevengeListView : TAbstractBase, TBase
    {
        /// <summary>
        /// Backing fields for the optional properties; they start null. Only the property setters
        /// raise the matching __isset flag, so assigning a backing field directly inside this class
        /// leaves the flag false and Write would drop the value.
        /// </summary>
        private string _pvpAid;
        private string _revenge1;
        private string _revenge2;
        private string _revenge3;
        private string _revenge4;
        private string _revenge5;
        private string _revenge6;
        private string _revenge7;
        private string _revenge8;
        private string _revenge9;
        private string _revenge10;
        private string _revenge11;
        private string _revenge12;

        /// <summary>
        /// Presets Ec and En to fixed values. Every optional field starts null with its flag false,
        /// so a fresh instance writes only fields 1 and 2.
        /// </summary>
        public PvPRevengeListView() {
            this.Ec = "PvP";
            this.En = "RevengeListView";
        }

        /// <summary>
        /// Runs the parameterless constructor first and then overwrites both presets, so the
        /// arguments win; passing null replaces a preset with null.
        /// </summary>
        public PvPRevengeListView(string ec, string en) : this() {
            this.Ec = ec;
            this.En = en;
        }

        /// <summary>
        /// Index 1 lines up with Thrift field ID 1 in Read and Write. Ec has no set flag and is
        /// written on every Write call.
        /// </summary>
        [DataMemberAttribute(Index=1)]
        public string Ec { get; set; }

        [DataMemberAttribute(Index=2)]
        public string En { get; set; }

        [DataMemberAttribute(Index=3)]
        public string PvpAid
        {
            get
            {
                return _pvpAid;
            }
            set
            {
                // The flag is raised whatever the value, so assigning null still sets
                // __isset.pvpAid to true. Write and ToString nevertheless leave the field out,
                // because they also require a non-null value, which makes assigning null a way to
                // drop a previously set value from output.
                __isset.pvpAid = true;
                this._pvpAid = value;
            }
        }

        /// <summary>
        /// Revenge1 to Revenge12 follow the PvpAid pattern with wire IDs 4 to 15, so each wire ID
        /// is the number in the name plus three: Revenge1 is ID 4, Revenge7 is ID 10 and Revenge12
        /// is ID 15.
        /// </summary>
        [DataMemberAttribute(Index=4)]
        public string Revenge1
        {
            get
            {
                return _revenge1;
            }
            set
            {
                __isset.revenge1 = true;
                this._revenge1 = value;
            }
        }

        [DataMemberAttribute(Index=5)]
        public string Revenge2
        {
            get
            {
                return _revenge2;
            }
            set
            {
                __isset.revenge2 = true;
                this._revenge2 = value;
            }
        }

        [DataMemberAttribute(Index=6)]
        public string Revenge3
        {
            get
            {
                return _revenge3;
            }
            set
            {
                __isset.revenge3 = true;
                this._revenge3 = value;
            }
        }

        [DataMemberAttribute(Index=7)]
        public string Revenge4
        {
            get
            {
                return _revenge4;
            }
            set
            {
                __isset.revenge4 = true;
                this._revenge4 = value;
            }
        }

        [DataMemberAttribute(Index=8)]
        public string Revenge5
        {
            get
            {
                return _revenge5;
            }
            set
            {
                __isset.revenge5 = true;
                this._revenge5 = value;
            }
        }

        [DataMemberAttribute(Index=9)]
        public string Revenge6
        {
            get
            {
                return _revenge6;
            }
            set
            {
                __isset.revenge6 = true;
                this._revenge6 = value;
            }
        }

        [DataMemberAttribute(Index=10)]
        public string Revenge7
        {
            get
            {
                return _revenge7;
            }
            set
            {
                __isset.revenge7 = true;
                this._revenge7 = value;
            }
        }

        [DataMemberAttribute(Index=11)]
        public string Revenge8
        {
            get
            {
                return _revenge8;
            }
            set
            {
                __isset.revenge8 = true;
                this._revenge8 = value;
            }
        }

        [DataMemberAttribute(Index=12)]
        public string Revenge9
        {
            get
            {
                return _revenge9;
            }
            set
            {
                __isset.revenge9 = true;
                this._revenge9 = value;
            }
        }

        [DataMemberAttribute(Index=13)]
        public string Revenge10
        {
            get
            {
                return _revenge10;
            }
            set
            {
                __isset.revenge10 = true;
                this._revenge10 = value;
            }
        }

        [DataMemberAttribute(Index=14)]
        public string Revenge11
        {
            get
            {
                return _revenge11;
            }
            set
            {
                __isset.revenge11 = true;
                this._revenge11 = value;
            }
        }

        [DataMemberAttribute(Index=15)]
        public string Revenge12
        {
            get
            {
                return _revenge12;
            }
            set
            {
                __isset.revenge12 = true;
                this._revenge12 = value;
            }
        }

        /// <summary>
        /// One flag per optional field, named after it. Ec and En have no entry because Write emits
        /// them unconditionally and Read tracks them with its own local variables.
        /// </summary>
        [Serializable]
        public struct Isset {
            public bool pvpAid;
            public bool revenge1;
            public bool revenge2;
            public bool revenge3;
            public bool revenge4;
            public bool revenge5;
            public bool revenge6;
            public bool revenge7;
            public bool revenge8;
            public bool revenge9;
            public bool revenge10;
            public bool revenge11;
            public bool revenge12;
        }
        /// <summary>
        /// Public field, so callers can clear a flag directly, for example __isset.revenge3 =
        /// false. That hides Revenge3 from Write and ToString while keeping its stored value.
        /// Because __isset is a field and not a property, such an assignment changes this
        /// instance's flags rather than a copy.
        /// </summary>
        public Isset __isset;
        /// <summary>
        /// Fills this instance from a Thrift struct by reading field headers until the Stop marker.
        /// Existing values and flags are not cleared first, so on a reused instance any field
        /// absent from the input keeps its earlier value and stays flagged.
        /// </summary>
        public void Read (TProtocol iprot)
        {
            // These locals record whether fields 1 and 2 arrived during this call. The values
            // preset by the constructor do not count, so input without them is rejected even
            // though Ec and En already hold strings.
            bool isset_ec = false;
            bool isset_en = false;
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                // Stop ends the struct's field list; this check is the loop's only way out.
                if (field.Type == TType.Stop) { 
                    break;
                }
                // Dispatch is by numeric field ID, not by name. If the same ID appears twice, the
                // later value overwrites the earlier one through the setter.
                switch (field.ID)
                {
                    case 1:
                        // When the ID matches but the wire type is not String, the whole field is
                        // skipped. The property and its flag stay as they were, and the stream
                        // stays aligned on the next field header.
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
                            // Assigning through the property rather than the backing field raises
                            // __isset.pvpAid, so a value read here is emitted again by a later
                            // Write.
                            PvpAid = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.String) {
                            Revenge1 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.String) {
                            Revenge2 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == TType.String) {
                            Revenge3 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.String) {
                            Revenge4 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 8:
                        if (field.Type == TType.String) {
                            Revenge5 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 9:
                        if (field.Type == TType.String) {
                            Revenge6 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 10:
                        if (field.Type == TType.String) {
                            Revenge7 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 11:
                        if (field.Type == TType.String) {
                            Revenge8 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 12:
                        if (field.Type == TType.String) {
                            Revenge9 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 13:
                        if (field.Type == TType.String) {
                            Revenge10 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 14:
                        if (field.Type == TType.String) {
                            Revenge11 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 15:
                        if (field.Type == TType.String) {
                            Revenge12 = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown IDs, for example 16, are skipped rather than rejected, so input
                    // carrying extra fields still reads, and those extras are lost on the next
                    // Write.
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // These checks run only after the whole struct has been consumed. On failure the
            // protocol is already past the struct, and this instance keeps whatever fields were
            // assigned before the exception.
            if (!isset_ec)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_en)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        /// <summary>
        /// Writes Ec and En unconditionally as IDs 1 and 2, then each optional field in ascending
        /// ID order, and closes with the Stop marker that Read's loop waits for.
        /// </summary>
        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("PvPRevengeListView");
            oprot.WriteStructBegin(struc);
            // A single TField is reused for every field; Name, Type and ID are all overwritten
            // before each WriteFieldBegin, so any block added here must set all three.
            TField field = new TField();
            field.Name = "ec";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Ec);
            oprot.WriteFieldEnd();
            field.Name = "en";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(En);
            oprot.WriteFieldEnd();
            // For example, after PvpAid = "x" field 3 is written. After PvpAid = null, or after
            // __isset.pvpAid is cleared, field 3 is left out entirely rather than written as an
            // empty string.
            if (PvpAid != null && __isset.pvpAid) {
                field.Name = "pvpAid";
                field.Type = TType.String;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(PvpAid);
                oprot.WriteFieldEnd();
            }
            if (Revenge1 != null && __isset.revenge1) {
                field.Name = "revenge1";
                field.Type = TType.String;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Revenge1);
                oprot.WriteFieldEnd();
            }
            if (Revenge2 != null && __isset.revenge2) {
                field.Name = "revenge2";
                field.Type = TType.String;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Revenge2);
                oprot.WriteFieldEnd();
            }
            if (Revenge3 != null && __isset.revenge3) {
                field.Name = "revenge3";
                field.Type = TType.String;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Revenge3);
                oprot.WriteFieldEnd();
            }
            if (Revenge4 != null && __isset.revenge4) {
                field.Name = "revenge4";
                field.Type = TType.String;
                field.ID = 7;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Revenge4);
                oprot.WriteFieldEnd();
            }
            if (Revenge5 != null && __isset.revenge5) {
                field.Name = "revenge5";
                field.Type = TType.String;
                field.ID = 8;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Revenge5);
                oprot.WriteFieldEnd();
            }
            if (Revenge6 != null && __isset.revenge6) {
                field.Name = "revenge6";
                field.Type = TType.String;
                field.ID = 9;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Revenge6);
                oprot.WriteFieldEnd();
            }
            if (Revenge7 != null && __isset.revenge7) {
                field.Name = "revenge7";
                field.Type = TType.String;
                field.ID = 10;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Revenge7);
                oprot.WriteFieldEnd();
            }
            if (Revenge8 != null && __isset.revenge8) {
                field.Name = "revenge8";
                field.Type = TType.String;
                field.ID = 11;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Revenge8);
                oprot.WriteFieldEnd();
            }
            if (Revenge9 != null && __isset.revenge9) {
                field.Name = "revenge9";
                field.Type = TType.String;
                field.ID = 12;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Revenge9);
                oprot.WriteFieldEnd();
            }
            if (Revenge10 != null && __isset.revenge10) {
                field.Name = "revenge10";
                field.Type = TType.String;
                field.ID = 13;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Revenge10);
                oprot.WriteFieldEnd();
            }
            if (Revenge11 != null && __isset.revenge11) {
                field.Name = "revenge11";
                field.Type = TType.String;
                field.ID = 14;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Revenge11);
                oprot.WriteFieldEnd();
            }
            if (Revenge12 != null && __isset.revenge12) {
                field.Name = "revenge12";
                field.Type = TType.String;
                field.ID = 15;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Revenge12);
                oprot.WriteFieldEnd();
            }
            // Without this Stop marker, a reader that loops until TType.Stop, as Read does, would
            // run past the end of this struct.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Builds a one-line description that always includes Ec and En. Each optional field is
        /// appended only under the same flag-and-non-null test that Write uses, so the text lists
        /// the same fields Write would emit.
        /// </summary>
        public override string ToString() {
            StringBuilder __sb = new StringBuilder("PvPRevengeListView(");
            __sb.Append(", Ec: ");
            __sb.Append(Ec);
            __sb.Append(", En: ");
            __sb.Append(En);
            if (PvpAid != null && __isset.pvpAid) {
                __sb.Append(", PvpAid: ");
                __sb.Append(PvpAid);
            }
            if (Revenge1 != null && __isset.revenge1) {
                __sb.Append(", Revenge1: ");
                __sb.Append(Revenge1);
            }
            if (Revenge2 != null && __isset.revenge2) {
                __sb.Append(", Revenge2: ");
                __sb.Append(Revenge2);
            }
            if (Revenge3 != null && __isset.revenge3) {
                __sb.Append(", Revenge3: ");
                __sb.Append(Revenge3);
            }
            if (Revenge4 != null && __isset.revenge4) {
                __sb.Append(", Revenge4: ");
                __sb.Append(Revenge4);
            }
            if (Revenge5 != null && __isset.revenge5) {
                __sb.Append(", Revenge5: ");
                __sb.Append(Revenge5);
            }
            if (Revenge6 != null && __isset.revenge6) {
                __sb.Append(", Revenge6: ");
                __sb.Append(Revenge6);
            }
            if (Revenge7 != null && __isset.revenge7) {
                __sb.Append(", Revenge7: ");
                __sb.Append(Revenge7);
            }
            if (Revenge8 != null && __isset.revenge8) {
                __sb.Append(", Revenge8: ");
                __sb.Append(Revenge8);
            }
            if (Revenge9 != null && __isset.revenge9) {
                __sb.Append(", Revenge9: ");
                __sb.Append(Revenge9);
            }
            if (Revenge10 != null && __isset.revenge10) {
                __sb.Append(", Revenge10: ");
                __sb.Append(Revenge10);
            }
            if (Revenge11 != null && __isset.revenge11) {
                __sb.Append(", Revenge11: ");
                __sb.Append(Revenge11);
            }
            if (Revenge12 != null && __isset.revenge12) {
                __sb.Append(", Revenge12: ");
                __sb.Append(Revenge12);
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }
}
