namespace DORTATIA.Protocol.Debug {
    /// <summary> Give gifts response. </summary>

    [global::System.Serializable]
    public class GiveGiftsResponse : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public GiveGiftsResponse() {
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
                // Every ID falls to this default and is skipped by type, so unknown fields from
                // the sender never break decoding.
                default: 
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GiveGiftsResponse");
            oprot.WriteStructBegin(struc);
            // The body is just the stop marker; a field added here needs a matching case in Read.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("GiveGiftsResponse(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
