/*
 * Moves a friend-category analytics event to and from a Thrift protocol: required strings Ec and
 * En, and optional Fid, Fhid, Fhlv and Id with presence flags in __isset. Setters raise the flags,
 * and Write and ToString include an optional field only when flagged, plus non-null for strings.
 * Read dispatches fields by ID through the setters and throws after ReadStructEnd if ec or en did
 * not arrive.
 */
namespace DORTATIA.Analytics.Events {
    [System.Serializable]
    public class FriendThank : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        private string _fid;
        private string _fhid;
        private long _fhlv;
        private string _id;

        /// <summary>
        /// Ec and En start preset while the four optional flags start false, so a fresh instance
        /// serializes as fields 1 and 2 only.
        /// </summary>
        public FriendThank() {
            this.Ec = "Friend";
            this.En = "Thank";

        }

        /// <summary>
        /// Runs this() first, so the arguments replace the preset values rather than being replaced
        /// by them.
        /// </summary>
        public FriendThank(string ec, string en) : this() {
            this.Ec = ec;
            this.En = en;
        }

        [Thrift.DataMemberAttribute(Index=1)]
        public string Ec { get; set; }

        [Thrift.DataMemberAttribute(Index=2)]
        public string En { get; set; }

        /// <summary>
        /// Any assignment raises the fid flag, including null; a null Fid is still kept out of the
        /// output.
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
        /// Because a long cannot be null, Write tests only the flag: after Fhlv = 0 field 5 carries
        /// 0.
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


        /// <summary>
        /// Four flags, one per optional field; Ec and En have none because they are always emitted.
        /// </summary>
        public Isset __isset;
        [System.Serializable]
        public struct Isset {
            public bool fid;
            public bool fhid;
            public bool fhlv;
            public bool id;
        }

        /// <summary>
        /// Fills this instance in place and resets nothing, so optional fields missing from the
        /// stream keep earlier values.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Only fields read here count; the constructor defaults do not stop the exception when
            // field 1 or 2 is absent.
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
                    // A field 5 that is not I64 is skipped, leaving Fhlv and its flag unchanged.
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
                    // Unknown IDs, including 7 which this struct does not define, are skipped.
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
        /// Emits IDs 1 to 6 in ascending order through one reused TField; they must match Read's
        /// cases.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendThank");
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
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Uses Write's tests, so defaults plus Id = "p" give "FriendThank(, Ec: Friend, En: Thank,
        /// Id: p)".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendThank(");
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
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}
