/*
 * Holds three VIP flags and moves them over the Thrift protocol. Read fills them from a stream and
 * Write emits them, both using field ids 10, 20 and 21, which must stay matched with the other
 * side of the protocol. IsStatusActive is a read-only view of Active.
 */
using System;
using System.Linq;
using System.Text;
using Thrift.Protocol;
using UnityEngine;

namespace DORTATIA.Profile
{
    [System.Serializable]
    public class VipInfo : TAbstractBase, Thrift.Protocol.TBase
    {
        public VipInfo() {
        }

        public VipInfo(bool active, bool displayLapsed, bool displayActivate) : this() {
            this.Active = active;
            this.DisplayLapsed = displayLapsed;
            this.DisplayActivate = displayActivate;
        }

        public bool IsStatusActive
        {
            get { return Active; }
        }

        [DataMember(Index = 10)]
        public bool Active { get; set; }

        [DataMember(Index = 20)]
        public bool DisplayLapsed { get; set; }

        [DataMember(Index = 21)]
        public bool DisplayActivate { get; set; }

        /// <summary>
        /// Reads fields until the Stop marker, accepting them in any order. A field with an unknown
        /// id, or with a wire type other than Bool, is skipped rather than failing. All three flags
        /// are required: if any was absent or skipped, TProtocolException with INVALID_DATA is
        /// thrown after the struct end is consumed. By then, any flags that were read have already
        /// been assigned.
        /// </summary>
        public void Read (Thrift.Protocol.TProtocol iprot)
        {
            // These locals, not the property values, prove presence, because false is both a valid
            // flag value and the default.
            bool isset_active = false;
            bool isset_displayLapsed = false;
            bool isset_displayActivate = false;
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
                    case 10:
                        if (field.Type == TType.Bool) {
                            this.Active = iprot.ReadBool();
                            isset_active = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 20:
                        if (field.Type == TType.Bool) {
                            this.DisplayLapsed = iprot.ReadBool();
                            isset_displayLapsed = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 21:
                        if (field.Type == TType.Bool) {
                            this.DisplayActivate = iprot.ReadBool();
                            isset_displayActivate = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            if (!isset_active)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_displayLapsed)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_displayActivate)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        /// <summary>
        /// Always writes all three fields in id order, then the stop marker. One TField object is
        /// reused by overwriting its name, type and id before each field.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot) {
            TStruct struc = new TStruct("VipInfo");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "active";
            field.Type = TType.Bool;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(Active);
            oprot.WriteFieldEnd();
            field.Name = "displayLapsed";
            field.Type = TType.Bool;
            field.ID = 20;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(DisplayLapsed);
            oprot.WriteFieldEnd();
            field.Name = "displayActivate";
            field.Type = TType.Bool;
            field.ID = 21;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(DisplayActivate);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString() {
            StringBuilder __sb = new StringBuilder("VipInfo(");
            __sb.Append(", Active: ");
            __sb.Append(this.Active);
            __sb.Append(", DisplayLapsed: ");
            __sb.Append(this.DisplayLapsed);
            __sb.Append(", DisplayActivate: ");
            __sb.Append(this.DisplayActivate);
            __sb.Append(")");
            return __sb.ToString();
        }
    }

}
