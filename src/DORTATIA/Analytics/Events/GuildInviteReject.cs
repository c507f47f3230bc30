/*
 * Defines a serializable event record with two required string fields, Ec and En, and eight
 * optional fields, and converts it to and from a Thrift protocol stream. Each optional property
 * setter raises a matching flag in __isset. Write and ToString read those flags, so an optional
 * field appears in output only after it has been assigned, whether by caller code or by Read. Read
 * matches incoming fields by numeric ID, which agrees with each property's DataMember Index. It
 * throws if field 1 or 2 never arrives.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events
{
	[Serializable]
	public class GuildInviteReject : TAbstractBase, TBase
	{

		/// <summary>
		/// Presets both required fields so a new instance can be written at once; every optional
		/// field starts unset, with all __isset flags false.
		/// </summary>
		public GuildInviteReject()
		{
      this.Ec = "Guild";
      this.En = "InviteReject";
		}

    /// <summary>
    /// Runs this() first, so these arguments replace the defaults. Write has no null check on Ec or
    /// En, so null arguments reach WriteString unchanged.
    /// </summary>
    public GuildInviteReject(string ec, string en) : this()
    {
      this.Ec = ec;
      this.En = en;
    }

		/// <summary>
		/// Records which optional properties have been assigned. Assigning null still raises a
		/// flag, so Write and ToString also test string fields for null.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset
		{
			public bool guildleader;
			public bool guildmembers;
			public bool guildmembersmax;
			public bool guildcreatedts;
			public bool guildtag;
			public bool guildlocation;
			public bool guildjointype;
			public bool details;
		}

		/// <summary>
		/// Ec and En have no __isset entry: Write always emits them and Read requires them.
		/// </summary>
		[DataMember(Index = 1)]
    public string Ec { get; set; }

		[DataMember(Index = 2)]
    public string En { get; set; }

		private string _guildleader;
    [DataMember(Index = 3)]
		public string Guildleader
		{
			get
			{
				return _guildleader;
			}
			set
			{
				// Setting the flag in the setter means Read marks a field as present just by
				// assigning it.
				__isset.guildleader = true;
				this._guildleader = value;
			}
		}

		private long _guildmembers;
    [DataMember(Index = 4)]
		public long Guildmembers
		{
			get
			{
				return _guildmembers;
			}
			set
			{
				// Assigning 0 still raises the flag, so Write emits the 0; a field never assigned
				// also reads as 0 but is left out.
				__isset.guildmembers = true;
				this._guildmembers = value;
			}
		}

		private long _guildmembersmax;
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

		private long _guildcreatedts;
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

		private string _guildtag;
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

		private string _guildlocation;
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

		private string _guildjointype;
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

		private string _details;
    [DataMember(Index = 10)]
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

		public void Read (TProtocol iprot)
		{
      // These are local rather than in __isset because Ec and En have no flags there. They start
      // false on each call, so an earlier Read cannot satisfy the check.
      bool isset_ec = false;
      bool isset_en = false;

			TField field;
			iprot.ReadStructBegin();
			// Reads one field header per pass until the Stop marker that Write puts after the last
			// field.
			while (true)
			{
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
          case 1:
            // If the expected ID arrives with a different wire type, the value is skipped rather
            // than misread. For fields 1 and 2 the local flag then stays false, and the call ends
            // in an exception.
            if (field.Type == TType.String) {
              this.Ec = iprot.ReadString();
              isset_ec = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              this.En = iprot.ReadString();
              isset_en = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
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
              Details = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
				// Unrecognised IDs are skipped, so input carrying extra fields still parses.
				default: 
					TProtocolUtil.Skip(iprot, field.Type);
					break;
				}
				// Every field branch, including the skips, runs ReadFieldEnd before the next
				// header is read.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
      // These checks run only after the whole struct is consumed. By the time either throws, the
      // instance already holds whatever fields were read.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		public void Write(TProtocol oprot) {
			// Fields go out in ID order 1 to 10, and Ec and En are always included.
			TStruct struc = new TStruct("GuildInviteReject");
			oprot.WriteStructBegin(struc);
			// One TField instance is reused, and its name, type and ID are overwritten before each
			// WriteFieldBegin.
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
			// String fields need both the flag and a non-null value. The long fields below need
			// only the flag.
			if (Guildleader != null && __isset.guildleader) {
				field.Name = "guildleader";
				field.Type = TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Guildleader);
				oprot.WriteFieldEnd();
			}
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
			if (Details != null && __isset.details) {
				field.Name = "details";
				field.Type = TType.String;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Details);
				oprot.WriteFieldEnd();
			}
			// Without this Stop marker, Read's loop would keep consuming headers beyond the
			// struct.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Applies the same inclusion conditions as Write. A default instance gives
		/// "GuildInviteReject(, Ec: Guild, En: InviteReject)", with a comma right after the
		/// parenthesis because every entry is prefixed with ", ".
		/// </summary>
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("GuildInviteReject(");
      __sb.Append(", Ec: ");
      __sb.Append(this.Ec);
      __sb.Append(", En: ");
      __sb.Append(this.En);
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
			if (Details != null && __isset.details) {
				__sb.Append(", Details: ");
				__sb.Append(Details);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
