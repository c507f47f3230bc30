/*
 * Moves a friend-category analytics event with two required strings, Ec and En, and two optional
 * strings, Id and Iid, to and from a Thrift protocol. The Id and Iid setters raise flags in
 * __isset, and Write and ToString send an optional field only when its flag is up and its value is
 * non-null. Read fills properties by field ID through those setters and throws after the struct
 * ends if ec or en was missing.
 */
namespace DORTATIA.Analytics.Events {
    [System.Serializable]
    public class FriendRequestRejectAll : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        private string _id;
        private string _iid;

        /// <summary>
        /// Presets Ec and En so Write can run straight away; Id and Iid stay unflagged and are left
        /// out.
        /// </summary>
        public FriendRequestRejectAll() {
            this.Ec = "Friend";
            this.En = "Request Reject All";

        }

        /// <summary>
        /// The defaults from this() are overwritten by the arguments, null included.
        /// </summary>
        public FriendRequestRejectAll(string ec, string en) : this() {
            this.Ec = ec;
            this.En = en;
        }

        [Thrift.DataMemberAttribute(Index=1)]
        public string Ec { get; set; }

        [Thrift.DataMemberAttribute(Index=2)]
        public string En { get; set; }

        /// <summary>
        /// Id here is field 3, while FriendRequestReject numbers it 6, so the IDs must be kept per
        /// struct; setting null raises the flag but Write still omits the field.
        /// </summary>
        [Thrift.DataMemberAttribute(Index=3)]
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

        [Thrift.DataMemberAttribute(Index=4)]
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
        /// Only Id and Iid have flags; Ec and En are sent without any presence test.
        /// </summary>
        public Isset __isset;
        [System.Serializable]
        public struct Isset {
            public bool id;
            public bool iid;
        }

        /// <summary>
        /// Does not clear earlier values, so an Id or Iid absent from the stream keeps what the
        /// instance held before.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Set only when field 1 or 2 is read with string type; a mistyped ec or en is skipped
            // and causes the exception below.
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
                            Id = iprot.ReadString();
                        } else { 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == Thrift.Protocol.TType.String) {
                            Iid = iprot.ReadString();
                        } else { 
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // IDs other than 1 to 4 are skipped, keeping the reader in step with the
                    // stream.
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
        /// The field IDs and types written here must stay identical to the cases in Read.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FriendRequestRejectAll");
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
            if (Id != null && __isset.id) {
                field.Name = "id";
                field.Type = Thrift.Protocol.TType.String;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Id);
                oprot.WriteFieldEnd();
            }
            if (Iid != null && __isset.iid) {
                field.Name = "iid";
                field.Type = Thrift.Protocol.TType.String;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Iid);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Uses Write's null-and-flag tests, so with the defaults and Id = "a" the text is
        /// "FriendRequestRejectAll(, Ec: Friend, En: Request Reject All, Id: a)".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("FriendRequestRejectAll(");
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
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}
