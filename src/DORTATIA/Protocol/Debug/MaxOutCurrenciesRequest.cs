namespace DORTATIA.Protocol.Debug {
    /// <summary> Max out currencies request. </summary>

    [global::System.Serializable]
    public class MaxOutCurrenciesRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public MaxOutCurrenciesRequest() {
        }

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
                // No field IDs are known, so each one is skipped by its wire type; extra fields
                // from a newer peer are discarded rather than failing the read.
                default: 
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MaxOutCurrenciesRequest");
            oprot.WriteStructBegin(struc);
            // Only the stop marker is written, giving an empty struct.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("MaxOutCurrenciesRequest(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
