namespace DORTATIA.Protocol.Debug {
    /// <summary> Add friend invite response. </summary>

    [global::System.Serializable]
    public class AddFriendInviteResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public AddFriendInviteResponse() {
        }

        /// <summary>
        /// There are no fields to read. Any field that arrives is consumed and dropped, and reading
        /// succeeds as long as the struct ends with its stop marker.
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
                    // Skipping by wire type consumes nested values too, so the read ends exactly
                    // at the stop field.
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AddFriendInviteResponse");
            oprot.WriteStructBegin(struc);
            // Written as an empty struct: just the begin, the stop marker and the end.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("AddFriendInviteResponse(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
