/*
 * Holds one analytics event record with required strings Ec and En and six optional fields, five
 * strings and the 64-bit integer Bosslevel, and converts it to and from the Thrift wire format.
 * Its fields and wire IDs match RaidBossBattleTimeout; only the preset Ec and En values and the
 * struct name given to Write differ. Setters raise flags in the public __isset struct, and Write
 * and ToString use those flags, plus a null test for strings, to decide which optional fields to
 * emit. Read assigns fields by ID through the setters and rejects input that lacked field 1 or 2.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Transport;
using Thrift.Protocol;

namespace DORTATIA.Analytics.Events
{
    [Serializable]
    public class RaidBossBegin : TAbstractBase, TBase
    {
        /// <summary>
        /// Backing fields: the strings start null and _bosslevel starts at 0. Writing them directly
        /// bypasses the __isset flags that Write depends on.
        /// </summary>
        private string _id;
        private string _iid;
        private string _bossid;
        private long _bosslevel;
        private string _details;
        private string _reason;

        /// <summary>
        /// Presets Ec and En; with every optional flag false, a fresh instance writes only IDs 1
        /// and 2.
        /// </summary>
        public RaidBossBegin() {
            this.Ec = "RaidBoss";
            this.En = "Begin";
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the ec and en arguments overwrite the
        /// presets.
        /// </summary>
        public RaidBossBegin(string ec, string en) : this() {
            this.Ec = ec;
            this.En = en;
        }

        [DataMemberAttribute(Index=1)]
        public string Ec { get; set; }

        [DataMemberAttribute(Index=2)]
        public string En { get; set; }

        [DataMemberAttribute(Index=3)]
        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                // The flag rises even when null is assigned. Write still omits Id in that case
                // because it also requires a non-null value.
                __isset.id = true;
                this._id = value;
            }
        }

        [DataMemberAttribute(Index=4)]
        public string Iid
        {
            get
            {
                return _iid;
            }
            set
            {
                __isset.iid = true;
                this._iid = value;
            }
        }

        [DataMemberAttribute(Index=5)]
        public string Bossid
        {
            get
            {
                return _bossid;
            }
            set
            {
                __isset.bossid = true;
                this._bossid = value;
            }
        }

        /// <summary>
        /// A long cannot be null, so __isset.bosslevel is the only record of whether a value,
        /// possibly 0, was assigned.
        /// </summary>
        [DataMemberAttribute(Index=6)]
        public long Bosslevel
        {
            get
            {
                return _bosslevel;
            }
            set
            {
                __isset.bosslevel = true;
                this._bosslevel = value;
            }
        }

        [DataMemberAttribute(Index=7)]
        public string Details
        {
            get
            {
                return _details;
            }
            set
            {
                __isset.details = true;
                this._details = value;
            }
        }

        [DataMemberAttribute(Index=8)]
        public string Reason
        {
            get
            {
                return _reason;
            }
            set
            {
                __isset.reason = true;
                this._reason = value;
            }
        }

        [Serializable]
        public struct Isset {
            public bool id;
            public bool iid;
            public bool bossid;
            public bool bosslevel;
            public bool details;
            public bool reason;
        }
        /// <summary>
        /// Public so callers can clear a flag to suppress a field from Write and ToString while its
        /// stored value stays in place.
        /// </summary>
        public Isset __isset;
        /// <summary>
        /// Reads field headers until Stop without resetting this instance first, so on a reused
        /// object, fields absent from the input keep their old values and flags.
        /// </summary>
        public void Read (TProtocol iprot)
        {
            // These locals count only fields 1 and 2 found in this input. Preset Ec and En values
            // do not satisfy the checks at the end.
            bool isset_ec = false;
            bool isset_en = false;
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop) { 
                    break;
                }
                // Dispatch is by numeric ID: a repeated ID overwrites through the setter, a
                // mismatched wire type is skipped with the property untouched, and unknown IDs are
                // skipped rather than rejected.
                switch (field.ID)
                {
                    case 1:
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
                            Id = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.String) {
                            Iid = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.String) {
                            Bossid = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        // Field 6 is accepted only as I64; a field 6 with any other wire type is
                        // skipped, and Bosslevel keeps its previous value and flag.
                        if (field.Type == TType.I64) {
                            Bosslevel = iprot.ReadI64();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.String) {
                            Details = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 8:
                        if (field.Type == TType.String) {
                            Reason = iprot.ReadString();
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
            // Checked only after the whole struct is consumed, so a failing read leaves the stream
            // past the struct and the instance partly filled.
            if (!isset_ec)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_en)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        /// <summary>
        /// Writes Ec and En on every call, then the optional fields in ascending ID order, then the
        /// Stop marker that Read's loop waits for.
        /// </summary>
        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("RaidBossBegin");
            oprot.WriteStructBegin(struc);
            // The same TField is reused; each block must reset Name, Type and ID before
            // WriteFieldBegin.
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
            if (Id != null && __isset.id) {
                field.Name = "id";
                field.Type = TType.String;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Id);
                oprot.WriteFieldEnd();
            }
            if (Iid != null && __isset.iid) {
                field.Name = "iid";
                field.Type = TType.String;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Iid);
                oprot.WriteFieldEnd();
            }
            if (Bossid != null && __isset.bossid) {
                field.Name = "bossid";
                field.Type = TType.String;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Bossid);
                oprot.WriteFieldEnd();
            }
            // Only the flag decides here: after Bosslevel = 0 the field is written as 0, and
            // without any assignment ID 6 is absent.
            if (__isset.bosslevel) {
                field.Name = "bosslevel";
                field.Type = TType.I64;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteI64(Bosslevel);
                oprot.WriteFieldEnd();
            }
            if (Details != null && __isset.details) {
                field.Name = "details";
                field.Type = TType.String;
                field.ID = 7;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Details);
                oprot.WriteFieldEnd();
            }
            if (Reason != null && __isset.reason) {
                field.Name = "reason";
                field.Type = TType.String;
                field.ID = 8;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Reason);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Lists Ec and En, then each optional field under the same test Write uses, so Bosslevel
        /// is shown whenever its flag is set.
        /// </summary>
        public override string ToString() {
            StringBuilder __sb = new StringBuilder("RaidBossBegin(");
            __sb.Append(", Ec: ");
            __sb.Append(Ec);
            __sb.Append(", En: ");
            __sb.Append(En);
            if (Id != null && __isset.id) {
                __sb.Append(", Id: ");
                __sb.Append(Id);
            }
            if (Iid != null && __isset.iid) {
                __sb.Append(", Iid: ");
                __sb.Append(Iid);
            }
            if (Bossid != null && __isset.bossid) {
                __sb.Append(", Bossid: ");
                __sb.Append(Bossid);
            }
            if (__isset.bosslevel) {
                __sb.Append(", Bosslevel: ");
                __sb.Append(Bosslevel);
            }
            if (Details != null && __isset.details) {
                __sb.Append(", Details: ");
                __sb.Append(Details);
            }
            if (Reason != null && __isset.reason) {
                __sb.Append(", Reason: ");
                __sb.Append(Reason);
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }
}
