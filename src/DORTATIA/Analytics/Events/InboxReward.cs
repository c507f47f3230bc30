/*
 * Holds one analytics event describing an inbox reward and converts it to and from a Thrift
 * protocol stream. Ec and En are required and default to "Inbox" and "Reward". The five other
 * fields are optional. Each of their property setters marks a flag in __isset. Read fills the
 * properties from a stream, which sets those flags as a side effect. Write and ToString then
 * include an optional field only when its flag is set and, for strings, its value is non-null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
namespace DORTATIA.Analytics.Events
{
    [Serializable]
    public class InboxReward : TAbstractBase, TBase
    {
        /// <summary>
        /// One presence flag per optional field. Each flag is set to true by its property setter,
        /// even when the assigned value is null or zero. No code here sets a flag back to false.
        /// </summary>
        [Serializable]
        public struct Isset
        {
            public bool id;
            public bool iid;
            public bool itmtyp;
            public bool itmid;
            public bool itmqty;
        }
        /// <summary>
        /// Category Type
        /// </summary>
        [DataMember(Index = 1)]
        public string Ec { get; set; }
        /// <summary>
        /// Event Name
        /// </summary>
        [DataMember(Index = 2)]
        public string En { get; set; }
        private string _id;
        /// <summary>
        /// Id of inbox item, not required for InboxMove event
        /// </summary>
        [DataMember(Index = 3)]
        public string Id
        {
            get
            {
                return _id;
            }
            // Assigning any value marks presence. Because Write also checks for null, `Id = null`
            // sets the flag but the field is still not written.
            set
            {
                __isset.id = true;
                this._id = value;
            }
        }

        private string _iid;
        /// <summary>
        /// Internal id of throttle
        /// </summary>
        [DataMember(Index = 4)]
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

        private string _itmtyp;
        /// <summary>
        /// Reward type
        /// </summary>
        [DataMember(Index = 5)]
        public string Itmtyp
        {
            get
            {
                return _itmtyp;
            }
            set
            {
                __isset.itmtyp = true;
                this._itmtyp = value;
            }
        }

        private string _itmid;
        /// <summary>
        /// Reward id (or custom type)
        /// </summary>
        [DataMember(Index = 6)]
        public string Itmid
        {
            get
            {
                return _itmid;
            }
            set
            {
                __isset.itmid = true;
                this._itmid = value;
            }
        }

        /// <summary>
        /// A long cannot be null, so the flag is the only way to tell zero from unset. After
        /// `Itmqty = 0`, field 7 is written with value 0. If Itmqty is never assigned, field 7 is
        /// omitted.
        /// </summary>
        private long _itmqty;
        /// <summary>
        /// Reward quantity
        /// </summary>
        [DataMember(Index = 7)]
        public long Itmqty
        {
            get
            {
                return _itmqty;
            }
            set
            {
                __isset.itmqty = true;
                this._itmqty = value;
            }
        }

        /// <summary>
        /// This is a public field, so callers can read or change the flags directly. Clearing a
        /// flag drops that field from Write and ToString without touching the stored value.
        /// </summary>
        public Isset __isset;
        
        /// <summary>
        /// Ec and En are plain auto-properties with no flags, so these defaults are always written.
        /// The optional fields start unflagged.
        /// </summary>
        public InboxReward()
        {
            this.Ec = "Inbox";
            this.En = "Reward";
        }
        
        /// <summary>
        /// Runs the parameterless constructor first, so the given values replace the defaults.
        /// </summary>
        public InboxReward(string ec, string en)
            : this()
        {
            this.Ec = ec;
            this.En = en;
        }
        
        /// <summary>
        /// Reads fields until a Stop marker and matches each one by ID and expected wire type. A
        /// field whose type does not match, or whose ID is unknown, is skipped so the stream stays
        /// aligned for the next field. Optional values go through the property setters and so set
        /// their flags. The local isset_ec and isset_en track only what this call read; values set
        /// by the constructor do not count.
        /// </summary>
        public void Read (TProtocol iprot)
        {
            bool isset_ec = false;
            bool isset_en = false;
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                // A Stop-type field header ends the struct's field list. It carries no ID or value
                // to process.
                if (field.Type == TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                    case 1:
                        if (field.Type == TType.String) {
                            Ec = iprot.ReadString();
                            isset_ec = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.String) {
                            En = iprot.ReadString();
                            isset_en = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.String) {
                            Id = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 4:
                        if (field.Type == TType.String) {
                            Iid = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 5:
                        if (field.Type == TType.String) {
                            Itmtyp = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 6:
                        if (field.Type == TType.String) {
                            Itmid = iprot.ReadString();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 7:
                        if (field.Type == TType.I64) {
                            Itmqty = iprot.ReadI64();
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    default: 
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                // Called after every field, including skipped ones, so the protocol's per-field
                // bookkeeping stays balanced.
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // These checks run after the whole struct has been consumed. If a check throws, any
            // optional fields already read remain assigned on this object, along with their flags.
            if (!isset_ec)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_en)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        /// <summary>
        /// Writes Ec and En unconditionally as fields 1 and 2, then each optional field in ID
        /// order. The IDs and types match the cases Read accepts, so Read can take back what Write
        /// produced.
        /// </summary>
        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("InboxReward");
            oprot.WriteStructBegin(struc);
            // A single TField is reused for every field, with Name, Type and ID overwritten before
            // each WriteFieldBegin.
            TField field = new TField();
            field.Name = "ec";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Ec);
            oprot.WriteFieldEnd();
            field.Name = "en";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(En);
            oprot.WriteFieldEnd();
            // Both checks are needed. Id is written only if it was assigned and is non-null.
            if (Id != null && __isset.id) {
                field.Name = "id";
                field.Type = TType.String;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Id);
                oprot.WriteFieldEnd();
            }
            if (Iid != null && __isset.iid) {
                field.Name = "iid";
                field.Type = TType.String;
                field.ID = 4;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Iid);
                oprot.WriteFieldEnd();
            }
            if (Itmtyp != null && __isset.itmtyp) {
                field.Name = "itmtyp";
                field.Type = TType.String;
                field.ID = 5;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Itmtyp);
                oprot.WriteFieldEnd();
            }
            if (Itmid != null && __isset.itmid) {
                field.Name = "itmid";
                field.Type = TType.String;
                field.ID = 6;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(Itmid);
                oprot.WriteFieldEnd();
            }
            // There is no null check because Itmqty is a value type; only the flag decides whether
            // it is written.
            if (__isset.itmqty) {
                field.Name = "itmqty";
                field.Type = TType.I64;
                field.ID = 7;
                oprot.WriteFieldBegin(field);
                oprot.WriteI64(Itmqty);
                oprot.WriteFieldEnd();
            }
            // This Stop marker is what ends the loop in Read.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Uses the same inclusion rules as Write. For example, with only Itmqty = 5 set among the
        /// optional fields, the output is "InboxReward(, Ec: Inbox, En: Reward, Itmqty: 5)" for
        /// default Ec and En.
        /// </summary>
        public override string ToString() {
            StringBuilder __sb = new StringBuilder("InboxReward(");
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
            if (Itmtyp != null && __isset.itmtyp) {
        __sb.Append(", Itmtyp: ");
                __sb.Append(Itmtyp);
            }
            if (Itmid != null && __isset.itmid) {
        __sb.Append(", Itmid: ");
                __sb.Append(Itmid);
            }
            if (__isset.itmqty) {
        __sb.Append(", Itmqty: ");
                __sb.Append(Itmqty);
            }
            __sb.Append(")");
            return __sb.ToString();
        }

    }

}
