namespace DORTATIA.Protocol.Debug {
    /// <summary> Give currency request: adds Amount of the currency CurrencyId to the player. </summary>

    [global::System.Serializable]
    public class GiveCurrencyRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public GiveCurrencyRequest() {
        }

        public GiveCurrencyRequest(string currencyId, int amount) : this() {
            this.CurrencyId = currencyId;
            this.Amount = amount;
        }

        [global::Thrift.DataMember(Index = 1)]
        public string CurrencyId { get; set; }

        [global::Thrift.DataMember(Index = 2)]
        public int Amount { get; set; }

        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // Both fields are required. These flags record what actually arrived so the check
            // after ReadStructEnd can reject a struct missing either one.
            bool isset_currencyId = false;
            bool isset_amount = false;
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
                    // A field with ID 1 but the wrong wire type is skipped and left unset, which
                    // then fails the required-field check.
                    if (field.Type == Thrift.Protocol.TType.String) {
                        CurrencyId = iprot.ReadString();
                        isset_currencyId = true;
                    } else { 
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                    }
                    break;
                case 2:
                    if (field.Type == Thrift.Protocol.TType.I32) {
                        // Amount is a signed 32-bit value; nothing here limits it to positive
                        // numbers, so zero or negative amounts decode as sent. If ID 2 repeats,
                        // the last value wins.
                        Amount = iprot.ReadI32();
                        isset_amount = true;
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
            // The throw comes only after the whole struct, stop marker included, has been
            // consumed, so the stream is left at the struct's end even when the message is
            // rejected.
            if (!isset_currencyId || !isset_amount)
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
        }

        public void Write(Thrift.Protocol.TProtocol oprot) {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GiveCurrencyRequest");
            oprot.WriteStructBegin(struc);
            // One TField is reused for both fields; name, type and ID are overwritten before each
            // WriteFieldBegin.
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "currencyId";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(CurrencyId);
            oprot.WriteFieldEnd();
            field.Name = "amount";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Amount);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("GiveCurrencyRequest(");
            __sb.Append("CurrencyId: ");
            __sb.Append(CurrencyId);
            __sb.Append(", Amount: ");
            __sb.Append(Amount);
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
