/*
 * Holds one analytics event as a Thrift struct with two required category/name strings and nine
 * optional guild fields, and converts it to and from a Thrift protocol stream. Each optional
 * property setter raises a matching flag in the public __isset struct. Write and ToString use
 * those flags, plus a null check for strings, to decide which optional fields to emit. Read fills
 * the object through the same setters, so each field read from the stream is flagged and will be
 * written again. Read also throws after the whole struct has been consumed if field 1 or field 2
 * was absent.
 */
using System.Text;
using Thrift.Protocol;
namespace DORTATIA.Analytics.Events
{
    [System.Serializable]
    public class GuildAccept : TAbstractBase, TBase
    {
        /// <summary>
        /// Backing stores for the optional fields. They are reached only through the properties, so
        /// that every assignment also raises its flag in __isset.
        /// </summary>
        private string _guildleader;
        private long _guildmembers;
        private long _guildmembersmax;
        private long _guildcreatedts;
        private string _guildtag;
        private string _guildlocation;
        private string _guildjointype;
        private string _id;
        private string _details;

        /// <summary>
        /// One flag per optional field, set to true by that field's setter and never cleared by
        /// this class. A caller can reset a flag by assigning it directly, because __isset is a
        /// public struct field.
        /// </summary>
        [System.Serializable]
        public struct Isset
        {
            public bool guildleader;
            public bool guildmembers;
            public bool guildmembersmax;
            public bool guildcreatedts;
            public bool guildtag;
            public bool guildlocation;
            public bool guildjointype;
            public bool id;
            public bool details;
        }

        /// <summary>
        /// Defaults the two required fields, so a new event can be written without setting anything
        /// else. The nine optional fields stay unflagged and are omitted by Write.
        /// </summary>
        public GuildAccept() {
          this.Ec = "Guild";
this.En = "Accept";
        }

        /// <summary>
        /// Runs the parameterless constructor first and then overwrites both defaults with the
        /// caller's values.
        /// </summary>
        public GuildAccept(string ec, string en) : this() {
          this.Ec = ec;
this.En = en;
        }

        /// <summary>
        /// The Index values on these attributes match the Thrift field IDs used by Read and Write,
        /// from 1 for Ec through 11 for Details.
        /// </summary>
        [DataMember(Index = 1)]
        public string Ec { get; set; }

        [DataMember(Index = 2)]
        public string En { get; set; }

        [DataMember(Index = 3)]
        public string Guildleader
        {
          get
          {
            return _guildleader;
          }
          set
          {
            // The flag is raised even when value is null. Write and ToString still skip a null
            // string, because they check for null as well as the flag.
            __isset.guildleader = true;
            this._guildleader = value;
          }
        }

        [DataMember(Index = 4)]
        public long Guildmembers
        {
          get
          {
            return _guildmembers;
          }
          set
          {
            // Because the flag is separate from the value, an explicit 0 is written while a
            // never-set count is omitted. For example, Guildmembers = 0 puts field 4 on the wire
            // with value 0.
            __isset.guildmembers = true;
            this._guildmembers = value;
          }
        }

        [DataMember(Index = 5)]
        public long Guildmembersmax
        {
          get
          {
            return _guildmembersmax;
          }
          set
          {
            __isset.guildmembersmax = true;
            this._guildmembersmax = value;
          }
        }

        [DataMember(Index = 6)]
        public long Guildcreatedts
        {
          get
          {
            return _guildcreatedts;
          }
          set
          {
            __isset.guildcreatedts = true;
            this._guildcreatedts = value;
          }
        }

        [DataMember(Index = 7)]
        public string Guildtag
        {
          get
          {
            return _guildtag;
          }
          set
          {
            __isset.guildtag = true;
            this._guildtag = value;
          }
        }

        [DataMember(Index = 8)]
        public string Guildlocation
        {
          get
          {
            return _guildlocation;
          }
          set
          {
            __isset.guildlocation = true;
            this._guildlocation = value;
          }
        }

        [DataMember(Index = 9)]
        public string Guildjointype
        {
          get
          {
            return _guildjointype;
          }
          set
          {
            __isset.guildjointype = true;
            this._guildjointype = value;
          }
        }

        [DataMember(Index = 10)]
        public string Id
        {
          get
          {
            return _id;
          }
          set
          {
            __isset.id = true;
            this._id = value;
          }
        }

        [DataMember(Index = 11)]
        public string Details
        {
          get
          {
            return _details;
          }
          set
          {
            __isset.details = true;
            this._details = value;
          }
        }

        /// <summary>
        /// Per-field "was assigned" state that Write and ToString consult. Read does not touch it
        /// directly and sets it only by going through the setters.
        /// </summary>
        public Isset __isset;

