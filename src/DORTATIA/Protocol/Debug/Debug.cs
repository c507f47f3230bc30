/*
 * Defines request and response messages for debug operations, each reading and writing itself
 * through a Thrift TProtocol. Read loops over incoming fields until the Stop marker and dispatches
 * on field id. Before decoding, it checks that the wire type matches, and it skips any unknown or
 * mistyped field so the stream stays aligned. Required fields are tracked in local flags, and a
 * missing one raises TProtocolException with INVALID_DATA once the struct end has been read. Write
 * always emits required fields, emits optional ones only when their Isset flag allows, and then
 * writes Stop. Optional property setters raise those flags, so assigning a property is what puts
 * it into the next Write and ToString.
 */
namespace DORTATIA.Protocol.Debug {
    /// <summary> Max out scrolls request. </summary>

    [global::System.Serializable]
    public class MaxOutScrollsRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// Carries no fields, so this constructor is all that is needed to build a value before
        /// Write or to receive one through Read.
        /// </summary>
        public MaxOutScrollsRequest() {
        }

        /// <summary>
        /// Consumes a struct with no known fields. Every field that arrives, whatever its id, is
        /// skipped by its wire type, so input with extra fields still parses and changes nothing on
        /// this object.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            
            iprot.ReadStructBegin();
            // Ends only when ReadFieldBegin reports a field of type Stop; each other field is
            // closed with ReadFieldEnd before the next one is begun.
            while (true)
            {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                default: 
                    // Skip uses the wire type to consume the whole value, including nested structs
                    // or containers, so the next ReadFieldBegin starts at a field header.
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            // Closes the struct opened by ReadStructBegin; there is no required field to check
            // afterwards.
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes an empty struct: the struct header, the Stop marker and the struct end, in that
        /// order.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MaxOutScrollsRequest");
            oprot.WriteStructBegin(struc);
            // The Stop marker is what ends the reader's field loop; without it a reader would keep
            // consuming past this struct.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Always returns "MaxOutScrollsRequest()", since there is nothing to list.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("MaxOutScrollsRequest(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Max out scrolls response. </summary>

    [global::System.Serializable]
    public class MaxOutScrollsResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// Has no state; a response carries no data back, so its arrival alone is the result.
        /// </summary>
        public MaxOutScrollsResponse() {
        }

        /// <summary>
        /// Reads past whatever fields a peer sends, skipping each by type, and stores nothing.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            
            iprot.ReadStructBegin();
            while (true)
            {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                default: 
                    // Any field id lands here because no ids are known; Skip keeps the stream in
                    // step for the following header.
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Emits only the struct framing and the Stop marker, which is all a reader needs to see
        /// this struct as complete.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MaxOutScrollsResponse");
            oprot.WriteStructBegin(struc);
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Always returns "MaxOutScrollsResponse()".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("MaxOutScrollsResponse(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Read data request. </summary>

    [global::System.Serializable]
    public class ReadDataRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// Leaves Id null until it is assigned directly, through the other constructor or by Read.
        /// </summary>
        public ReadDataRequest() {
        }

        /// <summary>
        /// Fills the single required field in one step.
        /// </summary>
        public ReadDataRequest(string id) : this() {
            this.Id = id;
        }

        /// <summary>
        /// Sent as field id 1 with string type; Read accepts field 1 only when it arrives with that
        /// type.
        /// </summary>
        [DataMember(Index = 1)]
        public string Id { get; set; }

        /// <summary>
        /// Fills Id from field 1 and rejects the struct if no string field 1 arrived. Other fields
        /// are skipped.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // A local flag rather than an Isset member: required fields are checked only for this
            // read and not recorded on the object.
            bool isset_id = false;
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
                    // A field 1 with a non-string type is skipped and does not count as present,
                    // so it leads to the INVALID_DATA error below.
                    if (field.Type == Thrift.Protocol.TType.String) {
                      Id = iprot.ReadString();
                      isset_id = true;
                    } else { 
                      Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                default: 
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Checked only after ReadStructEnd, so the whole struct is consumed before the
            // exception is thrown; in that case Id keeps whatever value it held before this read.
            if (!isset_id) {
              throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        /// <summary>
        /// Always writes field 1 because Id is required; one TField instance serves as the header
        /// for the field.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReadDataRequest");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "id";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Id);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// For Id "abc" the result is "ReadDataRequest(, Id: abc)"; a null Id appends nothing after
        /// the label.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReadDataRequest(");

            __sb.Append(", Id: ");
            __sb.Append(this.Id);
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Read data response. </summary>

    [global::System.Serializable]
    public class ReadDataResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// Leaves Data null until it is assigned or read.
        /// </summary>
        public ReadDataResponse() {
        }

        /// <summary>
        /// Fills the single required field in one step.
        /// </summary>
        public ReadDataResponse(string data) : this() {
            this.Data = data;
        }

        /// <summary>
        /// Sent as field id 1 with string type.
        /// </summary>
        [DataMember(Index = 1)]
        public string Data { get; set; }

        /// <summary>
        /// Fills Data from field 1 and throws INVALID_DATA after the struct end if that field was
        /// absent or arrived with a non-string type.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Becomes true only when a string field 1 is decoded; duplicates simply overwrite Data
            // with the later value.
            bool isset_data = false;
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
                    // A mismatched type is skipped rather than decoded, so the stream stays
                    // aligned even though the field is rejected.
                    if (field.Type == Thrift.Protocol.TType.String) {
                      Data = iprot.ReadString();
                      isset_data = true;
                    } else { 
                      Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                default: 
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Raised after the struct is fully consumed, so a caller can still read the next
            // message from the same stream.
            if (!isset_data) {
              throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        /// <summary>
        /// Writes Data as required field 1 with no presence check, then the Stop marker.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReadDataResponse");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "data";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // Data goes out exactly as held; Write does no validation of its own.
            oprot.WriteString(Data);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// For Data "x" the result is "ReadDataResponse(, Data: x)".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReadDataResponse(");

            __sb.Append(", Data: ");
            __sb.Append(this.Data);
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Refresh raid boss list request. </summary>

    [global::System.Serializable]
    public class RefreshRaidBossListRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// No fields: the request's type alone identifies the operation.
        /// </summary>
        public RefreshRaidBossListRequest() {
        }

        /// <summary>
        /// Accepts any incoming fields by skipping them, leaving the object unchanged.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            
            iprot.ReadStructBegin();
            while (true)
            {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                // The Stop type, not a field count, marks the end of the struct.
                if (field.Type == Thrift.Protocol.TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                default: 
                    // Every field id is unknown here, so each is consumed by type and discarded.
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes only the struct framing and the Stop marker.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RefreshRaidBossListRequest");
            oprot.WriteStructBegin(struc);
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Always returns "RefreshRaidBossListRequest()".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("RefreshRaidBossListRequest(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Refresh raid boss list response. </summary>

    [global::System.Serializable]
    public class RefreshRaidBossListResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// Holds no data; it only signals completion.
        /// </summary>
        public RefreshRaidBossListResponse() {
        }

        /// <summary>
        /// Reads and discards any fields until Stop.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            
            iprot.ReadStructBegin();
            while (true)
            {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) { 
                    // Leaving the loop here, before ReadFieldEnd, matches the Stop marker, which
                    // has no field end of its own.
                    break;
                }
                switch (field.ID)
                {
                default: 
                    // Unknown ids are skipped by wire type so the reader stays aligned.
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes an empty struct terminated by Stop.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RefreshRaidBossListResponse");
            oprot.WriteStructBegin(struc);
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Always returns "RefreshRaidBossListResponse()".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("RefreshRaidBossListResponse(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Remove receipt payload for Apple. </summary>

    [global::System.Serializable]
    public class RemoveReceiptPayloadApple : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// Isset Contains all state variables that can be serialized and deserialized
        /// into __isset, which is nested in the thrift generated type.
        /// </summary>
        [global::System.Serializable]
        public struct Isset {
            /// <summary>
            /// Set by the OldReceipt setter; Write and ToString include the old receipt only when
            /// this is true and the value is non-null.
            /// </summary>
            public bool oldReceipt;
        }

        /// <summary>
        /// Backing store for OldReceipt, kept apart so the setter can also raise the Isset flag.
        /// </summary>
        private string _oldReceipt;
        /// <summary>
        /// Public and mutable: clearing __isset.oldReceipt by hand drops OldReceipt from the next
        /// Write and ToString without changing its value.
        /// </summary>
        public Isset __isset;

        /// <summary>
        /// Leaves Receipt null and OldReceipt unset.
        /// </summary>
        public RemoveReceiptPayloadApple() {
        }

        /// <summary>
        /// Sets only the required receipt; OldReceipt stays unset and is left out of Write until it
        /// is assigned.
        /// </summary>
        public RemoveReceiptPayloadApple(string receipt) : this() {
            this.Receipt = receipt;
        }

        /// <summary>
        /// Required field id 1, written on every Write.
        /// </summary>
        [DataMember(Index = 1)]
        public string Receipt { get; set; }

        /// <summary>
        /// Optional field id 2. Any assignment, null included, marks it set, but a null value is
        /// still not written because Write also tests for null.
        /// </summary>
        [DataMember(Index = 2)]
        public string OldReceipt {
            get {
                return _oldReceipt;
            }
            set {
                __isset.oldReceipt = true;
                this._oldReceipt = value;
            }
        }

        /// <summary>
        /// Receipt is required and checked after the struct end. OldReceipt is optional and goes
        /// through its setter, which flags it for later Write calls.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Only Receipt needs a local flag; presence of the optional field is kept in __isset
            // by the setter.
            bool isset_receipt = false;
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
                      Receipt = iprot.ReadString();
                      isset_receipt = true;
                    } else { 
                      Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                  case 2:
                    if (field.Type == Thrift.Protocol.TType.String) {
                      // Assigning through the property rather than the backing field sets
                      // __isset.oldReceipt, so a received old receipt is written again if this
                      // object is re-serialized.
                      OldReceipt = iprot.ReadString();
                    } else { 
                      Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                default: 
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Only a missing Receipt fails the read; a struct without field 2 is accepted.
            if (!isset_receipt) {
              throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        /// <summary>
        /// Always writes Receipt as field 1, then field 2 only when present, then Stop.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RemoveReceiptPayloadApple");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "receipt";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Receipt);
            oprot.WriteFieldEnd();
            // Both tests are needed: the flag says the value was assigned, and the null test keeps
            // an assigned null off the wire.
            if (OldReceipt != null && __isset.oldReceipt) {
                field.Name = "oldReceipt";
                field.Type = Thrift.Protocol.TType.String;
                field.ID = 2;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(OldReceipt);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// With Receipt "r" and OldReceipt unset, the result is "RemoveReceiptPayloadApple(,
        /// Receipt: r)"; a set, non-null OldReceipt adds ", OldReceipt: ..." before the closing
        /// parenthesis.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("RemoveReceiptPayloadApple(");

            __sb.Append(", Receipt: ");
            __sb.Append(this.Receipt);
            if (OldReceipt != null && __isset.oldReceipt) {
              __sb.Append(", OldReceipt: ");
              __sb.Append(this.OldReceipt);
            }
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Remove receipt payload for Google. </summary>

    [global::System.Serializable]
    public class RemoveReceiptPayloadGoogle : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// Leaves both required strings null until assigned.
        /// </summary>
        public RemoveReceiptPayloadGoogle() {
        }

        /// <summary>
        /// Sets both required fields, which Read also demands together.
        /// </summary>
        public RemoveReceiptPayloadGoogle(string originalJson, string signature) : this() {
            this.OriginalJson = originalJson;
            this.Signature = signature;
        }

        /// <summary>
        /// Required field id 1, read only when it arrives with string type.
        /// </summary>
        [DataMember(Index = 1)]
        public string OriginalJson { get; set; }

        /// <summary>
        /// Required field id 2, read only when it arrives with string type.
        /// </summary>
        [DataMember(Index = 2)]
        public string Signature { get; set; }

        /// <summary>
        /// Fills OriginalJson and Signature, then throws INVALID_DATA if either was missing or had
        /// the wrong type.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Two independent flags, so either field may arrive first on the wire.
            bool isset_originalJson = false;
            // Tracks field 2 on its own; a struct holding only field 1 still fails.
            bool isset_signature = false;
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
                      OriginalJson = iprot.ReadString();
                      isset_originalJson = true;
                    } else { 
                      Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                  case 2:
                    // A non-string field 2 is skipped and leaves isset_signature false, which
                    // fails the read below.
                    if (field.Type == Thrift.Protocol.TType.String) {
                      Signature = iprot.ReadString();
                      isset_signature = true;
                    } else { 
                      Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                default: 
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Both checks run after the struct end and throw the same exception, so the exception
            // does not say which field was missing.
            if (!isset_originalJson) {
              throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            // Reached only when OriginalJson was present.
            if (!isset_signature) {
              throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        /// <summary>
        /// Writes both required strings unconditionally, in id order, then Stop.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RemoveReceiptPayloadGoogle");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "originalJson";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(OriginalJson);
            oprot.WriteFieldEnd();
            // The TField used for field 1 is overwritten in place for field 2, so name, type and
            // ID must all be reset together.
            field.Name = "signature";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Signature);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// For values "j" and "s" the result is "RemoveReceiptPayloadGoogle(, OriginalJson: j,
        /// Signature: s)".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("RemoveReceiptPayloadGoogle(");

            __sb.Append(", OriginalJson: ");
            __sb.Append(this.OriginalJson);
            __sb.Append(", Signature: ");
            __sb.Append(this.Signature);
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Remove test bucket request. </summary>

    [global::System.Serializable]
    public class RemoveTestBucketRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// Leaves Bucket null until assigned.
        /// </summary>
        public RemoveTestBucketRequest() {
        }

        /// <summary>
        /// Sets the single required field.
        /// </summary>
        public RemoveTestBucketRequest(string bucket) : this() {
            this.Bucket = bucket;
        }

        /// <summary>
        /// The name of the bucket to remove
        /// </summary>
        [DataMember(Index = 1)]
        public string Bucket { get; set; }

        /// <summary>
        /// Fills Bucket from a string field 1 and throws INVALID_DATA after the struct end if it
        /// never arrived.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Set only by a correctly typed field 1.
            bool isset_bucket = false;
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
                    // Any other type under id 1 falls to the else branch and is skipped.
                    if (field.Type == Thrift.Protocol.TType.String) {
                      Bucket = iprot.ReadString();
                      isset_bucket = true;
                    } else { 
                      Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                default: 
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Checked once the struct end has been read, so the stream is left past this struct
            // even when the read fails.
            if (!isset_bucket) {
              throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        /// <summary>
        /// Writes Bucket as required field 1, then the Stop marker.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RemoveTestBucketRequest");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "bucket";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Bucket);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// For Bucket "b" the result is "RemoveTestBucketRequest(, Bucket: b)".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("RemoveTestBucketRequest(");

            __sb.Append(", Bucket: ");
            __sb.Append(this.Bucket);
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Remove test bucket response. </summary>

    [global::System.Serializable]
    public class RemoveTestBucketResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// Holds no data; only its arrival matters.
        /// </summary>
        public RemoveTestBucketResponse() {
        }

        /// <summary>
        /// Skips all incoming fields until Stop.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            
            iprot.ReadStructBegin();
            while (true)
            {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                default: 
                    // Consumes unknown fields by type so later data on the stream is read from the
                    // right place.
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes struct framing and Stop only.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RemoveTestBucketResponse");
            oprot.WriteStructBegin(struc);
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Always returns "RemoveTestBucketResponse()".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("RemoveTestBucketResponse(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Reset account request. </summary>

    [global::System.Serializable]
    public class ResetAccountRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// Isset Contains all state variables that can be serialized and deserialized
        /// into __isset, which is nested in the thrift generated type.
        /// </summary>
        [global::System.Serializable]
        public struct Isset {
            /// <summary>
            /// should all currencies be set to max?
            /// </summary>
            public bool maxCurrencies;
            /// <summary>
            /// hero count
            /// </summary>
            public bool heroCount;
            /// <summary>
            /// hero rank
            /// </summary>
            public bool rank;
        }

        /// <summary>
        /// Backing field for MaxCurrencies; its default false can be told apart from an explicit
        /// false only through __isset.maxCurrencies.
        /// </summary>
        private bool _maxCurrencies;
        /// <summary>
        /// Backing field for HeroCount; defaults to 0 until assigned.
        /// </summary>
        private int _heroCount;
        /// <summary>
        /// Backing field for Rank; defaults to 0 until assigned.
        /// </summary>
        private int _rank;
        /// <summary>
        /// Value types have no null, so these flags are the only way Write can tell an explicit 0
        /// or false from an unset field.
        /// </summary>
        public Isset __isset;

        /// <summary>
        /// Leaves the three required strings null and every optional field unset.
        /// </summary>
        public ResetAccountRequest() {
        }

        /// <summary>
        /// Sets the three required strings; MaxCurrencies, HeroCount and Rank stay unset and are
        /// left out of Write until assigned.
        /// </summary>
        public ResetAccountRequest(string dat, string gameId, string grantType) : this() {
            this.Dat = dat;
            this.GameId = gameId;
            this.GrantType = grantType;
        }

        /// <summary>
        /// The dat file to use for the account
        /// </summary>
        [DataMember(Index = 1)]
        public string Dat { get; set; }

        /// <summary>
        /// The game id
        /// </summary>
        [DataMember(Index = 2)]
        public string GameId { get; set; }

        /// <summary>
        /// The profile's grant type
        /// </summary>
        [DataMember(Index = 3)]
        public string GrantType { get; set; }

        /// <summary>
        /// should all currencies be set to max?
        /// </summary>
        [DataMember(Index = 4)]
        public bool MaxCurrencies {
            get {
                return _maxCurrencies;
            }
            // Marks the field present even when false is assigned, so an explicit false is still
            // sent.
            set {
                __isset.maxCurrencies = true;
                this._maxCurrencies = value;
            }
        }

        /// <summary>
        /// hero count
        /// </summary>
        [DataMember(Index = 5)]
        public int HeroCount {
            get {
                return _heroCount;
            }
            // Assigning 0 raises the flag too, so a HeroCount of 0 is written as field 5 rather
            // than omitted.
            set {
                __isset.heroCount = true;
                this._heroCount = value;
            }
        }

        /// <summary>
        /// hero rank
        /// </summary>
        [DataMember(Index = 6)]
        public int Rank {
            get {
                return _rank;
            }
            // Any assignment, including 0, makes Rank part of the next Write.
            set {
                __isset.rank = true;
                this._rank = value;
            }
        }

        /// <summary>
        /// Reads three required strings and three optional values. Optional ones go through their
        /// setters, which flag them; a missing required string throws INVALID_DATA after the struct
        /// end.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Flags for the required strings only; the optional fields record presence in __isset
            // through their setters.
            bool isset_dat = false;
            bool isset_gameId = false;
            bool isset_grantType = false;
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
                      Dat = iprot.ReadString();
                      isset_dat = true;
                    } else { 
                      Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                  case 2:
                    if (field.Type == Thrift.Protocol.TType.String) {
                      GameId = iprot.ReadString();
                      isset_gameId = true;
                    } else { 
                      Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                  case 3:
                    if (field.Type == Thrift.Protocol.TType.String) {
                      GrantType = iprot.ReadString();
                      isset_grantType = true;
                    } else { 
                      Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                  case 4:
                    // Decoded only as Bool; any other type under id 4 is skipped and MaxCurrencies
                    // keeps its previous value and flag.
                    if (field.Type == Thrift.Protocol.TType.Bool) {
                      MaxCurrencies = iprot.ReadBool();
                    } else { 
                      Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                  case 5:
                    // Decoded only as a 32-bit integer; a different type is skipped.
                    if (field.Type == Thrift.Protocol.TType.I32) {
                      HeroCount = iprot.ReadI32();
                    } else { 
                      Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                  case 6:
                    // Same rule as field 5: only I32 is accepted for id 6.
                    if (field.Type == Thrift.Protocol.TType.I32) {
                      Rank = iprot.ReadI32();
                    } else { 
                      Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                default: 
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // The three checks throw the same exception in order Dat, GameId, GrantType, so the
            // exception does not say which field was absent.
            if (!isset_dat) {
              throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            // Reached only when Dat was present.
            if (!isset_gameId) {
              throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
            // Reached only when Dat and GameId were present.
            if (!isset_grantType) {
              throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        /// <summary>
        /// Writes fields 1 to 3 unconditionally, then each optional field whose Isset flag is
        /// raised, then Stop; field order follows the ids.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ResetAccountRequest");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "dat";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Dat);
            oprot.WriteFieldEnd();
            field.Name = "gameId";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(GameId);
            oprot.WriteFieldEnd();
            field.Name = "grantType";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(GrantType);
            oprot.WriteFieldEnd();
            // Example: after setting only HeroCount = 3, Write emits fields 1, 2, 3, then field 5
            // with value 3, then Stop; fields 4 and 6 are left out.
            if (__isset.maxCurrencies) {
                field.Name = "maxCurrencies";
                field.Type = Thrift.Protocol.TType.Bool;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteBool(MaxCurrencies);
                oprot.WriteFieldEnd();
            }
            // Guarded by the flag alone: an int cannot be null, so no null test is needed here.
            if (__isset.heroCount) {
                field.Name = "heroCount";
                field.Type = Thrift.Protocol.TType.I32;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(HeroCount);
                oprot.WriteFieldEnd();
            }
            // Rank is written whenever it was assigned, whatever its value.
            if (__isset.rank) {
                field.Name = "rank";
                field.Type = Thrift.Protocol.TType.I32;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteI32(Rank);
                oprot.WriteFieldEnd();
            }
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Optional values appear only when flagged. With only HeroCount = 3 set, the text ends
        /// with ", HeroCount: 3)", and a set bool prints as True or False.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetAccountRequest(");

            __sb.Append(", Dat: ");
            __sb.Append(this.Dat);
            __sb.Append(", GameId: ");
            __sb.Append(this.GameId);
            __sb.Append(", GrantType: ");
            __sb.Append(this.GrantType);
            if (__isset.maxCurrencies) {
              __sb.Append(", MaxCurrencies: ");
              __sb.Append(this.MaxCurrencies);
            }
            if (__isset.heroCount) {
              __sb.Append(", HeroCount: ");
              __sb.Append(this.HeroCount);
            }
            if (__isset.rank) {
              __sb.Append(", Rank: ");
              __sb.Append(this.Rank);
            }
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Reset account response. </summary>

    [global::System.Serializable]
    public class ResetAccountResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// Holds no data; completion is the whole result.
        /// </summary>
        public ResetAccountResponse() {
        }

        /// <summary>
        /// Reads and discards any fields until Stop.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            
            iprot.ReadStructBegin();
            while (true)
            {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                default: 
                    // Unknown ids are consumed by wire type.
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes an empty struct ending in Stop.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ResetAccountResponse");
            oprot.WriteStructBegin(struc);
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Always returns "ResetAccountResponse()".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetAccountResponse(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Resets the leaderboard progress. </summary>

    [global::System.Serializable]
    public class ResetLeaderboardProgressRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// No fields: the type alone names the operation.
        /// </summary>
        public ResetLeaderboardProgressRequest() {
        }

        /// <summary>
        /// Skips every incoming field and stores nothing.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            
            iprot.ReadStructBegin();
            while (true)
            {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                default: 
                    // No id is known, so each field is skipped whole.
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes only the framing and Stop.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ResetLeaderboardProgressRequest");
            oprot.WriteStructBegin(struc);
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Always returns "ResetLeaderboardProgressRequest()".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetLeaderboardProgressRequest(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Resets the leaderboard progress. </summary>

    [global::System.Serializable]
    public class ResetLeaderboardProgressResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// Has no state.
        /// </summary>
        public ResetLeaderboardProgressResponse() {
        }

        /// <summary>
        /// Consumes a struct of any content, keeping none of it.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            
            iprot.ReadStructBegin();
            while (true)
            {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                default: 
                    // Skipping by type keeps nested values from desynchronizing the stream.
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes an empty struct terminated by Stop.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ResetLeaderboardProgressResponse");
            oprot.WriteStructBegin(struc);
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Always returns "ResetLeaderboardProgressResponse()".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetLeaderboardProgressResponse(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Resets the loot boxes. </summary>

    [global::System.Serializable]
    public class ResetLootBoxesRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// No fields to set.
        /// </summary>
        public ResetLootBoxesRequest() {
        }

        /// <summary>
        /// Reads to Stop, discarding each field.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            
            iprot.ReadStructBegin();
            while (true)
            {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                default: 
                    // Unknown ids are consumed by wire type.
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Emits framing and Stop only.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ResetLootBoxesRequest");
            oprot.WriteStructBegin(struc);
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Always returns "ResetLootBoxesRequest()".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetLootBoxesRequest(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Resets the loot boxes. </summary>

    [global::System.Serializable]
    public class ResetLootBoxesResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// Has no state; only its arrival matters.
        /// </summary>
        public ResetLootBoxesResponse() {
        }

        /// <summary>
        /// Skips every field until Stop.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            
            iprot.ReadStructBegin();
            while (true)
            {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                default: 
                    // Each field is skipped whole, so the next header is read correctly.
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes an empty struct ending in Stop.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ResetLootBoxesResponse");
            oprot.WriteStructBegin(struc);
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Always returns "ResetLootBoxesResponse()".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetLootBoxesResponse(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
namespace DORTATIA.Protocol.Debug {
    /// <summary> Reset playtest game state request. </summary>

    [global::System.Serializable]
    public class ResetPlaytestGameStateRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        /// <summary>
        /// No fields: the request type alone identifies the operation.
        /// </summary>
        public ResetPlaytestGameStateRequest() {
        }

        /// <summary>
        /// Accepts any struct by skipping every field it contains.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            
            iprot.ReadStructBegin();
            while (true)
            {
                Thrift.Protocol.TField field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                default: 
                    // Unknown ids are consumed by type and discarded.
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// Writes only the struct framing and the Stop marker.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ResetPlaytestGameStateRequest");
            oprot.WriteStructBegin(struc);
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Always returns "ResetPlaytestGameStateRequest()".
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("ResetPlaytestGameStateRequest(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
