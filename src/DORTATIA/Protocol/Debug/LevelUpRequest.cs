namespace DORTATIA.Protocol.Debug {
    /// <summary> Level up request. </summary>

    [global::System.Serializable]
    public class LevelUpRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public LevelUpRequest() {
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
                // No IDs are handled, so every field is skipped by type and the read never fails
                // on content this struct lacks.
                default: 
                    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LevelUpRequest");
            oprot.WriteStructBegin(struc);
            // The payload is an empty struct: just the stop marker.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("LevelUpRequest(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
