/*
 * Moves a friend-category analytics event to and from a Thrift protocol, with required strings Ec
 * and En and five optional fields Fid, Fhid, Fhlv, Id and Iid. Each optional setter records
 * presence in __isset, which Write and ToString read to choose which fields appear. Read assigns
 * fields by ID through those setters and raises INVALID_DATA once the struct ends without ec or
 * en. The default constructor fills Ec and En, so a fresh instance is already writable.
 */
namespace DORTATIA.Analytics.Events {
    [System.Serializable]
    public class FriendRequestSent : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        private string _fid;
        private string _fhid;
        private long _fhlv;
        private string _id;
        private string _iid;

        /// <summary>
        /// Leaves all five optional flags false, so a fresh instance writes only ec and en.
        /// </summary>
        public FriendRequestSent() {
            this.Ec = "Friend";
            this.En = "Request Sent";

        }

        /// <summary>
        /// Runs the default constructor, then overwrites both defaults; nulls are stored as given.
        /// </summary>
        public FriendRequestSent(string ec, string en) : this() {
            this.Ec = ec;
            this.En = en;
        }

        /// <summary>
        /// Required on the wire: written unconditionally as field 1 and demanded by Read.
        /// </summary>
        [Thrift.DataMemberAttribute(Index=1)]
        public string Ec { get; set; }

        [Thrift.DataMemberAttribute(Index=2)]
        public string En { get; set; }

        /// <summary>
        /// Flag and value are separate conditions: Fid = null sets the flag, yet Write skips field
        /// 3 because the value is null.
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
        /// Only the flag decides whether field 5 goes out, since a long cannot be null; an explicit
        /// 0 is sent, an untouched default 0 is not.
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
        /// No member here lowers these flags, so they reflect every assignment since construction.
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
        /// Existing optional values and flags are not reset, so fields absent from the stream
        /// survive from earlier use of the instance.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Count only fields read in this call, so the constructor defaults do not satisfy the
            // check after the loop.
            bool isset_ec = false;
      bool isset_en = false;

            iprot.ReadStructBegin();
            while (true)
            {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                // The Stop marker ends the loop; between starts and stops fields may come in any
                // order.
                if (field.Type == Thrift.Protocol.TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                    case 1:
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
                        // Field 5 must arrive as I64; any other type is skipped and Fhlv keeps its
                        // previous value and flag.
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
                    // Unrecognized IDs are skipped so newer senders with extra fields stay
                    // readable.
                    default: 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            if (!isset_ec)
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            if (!isset_en)
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
        }

        /// <summary>
        /// Writes IDs 1 to 7 in order, mutating one TField before each WriteFieldBegin; names, IDs
        /// and types here must agree with Read.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendRequestSent");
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
        /// Mirrors Write's tests, e.g. defaults plus Iid = "x" give "FriendRequestSent(, Ec:
        /// Friend, En: Request Sent, Iid: x)".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendRequestSent(");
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
