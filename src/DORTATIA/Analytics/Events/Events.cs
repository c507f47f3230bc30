/*
 * Defines two Thrift-serializable analytics events, GuildKick and GuildLeave, that carry guild
 * facts about a kick or a departure. Each keeps a required event category and name (Ec, En) plus
 * optional fields whose presence is tracked in a nested Isset struct that the property setters
 * fill in. Write emits the required pair, then each optional field whose flag is set (and, for
 * strings, whose value is non-null) in ascending field ID order, and ends with a stop marker. Read
 * walks fields until that marker, routes them by ID and wire type through the same setters, and
 * rejects input lacking field 1 or 2. ToString renders the same present fields as text.
 */
using System;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Analytics.Events
{
	/// <summary>
	/// Generic event to report a user was kicked from a guild.
	/// </summary>
	[Serializable]
	public class GuildKick : TAbstractBase, TBase {
		/// <summary>
		/// Seeds the required category and name so a freshly built event already has values for
		/// fields 1 and 2, which Write emits unconditionally; these two are plain auto-properties
		/// with no presence flag.
		/// </summary>
		public GuildKick() {
          this.Ec = "Guild"; 
          this.En = "Kick"; 
        }

		/// <summary>
		/// The default constructor runs first and both values are then overwritten, so passing null
		/// here replaces "Guild" and "Kick" with null rather than keeping them.
		/// </summary>
		public GuildKick(string ec, string en) : this() {
			this.Ec = ec; 
			this.En = en; 
		}

		/// <summary>
		/// The Index values on these attributes match the Thrift field IDs used in Read and Write
		/// (1 through 11), so renumbering one side without the other makes them disagree.
		/// </summary>
		[DataMember(Index = 1)]
		public string Ec { get; set; }

		[DataMember(Index = 2)]
		public string En { get; set; }


		/// <summary>
		/// Leader of the guild
		/// </summary>
		private string _guildleader;

		/// <summary>
		/// Amount of members in the guild
		/// </summary>
		private long _guildmembers;

		/// <summary>
		/// Max amount of member this guild can have
		/// </summary>
		private long _guildmembersmax;

		/// <summary>
		/// Timestamp of Guild's creation
		/// </summary>
		private long _guildcreatedts;

		/// <summary>
		/// Tag (sort of code name) of the guild
		/// </summary>
		private string _guildtag;

		/// <summary>
		/// Location of guild, format could be country or world
		/// </summary>
		private string _guildlocation;

		/// <summary>
		/// I (open) or C (close) join type
		/// </summary>
		private string _guildjointype;

		/// <summary>
		/// Details of the kick from the server, if available
		/// </summary>
		private string _details;

		/// <summary>
		/// Id of the user that was kicked.
		/// </summary>
		private string _id;

		/// <summary>
		/// Presence flags for the optional fields. Each property setter turns its flag on and
		/// nothing shown turns one off, so once a field is assigned (even to null or 0) it stays
		/// marked present for the life of the instance.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			/// <summary>
			/// One flag per optional property, named after the lowercase Thrift field name that
			/// Write emits for it.
			/// </summary>
			public bool guildleader;
			public bool guildmembers;
			public bool guildmembersmax;
			public bool guildcreatedts;
			public bool guildtag;
			public bool guildlocation;
			public bool guildjointype;
			public bool details;
			public bool id;
		}

		/// <summary>
		/// Leader of the guild
		/// </summary>
		[DataMember(Index = 3)]
		public string Guildleader {
			get { return _guildleader; }
			set {
				// The flag is set before the value is stored, so assigning null still marks the
				// field present; Write and ToString add a null check for strings, so a null string
				// is still left out.
				__isset.guildleader = true;
				this._guildleader = value;
			}
		}

		/// <summary>
		/// Amount of members in the guild
		/// </summary>
		[DataMember(Index = 4)]
		public long Guildmembers {
			get { return _guildmembers; }
			set {
				// For long fields the flag is the only presence signal: an untouched Guildmembers
				// reads as 0 but is not written, while an explicit assignment of 0 is written as
				// 0.
				__isset.guildmembers = true;
				this._guildmembers = value;
			}
		}

		/// <summary>
		/// Max amount of member this guild can have
		/// </summary>
		[DataMember(Index = 5)]
		public long Guildmembersmax {
			get { return _guildmembersmax; }
			set {
				__isset.guildmembersmax = true;
				this._guildmembersmax = value;
			}
		}

		/// <summary>
		/// Timestamp of Guild's creation
		/// </summary>
		[DataMember(Index = 6)]
		public long Guildcreatedts {
			get { return _guildcreatedts; }
			set {
				__isset.guildcreatedts = true;
				this._guildcreatedts = value;
			}
		}

		/// <summary>
		/// Tag (sort of code name) of the guild
		/// </summary>
		[DataMember(Index = 7)]
		public string Guildtag {
			get { return _guildtag; }
			set {
				__isset.guildtag = true;
				this._guildtag = value;
			}
		}

		/// <summary>
		/// Location of guild, format could be country or world
		/// </summary>
		[DataMember(Index = 8)]
		public string Guildlocation {
			get { return _guildlocation; }
			set {
				__isset.guildlocation = true;
				this._guildlocation = value;
			}
		}

		/// <summary>
		/// I (open) or C (close) join type
		/// </summary>
		[DataMember(Index = 9)]
		public string Guildjointype {
			get { return _guildjointype; }
			set {
				__isset.guildjointype = true;
				this._guildjointype = value;
			}
		}

		/// <summary>
		/// Details of the kick from the server, if available
		/// </summary>
		[DataMember(Index = 10)]
		public string Details {
			get { return _details; }
			set {
				__isset.details = true;
				this._details = value;
			}
		}

		/// <summary>
		/// Id of the user that was kicked.
		/// </summary>
		[DataMember(Index = 11)]
		public string Id {
			get { return _id; }
			set {
				__isset.id = true;
				this._id = value;
			}
		}

    /// <summary>
    /// Fills this instance from the stream through the property setters, so every optional field
    /// that arrives gets its Isset flag. Fields absent from the stream keep whatever value the
    /// instance already held, since nothing is cleared first.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Local trackers for the required fields, needed because Ec and En have no Isset flags; the
      // constructor's defaults do not count here, only values actually read from the stream.
      bool isset_ec = false;
      bool isset_en = false;

      iprot.ReadStructBegin();
      while (true)
      {
        // Each iteration reads one field header; a Stop type ends the struct, matching the
        // WriteFieldStop call that closes Write's output.
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatch is by field ID, and a known ID arriving with a different wire type has its
        // value skipped. For example, field 4 sent as a string is skipped, leaving Guildmembers
        // and its flag unchanged. A repeated ID simply overwrites the earlier value.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Ec = iprot.ReadString();
              isset_ec = true;
            } else { 
              // A wrong-typed field 1 is skipped and leaves isset_ec false, so unless a correctly
              // typed field 1 also appears, Read throws after the loop.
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
          case 11:
            if (field.Type == TType.String) {
              Id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs with no case are skipped by type so the fields after them can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Checked only after ReadStructEnd, so the whole struct is consumed before the exception is
      // thrown, and any optional fields already read stay assigned to this instance.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Serializes in ascending ID order: fields 1 and 2 unconditionally, then each optional field
    /// according to its presence rule, then the stop marker and struct end.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildKick");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field; Name, Type and ID are all reassigned before
      // each WriteFieldBegin, so nothing carries over from the previous field.
      TField field = new TField();
      field.Name = "ec";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Ec and En are written with no flag or null check; how a null value is handled is left to
      // the protocol implementation.
      oprot.WriteString(Ec);
      oprot.WriteFieldEnd();
      field.Name = "en";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(En);
      oprot.WriteFieldEnd();
      // String fields need both a set flag and a non-null value; assigning null after a real value
      // therefore drops the field from the output.
      if (Guildleader != null && __isset.guildleader) {
        field.Name = "guildleader";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guildleader);
        oprot.WriteFieldEnd();
      }
      // Long fields need only the flag, so a value explicitly set to 0 is still written.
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
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends Read's loop; without it a reader would keep consuming headers
      // past this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line description with the same presence rules as Write. A fresh instance with
    /// nothing else assigned gives "GuildKick(, Ec: Guild, En: Kick)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildKick(");
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      // Optional parts are appended in field ID order; after Guildmembers = 5 alone, ",
      // Guildmembers: 5" appears just before the closing parenthesis.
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
      if (Id != null && __isset.id) {
        __sb.Append(", Id: ");
        __sb.Append(Id);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

	/// <summary>
	/// Generic event to report a user left a guild.
	/// </summary>
	[Serializable]
	public class GuildLeave : TAbstractBase, TBase {
		/// <summary>
		/// Seeds category "Guild" and name "Leave" so the required fields 1 and 2 are present on a
		/// new instance; as in GuildKick, Ec and En carry no presence flags.
		/// </summary>
		public GuildLeave() {
          this.Ec = "Guild"; 
          this.En = "Leave"; 
        }

		/// <summary>
		/// Chains to the default constructor and then overwrites both values, so null arguments
		/// replace the defaults.
		/// </summary>
		public GuildLeave(string ec, string en) : this() {
			this.Ec = ec; 
			this.En = en; 
		}

		[DataMember(Index = 1)]
		public string Ec { get; set; }

		[DataMember(Index = 2)]
		public string En { get; set; }


		/// <summary>
		/// Leader of the guild
		/// </summary>
		private string _guildleader;

		/// <summary>
		/// Amount of members in the guild
		/// </summary>
		private long _guildmembers;

		/// <summary>
		/// Max amount of member this guild can have
		/// </summary>
		private long _guildmembersmax;

		/// <summary>
		/// Timestamp of Guild's creation
		/// </summary>
		private long _guildcreatedts;

		/// <summary>
		/// Tag (sort of code name) of the guild
		/// </summary>
		private string _guildtag;

		/// <summary>
		/// Location of guild, format could be country or world
		/// </summary>
		private string _guildlocation;

		/// <summary>
		/// I (open) or C (close) join type
		/// </summary>
		private string _guildjointype;

		/// <summary>
		/// Only seven optional flags exist here, because this event has no Details or Id fields
		/// (IDs 10 and 11).
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool guildleader;
			public bool guildmembers;
			public bool guildmembersmax;
			public bool guildcreatedts;
			public bool guildtag;
			public bool guildlocation;
			public bool guildjointype;
		}

		/// <summary>
		/// Leader of the guild
		/// </summary>
		[DataMember(Index = 3)]
		public string Guildleader {
			get { return _guildleader; }
			set {
				// Setting the flag before the value means a null assignment still counts as
				// present; Write and ToString also require non-null for strings.
				__isset.guildleader = true;
				this._guildleader = value;
			}
		}

		/// <summary>
		/// Amount of members in the guild
		/// </summary>
		[DataMember(Index = 4)]
		public long Guildmembers {
			get { return _guildmembers; }
			set {
				// An untouched Guildmembers reads as 0 but is not written; an explicit 0 sets the
				// flag and is written.
				__isset.guildmembers = true;
				this._guildmembers = value;
			}
		}

		/// <summary>
		/// Max amount of member this guild can have
		/// </summary>
		[DataMember(Index = 5)]
		public long Guildmembersmax {
			get { return _guildmembersmax; }
			set {
				__isset.guildmembersmax = true;
				this._guildmembersmax = value;
			}
		}

		/// <summary>
		/// Timestamp of Guild's creation
		/// </summary>
		[DataMember(Index = 6)]
		public long Guildcreatedts {
			get { return _guildcreatedts; }
			set {
				__isset.guildcreatedts = true;
				this._guildcreatedts = value;
			}
		}

		/// <summary>
		/// Tag (sort of code name) of the guild
		/// </summary>
		[DataMember(Index = 7)]
		public string Guildtag {
			get { return _guildtag; }
			set {
				__isset.guildtag = true;
				this._guildtag = value;
			}
		}

		/// <summary>
		/// Location of guild, format could be country or world
		/// </summary>
		[DataMember(Index = 8)]
		public string Guildlocation {
			get { return _guildlocation; }
			set {
				__isset.guildlocation = true;
				this._guildlocation = value;
			}
		}

		/// <summary>
		/// I (open) or C (close) join type
		/// </summary>
		[DataMember(Index = 9)]
		public string Guildjointype {
			get { return _guildjointype; }
			set {
				__isset.guildjointype = true;
				this._guildjointype = value;
			}
		}

    /// <summary>
    /// Same reading loop as GuildKick.Read. The struct name is not checked, and IDs 10 and 11 have
    /// no case, so a GuildKick payload read into this type loses Details and Id through the default
    /// skip.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Tracks fields 1 and 2 read from the stream; constructor defaults do not satisfy the check
      // at the end.
      bool isset_ec = false;
      bool isset_en = false;

      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // A known ID with a mismatched wire type is skipped, leaving the property and its flag as
        // they were; a repeated ID overwrites the earlier value.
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
          // Unrecognised IDs, including 10 and 11, are skipped so the remaining fields are still
          // read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Thrown only after the struct end is read, so optional fields read before the failure
      // remain assigned.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes fields 1 and 2 unconditionally, then each optional field in ID order according to its
    /// presence rule, and finishes with the stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildLeave");
      oprot.WriteStructBegin(struc);
      // The one TField is reused, with Name, Type and ID reassigned before every WriteFieldBegin.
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
      // Strings are written only when flagged and non-null; long fields below need only their
      // flag.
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
      // The stop marker ends Read's loop on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Renders present fields under Write's rules; a fresh instance gives "GuildLeave(, Ec: Guild,
    /// En: Leave)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildLeave(");
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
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
      __sb.Append(")");
      return __sb.ToString();
    }

  }


}
