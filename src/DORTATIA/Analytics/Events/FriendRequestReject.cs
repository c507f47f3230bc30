/*
 * Moves a friend-category analytics event to and from a Thrift protocol: two required strings, Ec
 * and En, plus five optional fields whose presence is tracked in __isset. Each optional setter
 * raises its flag, and Write and ToString check those flags to decide what to emit. Read
 * dispatches incoming fields by ID through the same setters, so the flags come up as a side
 * effect, and throws after the struct ends if ec or en never arrived. The default constructor
 * preloads Ec and En, so an instance can be written with no further setup.
 */
namespace DORTATIA.Analytics.Events {
    [System.Serializable]
    public class FriendRequestReject : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        private string _fid;
        private string _fhid;
        private long _fhlv;
        private string _id;
        private string _iid;

        /// <summary>
        /// Only Ec and En get values; the optional fields stay unflagged, so Write emits just
        /// fields 1 and 2 until a setter runs.
        /// </summary>
        public FriendRequestReject() {
            this.Ec = "Friend";
            this.En = "Request Reject";

        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the defaults are assigned and then
        /// replaced; a null argument is kept, and Write still passes it to WriteString because it
        /// emits both fields without a check.
        /// </summary>
        public FriendRequestReject(string ec, string en) : this() {
            this.Ec = ec;
            this.En = en;
        }

        /// <summary>
        /// Ec has no presence flag: Write emits it as field 1 every time, and Read rejects a stream
        /// that lacks it.
        /// </summary>
        [Thrift.DataMemberAttribute(Index=1)]
        public string Ec { get; set; }

        [Thrift.DataMemberAttribute(Index=2)]
        public string En { get; set; }

        /// <summary>
        /// Any assignment marks fid as set, null included; Write still leaves out a null Fid, so
        /// field 3 needs both the flag and a non-null value.
        /// </summary>
        [Thrift.DataMemberAttribute(Index=3)]
        public string Fid
        {
            get
            {
                return _fid;
            }
            set
            {
                __isset.fid = true;
                this._fid = value;
            }
        }

        [Thrift.DataMemberAttribute(Index=4)]
        public string Fhid
        {
            get
            {
                return _fhid;
            }
            set
            {
                __isset.fhid = true;
                this._fhid = value;
            }
        }

        /// <summary>
        /// As a long, Fhlv has no null state, so only its flag decides output: after Fhlv = 0 field
        /// 5 is written with 0, while a never-assigned Fhlv, which also reads 0, is omitted.
        /// </summary>
        [Thrift.DataMemberAttribute(Index=5)]
        public long Fhlv
        {
            get
            {
                return _fhlv;
            }
            set
            {
                __isset.fhlv = true;
                this._fhlv = value;
            }
        }

        [Thrift.DataMemberAttribute(Index=6)]
        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                __isset.id = true;
                this._id = value;
            }
        }

        [Thrift.DataMemberAttribute(Index=7)]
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


        /// <summary>
        /// Presence flags for the optional fields; nothing in this class lowers them, so a field
        /// stays marked until a caller clears the flag directly.
        /// </summary>
        public Isset __isset;
        [System.Serializable]
        public struct Isset {
            public bool fid;
            public bool fhid;
            public bool fhlv;
            public bool id;
            public bool iid;
        }

        /// <summary>
        /// Nothing is reset before the loop, so optional fields missing from the stream keep the
        /// values and flags they already had; reusing one instance for several reads can carry old
        /// values into the new event.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // These track only what this call read; constructor defaults do not count, so a stream
            // without field 1 or 2 is rejected even though the property still holds a value.
            bool isset_ec = false;
      bool isset_en = false;

            iprot.ReadStructBegin();
            while (true)
            {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        // A known ID arriving with the wrong wire type is skipped, leaving the
                        // property as it was and isset_ec false.
                        if (field.Type == Thrift.Protocol.TType.String) {
                            Ec = iprot.ReadString();
                            isset_ec = true;
                        } else { 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == Thrift.Protocol.TType.String) {
                            En = iprot.ReadString();
                            isset_en = true;
                        } else { 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == Thrift.Protocol.TType.String) {
                            Fid = iprot.ReadString();
                        } else { 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == Thrift.Protocol.TType.String) {
                            Fhid = iprot.ReadString();
                        } else { 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == Thrift.Protocol.TType.I64) {
                            Fhlv = iprot.ReadI64();
                        } else { 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == Thrift.Protocol.TType.String) {
                            Id = iprot.ReadString();
                        } else { 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == Thrift.Protocol.TType.String) {
                            Iid = iprot.ReadString();
                        } else { 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown IDs are skipped, so a struct carrying extra fields still parses.
                    default: 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // The required-field check happens after ReadStructEnd, so the whole struct is
            // consumed before the exception.
            if (!isset_ec)
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            if (!isset_en)
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
        }

        /// <summary>
        /// Emits fields in ascending ID order, reusing one TField and resetting name, type and ID
        /// before each WriteFieldBegin; IDs and types must match Read's cases or the reader skips
        /// the field.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendRequestReject");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "ec";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Ec);
            oprot.WriteFieldEnd();
            field.Name = "en";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(En);
            oprot.WriteFieldEnd();
            if (Fid != null && __isset.fid) {
                field.Name = "fid";
                field.Type = Thrift.Protocol.TType.String;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Fid);
                oprot.WriteFieldEnd();
            }
            if (Fhid != null && __isset.fhid) {
                field.Name = "fhid";
                field.Type = Thrift.Protocol.TType.String;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Fhid);
                oprot.WriteFieldEnd();
            }
            if (__isset.fhlv) {
                field.Name = "fhlv";
                field.Type = Thrift.Protocol.TType.I64;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteI64(Fhlv);
                oprot.WriteFieldEnd();
            }
            if (Id != null && __isset.id) {
                field.Name = "id";
                field.Type = Thrift.Protocol.TType.String;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Id);
                oprot.WriteFieldEnd();
            }
            if (Iid != null && __isset.iid) {
                field.Name = "iid";
                field.Type = Thrift.Protocol.TType.String;
                field.ID = 7;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Iid);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Lists the same fields Write would send, by the same tests; with the defaults and Fhlv =
        /// 3 the result is "FriendRequestReject(, Ec: Friend, En: Request Reject, Fhlv: 3)".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendRequestReject(");
            __sb.Append(", Ec: ");
            __sb.Append(Ec);
            __sb.Append(", En: ");
            __sb.Append(En);
            if (Fid != null && __isset.fid) {
                __sb.Append(", Fid: ");
                __sb.Append(Fid);
            }
            if (Fhid != null && __isset.fhid) {
                __sb.Append(", Fhid: ");
                __sb.Append(Fhid);
            }
            if (__isset.fhlv) {
                __sb.Append(", Fhlv: ");
                __sb.Append(Fhlv);
            }
            if (Id != null && __isset.id) {
                __sb.Append(", Id: ");
                __sb.Append(Id);
            }
            if (Iid != null && __isset.iid) {
                __sb.Append(", Iid: ");
                __sb.Append(Iid);
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}