        /// <summary>
        /// Reads fields in whatever order the stream delivers them until a Stop marker, dispatching
        /// on field ID. Unknown IDs and known IDs with an unexpected wire type are skipped, not
        /// treated as errors.
        /// </summary>
        public void Read (TProtocol iprot)
        {
          // Local trackers for the two required fields. They count only values found in this
          // stream, not the defaults the constructor already placed in Ec and En.
          bool isset_ec = false;
          bool isset_en = false;
          TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            // The Stop marker ends the struct. ReadFieldEnd is not called for it, and
            // ReadStructEnd follows after the loop.
            if (field.Type == TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                // The value is consumed only when the wire type matches the declared type.
                // Otherwise TProtocolUtil.Skip reads past it, so the stream stays aligned for the
                // next field and the property keeps its previous value.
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
                  // Assigning through the property rather than the backing field is what flags
                  // this field for a later Write.
                  Guildleader = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.I64) {
                  Guildmembers = iprot.ReadI64();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.I64) {
                  Guildmembersmax = iprot.ReadI64();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 6:
                if (field.Type == TType.I64) {
                  Guildcreatedts = iprot.ReadI64();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 7:
                if (field.Type == TType.String) {
                  Guildtag = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 8:
                if (field.Type == TType.String) {
                  Guildlocation = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 9:
                if (field.Type == TType.String) {
                  Guildjointype = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 10:
                if (field.Type == TType.String) {
                  Id = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 11:
                if (field.Type == TType.String) {
                  Details = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // Skipping unknown IDs lets a stream carrying extra fields still be read.
              default: 
                TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            // Closes each field that was handled, whether it was read or skipped.
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
          // The check runs only after the full struct has been consumed. A stream without field 1
          // or 2 therefore still advances past the whole struct before the exception is thrown.
          if (!isset_ec)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
          if (!isset_en)
            throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        /// <summary>
        /// Emits the fields in ID order. Ec and En are written unconditionally. Each optional field
        /// is written only when its flag is set, and for strings only when the value is also
        /// non-null.
        /// </summary>
        public void Write(TProtocol oprot) {
          TStruct struc = new TStruct("GuildAccept");
          oprot.WriteStructBegin(struc);
          // A single TField instance is reused for every field, with its name, type and ID
          // overwritten before each WriteFieldBegin.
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
          // A string whose setter was given null is flagged but still omitted here, so Read on the
          // receiving side leaves that field unset.
          if (Guildleader != null && __isset.guildleader) {
            field.Name = "guildleader";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Guildleader);
            oprot.WriteFieldEnd();
          }
          // Long fields have no null state, so the flag alone decides whether they are written.
          if (__isset.guildmembers) {
            field.Name = "guildmembers";
            field.Type = TType.I64;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI64(Guildmembers);
            oprot.WriteFieldEnd();
          }
          if (__isset.guildmembersmax) {
            field.Name = "guildmembersmax";
            field.Type = TType.I64;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            oprot.WriteI64(Guildmembersmax);
            oprot.WriteFieldEnd();
          }
          if (__isset.guildcreatedts) {
            field.Name = "guildcreatedts";
            field.Type = TType.I64;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            oprot.WriteI64(Guildcreatedts);
            oprot.WriteFieldEnd();
          }
          if (Guildtag != null && __isset.guildtag) {
            field.Name = "guildtag";
            field.Type = TType.String;
            field.ID = 7;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Guildtag);
            oprot.WriteFieldEnd();
          }
          if (Guildlocation != null && __isset.guildlocation) {
            field.Name = "guildlocation";
            field.Type = TType.String;
            field.ID = 8;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Guildlocation);
            oprot.WriteFieldEnd();
          }
          if (Guildjointype != null && __isset.guildjointype) {
            field.Name = "guildjointype";
            field.Type = TType.String;
            field.ID = 9;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Guildjointype);
            oprot.WriteFieldEnd();
          }
          if (Id != null && __isset.id) {
            field.Name = "id";
            field.Type = TType.String;
            field.ID = 10;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Id);
            oprot.WriteFieldEnd();
          }
          if (Details != null && __isset.details) {
            field.Name = "details";
            field.Type = TType.String;
            field.ID = 11;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Details);
            oprot.WriteFieldEnd();
          }
          // The Stop marker is what ends the field loop in Read. It must come after the last field
          // and before WriteStructEnd.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        /// <summary>
        /// Builds a one-line text form. It applies the same inclusion rules as Write, so it shows
        /// exactly the fields that Write would put on the wire.
        /// </summary>
        public override string ToString() {
          StringBuilder __sb = new StringBuilder("GuildAccept(");
          __sb.Append(", Ec: ");
          __sb.Append(Ec);
          __sb.Append(", En: ");
          __sb.Append(En);
          // For example, with only Guildtag set besides the defaults, the output ends with ",
          // Guildtag: " followed by that tag and the closing parenthesis.
          if (Guildleader != null && __isset.guildleader) {
            __sb.Append(", Guildleader: ");
            __sb.Append(Guildleader);
          }
          if (__isset.guildmembers) {
            __sb.Append(", Guildmembers: ");
            __sb.Append(Guildmembers);
          }
          if (__isset.guildmembersmax) {
            __sb.Append(", Guildmembersmax: ");
            __sb.Append(Guildmembersmax);
          }
          if (__isset.guildcreatedts) {
            __sb.Append(", Guildcreatedts: ");
            __sb.Append(Guildcreatedts);
          }
          if (Guildtag != null && __isset.guildtag) {
            __sb.Append(", Guildtag: ");
            __sb.Append(Guildtag);
          }
          if (Guildlocation != null && __isset.guildlocation) {
            __sb.Append(", Guildlocation: ");
            __sb.Append(Guildlocation);
          }
          if (Guildjointype != null && __isset.guildjointype) {
            __sb.Append(", Guildjointype: ");
            __sb.Append(Guildjointype);
          }
          if (Id != null && __isset.id) {
            __sb.Append(", Id: ");
            __sb.Append(Id);
          }
          if (Details != null && __isset.details) {
            __sb.Append(", Details: ");
            __sb.Append(Details);
          }
          __sb.Append(")");
          return __sb.ToString();
        }

    }
}
