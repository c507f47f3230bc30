namespace DORTATIA.Protocol.Debug {
    /// <summary> Deplete stamina request. </summary>

    [global::System.Serializable]
    public class DepleteStaminaRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public DepleteStaminaRequest() {
        }

        /// <summary>
        /// No fields are defined. Incoming fields are skipped rather than rejected, so nothing from
        /// the stream is stored.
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
                    // Skip uses the wire type to consume the value and keep the next field header
                    // aligned.
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DepleteStaminaRequest");
            oprot.WriteStructBegin(struc);
            // The request goes out as an empty struct with only its stop marker.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("DepleteStaminaRequest(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
