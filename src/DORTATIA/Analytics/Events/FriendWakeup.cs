/*
 * Moves a friend-category analytics event to and from a Thrift protocol, with required strings Ec
 * and En and optional Fid, Fhid, Fhlv and Id. Optional setters record presence in __isset, and
 * Write and ToString consult those flags, plus a null test for strings, to decide what to emit.
 * Read assigns fields by ID through the setters and throws INVALID_DATA once the struct ends if ec
 * or en was not read.
 */
namespace DORTATIA.Analytics.Events {
    [System.Serializable]
    public class FriendWakeup : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        private string _fid;
        private string _fhid;
        private long _fhlv;
        private string _id;

        /// <summary>
        /// Presets the two required strings; the optional flags stay false, so only ec and en are
        /// written until a setter runs.
        /// </summary>
        public FriendWakeup() {
            this.Ec = "Friend";
            this.En = "Wakeup";

        }

        /// <summary>
        /// The default constructor runs first, then both arguments overwrite its values, nulls
        /// included.
        /// </summary>
        public FriendWakeup(string ec, string en) : this() {
            this.Ec = ec;
            this.En = en;
        }

        /// <summary>
        /// Sent as field 1 by every Write call, and a missing field 1 makes Read throw.
        /// </summary>
        [Thrift.DataMemberAttribute(Index=1)]
        public string Ec { get; set; }

        [Thrift.DataMemberAttribute(Index=2)]
        public string En { get; set; }

        /// <summary>
        /// Setting null still raises the flag; Write emits field 3 only for a non-null value with
        /// the flag up.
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
        /// For this long only the flag matters: an assigned 0 is written as field 5, an unassigned
        /// 0 is left out.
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
        /// Nothing in this class clears these flags once set.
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
        /// Values and flags from before the call survive for any optional field the stream lacks.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // These count only fields decoded in this call with string type, not the constructor
            // defaults.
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
                    // Non-I64 data under ID 5 is skipped, so Fhlv keeps its earlier state.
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
                    // Other IDs are skipped so the remaining fields still decode.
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
        /// Writes IDs 1 to 6 in order with one reused TField; each name, ID and type must agree
        /// with Read.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendWakeup");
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
        /// Follows Write's tests: defaults plus Fhlv = 2 give "FriendWakeup(, Ec: Friend, En:
        /// Wakeup, Fhlv: 2)".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendWakeup(");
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
