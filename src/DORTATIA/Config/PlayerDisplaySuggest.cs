/*
 * Wraps a single required Display string as a Thrift struct under field ID 1. Read accepts only a
 * String under ID 1, skips everything else, and throws INVALID_DATA if no such field was seen
 * before the Stop marker. Write emits field 1 and then Stop.
 */
using System;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
    [Serializable]
    public class PlayerDisplaySuggest : TAbstractBase, TBase
    {
        public PlayerDisplaySuggest()
        {
        }

        public PlayerDisplaySuggest(string display) : this()
        {
            this.Display = display;
        }

        [DataMember(Index = 1)]
        public string Display { get; set; }

        public void Read (TProtocol iprot)
        {
            bool isset_display = false;
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        if (field.Type == TType.String) {
                            // A repeated field 1 overwrites the earlier value; the flag only
                            // records that at least one arrived.
                            Display = iprot.ReadString();
                            isset_display = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Any other ID is skipped here, as is ID 1 with a non-String type in the
                    // branch above. A struct holding only such fields therefore fails the check
                    // below.
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            if (!isset_display)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("PlayerDisplaySuggest");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "display";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Display);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// A null Display appends nothing, giving just the type name and the label.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("PlayerDisplaySuggest(");
            __sb.Append(", Display: ");
            __sb.Append(Display);
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
