/*
 * Holds one analytics event record and converts it to and from the Thrift wire format one field at
 * a time. The Ec and En strings default to "GuildWar" and "BattleFailure". Each optional value
 * lives in a private backing field. Its property setter also raises a matching flag in the public
 * Isset struct, and Read, Write and ToString use those flags to decide which fields exist. Read
 * fills an instance from a TProtocol by switching on field IDs 1 to 39, and it rejects input that
 * lacks Ec or En. Write always emits those two strings, then every flagged field in ascending ID
 * order.
 */
namespace DORTATIA.Analytics.Events.GuildWar {
	using Thrift;
	using System;
	using System.Text;
	using Thrift.Collections;
	using Thrift.Protocol;
	using Thrift.Transport;

	/// <summary>
	/// Ec and En are plain auto-properties with no presence flag. The other 37 properties track
	/// presence through __isset, so only those 37 fields are optional on the wire.
	/// </summary>
	[Serializable]
	public class GuildWarBattleFailure : TAbstractBase, TBase {
		/// <summary>
		/// Backing fields for the optional properties. Assign through the properties rather than
		/// these fields: writing a field directly leaves its __isset flag false, and Write and
		/// ToString then omit the value.
		/// </summary>
		private string _gamerid;
		private string _enemygamerid;
		private string _iid;
		private string _waveid;
		/// <summary>
		/// The only double-typed field (ID 7). It is read and written with ReadDouble/WriteDouble,
		/// and every other numeric field is a 64-bit integer.
		/// </summary>
		private double _playduration;
		/// <summary>
		/// Numeric backing fields start at 0. Write checks only the flag for these, so an
		/// explicitly set 0 is emitted while an unset field is omitted, which lets a reader tell a
		/// real zero from absence.
		/// </summary>
		private long _movecount;
		private long _turnsmm;
		private long _teamattacks;
		private long _manualtargets;
		private string _heroid1;
		private string _heroid2;
		private string _heroid3;
		private string _heroid4;
		private string _heroid5;
		private string _heroid6;
		private string _herodetails1;
		private string _herodetails2;
		private string _herodetails3;
		private string _herodetails4;
		private string _herodetails5;
		private string _herodetails6;
		private string _details;
		private string _gid;
		private string _gtag;
		private long _gwoa;
		private long _gwok;
		private long _gwot;
		private string _gwtgid;
		private string _gwtgtag;
		private long _gwta;
		private long _gwtk;
		private long _gwtt;
		private string _actid;
		private string _gwd;
		private long _mtchstrt;
		private long _mtchend;
		private string _gwstate;

		/// <summary>
		/// Sets the defaults for Ec and En without touching any optional flag, so a fresh instance
		/// serializes only fields 1 and 2.
		/// </summary>
		public GuildWarBattleFailure() {
			this.Ec = "GuildWar";
			this.En = "BattleFailure";
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the defaults are assigned and then
		/// overwritten by the arguments. Passing null leaves Ec or En null, and Write still emits
		/// those two fields with no null check.
		/// </summary>
		public GuildWarBattleFailure(string ec, string en) : this() {
			this.Ec = ec;
			this.En = en;
		}

		/// <summary>
		/// Field 1. The Index on each DataMember equals the Thrift field ID used for the same
		/// property in Read and Write.
		/// </summary>
		[DataMember(Index = 1)]
		public string Ec {
			get;
			set;
		}

		/// <summary>
		/// Field 2. Like Ec it has no presence flag. Read instead tracks it in a local variable and
		/// throws if the incoming struct never supplied it.
		/// </summary>
		[DataMember(Index = 2)]
		public string En {
			get;
			set;
		}

		/// <summary>
		/// Field 3. Every optional setter raises its flag before storing the value, and the flag
		/// stays true even when null is assigned. For string fields, Write and ToString also
		/// require a non-null value, so setting null has the same output effect as never setting
		/// it.
		/// </summary>
		[DataMember(Index = 3)]
		public string Gamerid {
			get {
				return _gamerid;
			}
			set {
				__isset.gamerid = true;
				this._gamerid = value;
			}
		}

		[DataMember(Index = 4)]
		public string Enemygamerid {
			get {
				return _enemygamerid;
			}
			set {
				__isset.enemygamerid = true;
				this._enemygamerid = value;
			}
		}

		[DataMember(Index = 5)]
		public string Iid {
			get {
				return _iid;
			}
			set {
				__isset.iid = true;
				this._iid = value;
			}
		}

		[DataMember(Index = 6)]
		public string Waveid {
			get {
				return _waveid;
			}
			set {
				__isset.waveid = true;
				this._waveid = value;
			}
		}

		/// <summary>
		/// Field 7. Assigning any value, including 0.0 or NaN, marks it present. The property
		/// offers no way to clear the flag; only assigning __isset.playduration = false does that.
		/// </summary>
		[DataMember(Index = 7)]
		public double Playduration {
			get {
				return _playduration;
			}
			set {
				__isset.playduration = true;
				this._playduration = value;
			}
		}

		/// <summary>
		/// Field 8, the first of the long-valued fields. Once set, these are emitted for any value,
		/// including 0 and negative numbers.
		/// </summary>
		[DataMember(Index = 8)]
		public long Movecount {
			get {
				return _movecount;
			}
			set {
				__isset.movecount = true;
				this._movecount = value;
			}
		}

		[DataMember(Index = 9)]
		public long Turnsmm {
			get {
				return _turnsmm;
			}
			set {
				__isset.turnsmm = true;
				this._turnsmm = value;
			}
		}

		[DataMember(Index = 10)]
		public long Teamattacks {
			get {
				return _teamattacks;
			}
			set {
				__isset.teamattacks = true;
				this._teamattacks = value;
			}
		}

		[DataMember(Index = 11)]
		public long Manualtargets {
			get {
				return _manualtargets;
			}
			set {
				__isset.manualtargets = true;
				this._manualtargets = value;
			}
		}

		/// <summary>
		/// Fields 12 to 17 hold six hero strings and fields 18 to 23 a second group of six. Each
		/// slot is flagged independently, so a record may carry, for example, Heroid1 and Heroid3
		/// without Heroid2.
		/// </summary>
		[DataMember(Index = 12)]
		public string Heroid1 {
			get {
				return _heroid1;
			}
			set {
				__isset.heroid1 = true;
				this._heroid1 = value;
			}
		}

		[DataMember(Index = 13)]
		public string Heroid2 {
			get {
				return _heroid2;
			}
			set {
				__isset.heroid2 = true;
				this._heroid2 = value;
			}
		}

		[DataMember(Index = 14)]
		public string Heroid3 {
			get {
				return _heroid3;
			}
			set {
				__isset.heroid3 = true;
				this._heroid3 = value;
			}
		}

		[DataMember(Index = 15)]
		public string Heroid4 {
			get {
				return _heroid4;
			}
			set {
				__isset.heroid4 = true;
				this._heroid4 = value;
			}
		}

		[DataMember(Index = 16)]
		public string Heroid5 {
			get {
				return _heroid5;
			}
			set {
				__isset.heroid5 = true;
				this._heroid5 = value;
			}
		}

		[DataMember(Index = 17)]
		public string Heroid6 {
			get {
				return _heroid6;
			}
			set {
				__isset.heroid6 = true;
				this._heroid6 = value;
			}
		}

		[DataMember(Index = 18)]
		public string Herodetails1 {
			get {
				return _herodetails1;
			}
			set {
				__isset.herodetails1 = true;
				this._herodetails1 = value;
			}
		}

		[DataMember(Index = 19)]
		public string Herodetails2 {
			get {
				return _herodetails2;
			}
			set {
				__isset.herodetails2 = true;
				this._herodetails2 = value;
			}
		}

		[DataMember(Index = 20)]
		public string Herodetails3 {
			get {
				return _herodetails3;
			}
			set {
				__isset.herodetails3 = true;
				this._herodetails3 = value;
			}
		}

		[DataMember(Index = 21)]
		public string Herodetails4 {
			get {
				return _herodetails4;
			}
			set {
				__isset.herodetails4 = true;
				this._herodetails4 = value;
			}
		}

		[DataMember(Index = 22)]
		public string Herodetails5 {
			get {
				return _herodetails5;
			}
			set {
				__isset.herodetails5 = true;
				this._herodetails5 = value;
			}
		}

		[DataMember(Index = 23)]
		public string Herodetails6 {
			get {
				return _herodetails6;
			}
			set {
				__isset.herodetails6 = true;
				this._herodetails6 = value;
			}
		}

		/// <summary>
		/// Field 24. No length limit is applied here, so whatever string the caller stores is
		/// written as is.
		/// </summary>
		[DataMember(Index = 24)]
		public string Details {
			get {
				return _details;
			}
			set {
				__isset.details = true;
				this._details = value;
			}
		}

		/// <summary>
		/// Fields 25 and 26 are strings followed by three longs (27 to 29), and fields 30 and 31
		/// repeat that pattern with three more longs (32 to 34). Write and ToString emit them in
		/// that same ID order.
		/// </summary>
		[DataMember(Index = 25)]
		public string Gid {
			get {
				return _gid;
			}
			set {
				__isset.gid = true;
				this._gid = value;
			}
		}

		[DataMember(Index = 26)]
		public string Gtag {
			get {
				return _gtag;
			}
			set {
				__isset.gtag = true;
				this._gtag = value;
			}
		}

		[DataMember(Index = 27)]
		public long Gwoa {
			get {
				return _gwoa;
			}
			set {
				__isset.gwoa = true;
				this._gwoa = value;
			}
		}

		[DataMember(Index = 28)]
		public long Gwok {
			get {
				return _gwok;
			}
			set {
				__isset.gwok = true;
				this._gwok = value;
			}
		}

		[DataMember(Index = 29)]
		public long Gwot {
			get {
				return _gwot;
			}
			set {
				__isset.gwot = true;
				this._gwot = value;
			}
		}

		[DataMember(Index = 30)]
		public string Gwtgid {
			get {
				return _gwtgid;
			}
			set {
				__isset.gwtgid = true;
				this._gwtgid = value;
			}
		}

		[DataMember(Index = 31)]
		public string Gwtgtag {
			get {
				return _gwtgtag;
			}
			set {
				__isset.gwtgtag = true;
				this._gwtgtag = value;
			}
		}

		[DataMember(Index = 32)]
		public long Gwta {
			get {
				return _gwta;
			}
			set {
				__isset.gwta = true;
				this._gwta = value;
			}
		}

		[DataMember(Index = 33)]
		public long Gwtk {
			get {
				return _gwtk;
			}
			set {
				__isset.gwtk = true;
				this._gwtk = value;
			}
		}

		[DataMember(Index = 34)]
		public long Gwtt {
			get {
				return _gwtt;
			}
			set {
				__isset.gwtt = true;
				this._gwtt = value;
			}
		}

		/// <summary>
		/// Fields 35, 36 and 39 are strings and follow the same non-null-plus-flag rule in Write
		/// and ToString.
		/// </summary>
		[DataMember(Index = 35)]
		public string Actid {
			get {
				return _actid;
			}
			set {
				__isset.actid = true;
				this._actid = value;
			}
		}

		[DataMember(Index = 36)]
		public string Gwd {
			get {
				return _gwd;
			}
			set {
				__isset.gwd = true;
				this._gwd = value;
			}
		}

		/// <summary>
		/// Fields 37 and 38 are independent longs. Nothing here checks one against the other, so
		/// any pair of values serializes as given.
		/// </summary>
		[DataMember(Index = 37)]
		public long Mtchstrt {
			get {
				return _mtchstrt;
			}
			set {
				__isset.mtchstrt = true;
				this._mtchstrt = value;
			}
		}

		[DataMember(Index = 38)]
		public long Mtchend {
			get {
				return _mtchend;
			}
			set {
				__isset.mtchend = true;
				this._mtchend = value;
			}
		}

		[DataMember(Index = 39)]
		public string Gwstate {
			get {
				return _gwstate;
			}
			set {
				__isset.gwstate = true;
				this._gwstate = value;
			}
		}

		/// <summary>
		/// Public presence flags, one per optional field and named after it. The struct is a value
		/// type stored inside this object, so every flag starts false, and the flags are shared by
		/// Read (through the setters), Write and ToString. A caller may set a flag by hand; a
		/// numeric field is then written with whatever its backing field holds, 0 if never
		/// assigned.
		/// </summary>
		public Isset __isset;
		/// <summary>
		/// Marked Serializable so the flags travel with the instance's backing fields under runtime
		/// serialization.
		/// </summary>
		[Serializable]
		public struct Isset {
			public bool gamerid;
			public bool enemygamerid;
			public bool iid;
			public bool waveid;
			public bool playduration;
			public bool movecount;
			public bool turnsmm;
			public bool teamattacks;
			public bool manualtargets;
			public bool heroid1;
			public bool heroid2;
			public bool heroid3;
			public bool heroid4;
			public bool heroid5;
			public bool heroid6;
			public bool herodetails1;
			public bool herodetails2;
			public bool herodetails3;
			public bool herodetails4;
			public bool herodetails5;
			public bool herodetails6;
			public bool details;
			public bool gid;
			public bool gtag;
			public bool gwoa;
			public bool gwok;
			public bool gwot;
			public bool gwtgid;
			public bool gwtgtag;
			public bool gwta;
			public bool gwtk;
			public bool gwtt;
			public bool actid;
			public bool gwd;
			public bool mtchstrt;
			public bool mtchend;
			public bool gwstate;
		}

		/// <summary>
		/// Fills this instance from a Thrift struct. It loops over fields until a Stop marker and
		/// assigns each recognized ID through its property setter, so the matching flag is set.
		/// Anything unexpected goes to TProtocolUtil.Skip. Existing values are not cleared first,
		/// so reading into a reused instance keeps any field the new input omits.
		/// </summary>
		public void Read(TProtocol iprot) {
			// Local presence markers for the two required fields. They are not part of __isset, so
			// they are checked only at the end of this call.
			bool isset_ec = false;
			bool isset_en = false;
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				// Each iteration reads one field header. Its Type is tested before its ID because
				// the Stop marker carries no meaningful ID.
				field = iprot.ReadFieldBegin();
				// A Stop header ends the struct and is the loop's only normal exit. A stream that
				// never sends Stop keeps the loop reading until the protocol itself throws.
				if (field.Type == TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					// Each case accepts a field only when its wire type matches the declared type.
					// For example, a field 1 sent as I32 is skipped rather than read; isset_ec
					// then stays false, so Read throws at the end.
					case 1:
						if (field.Type == TType.String) {
							// Assigned through a plain auto-property, so no __isset flag changes;
							// isset_ec records presence instead.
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
					// A repeated ID is not rejected: a later occurrence overwrites the earlier
					// value through the same setter.
					case 3:
						if (field.Type == TType.String) {
							Gamerid = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.String) {
							Enemygamerid = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.String) {
							Iid = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.String) {
							Waveid = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						// Field 7 must arrive as Double. An I64 value for it is skipped, which
						// leaves Playduration and its flag unchanged.
						if (field.Type == TType.Double) {
							Playduration = iprot.ReadDouble();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						// Long fields expect I64. A field 8 arriving as I32 is skipped, not
						// widened.
						if (field.Type == TType.I64) {
							Movecount = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.I64) {
							Turnsmm = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.I64) {
							Teamattacks = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.I64) {
							Manualtargets = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.String) {
							Heroid1 = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.String) {
							Heroid2 = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.String) {
							Heroid3 = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == TType.String) {
							Heroid4 = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 16:
						if (field.Type == TType.String) {
							Heroid5 = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 17:
						if (field.Type == TType.String) {
							Heroid6 = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 18:
						if (field.Type == TType.String) {
							Herodetails1 = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 19:
						if (field.Type == TType.String) {
							Herodetails2 = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 20:
						if (field.Type == TType.String) {
							Herodetails3 = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 21:
						if (field.Type == TType.String) {
							Herodetails4 = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 22:
						if (field.Type == TType.String) {
							Herodetails5 = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 23:
						if (field.Type == TType.String) {
							Herodetails6 = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 24:
						if (field.Type == TType.String) {
							Details = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 25:
						if (field.Type == TType.String) {
							Gid = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 26:
						if (field.Type == TType.String) {
							Gtag = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 27:
						if (field.Type == TType.I64) {
							Gwoa = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 28:
						if (field.Type == TType.I64) {
							Gwok = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 29:
						if (field.Type == TType.I64) {
							Gwot = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 30:
						if (field.Type == TType.String) {
							Gwtgid = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 31:
						if (field.Type == TType.String) {
							Gwtgtag = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 32:
						if (field.Type == TType.I64) {
							Gwta = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 33:
						if (field.Type == TType.I64) {
							Gwtk = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 34:
						if (field.Type == TType.I64) {
							Gwtt = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 35:
						if (field.Type == TType.String) {
							Actid = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 36:
						if (field.Type == TType.String) {
							Gwd = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 37:
						if (field.Type == TType.I64) {
							Mtchstrt = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 38:
						if (field.Type == TType.I64) {
							Mtchend = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 39:
						if (field.Type == TType.String) {
							Gwstate = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// IDs outside 1 to 39 are skipped whole, including nested structures, so input
					// that carries additional fields still reads successfully.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// Called after every field, including skipped ones, so each ReadFieldBegin is
				// paired with an end call.
				iprot.ReadFieldEnd();
			}
			// The required-field checks run only after the whole struct has been consumed. The
			// stream is therefore positioned past this struct even when an exception follows, and
			// the instance may already hold the optional values read before the throw.
			iprot.ReadStructEnd();
			// A missing Ec and a missing En are both reported as INVALID_DATA; the exception does
			// not say which one was absent.
			if (!isset_ec)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_en)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		/// <summary>
		/// Writes this instance as the Thrift struct GuildWarBattleFailure. Fields 1 and 2 are
		/// always written. Each optional field is written only when its flag is set and, for
		/// strings, its value is non-null. Fields go out in ascending ID order, the same order
		/// Read's switch lists them, though Read does not depend on that order.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("GuildWarBattleFailure");
			oprot.WriteStructBegin(struc);
			// One TField is reused for every field. Name, Type and ID are all overwritten before
			// each WriteFieldBegin, so every block must set all three.
			TField field = new TField();
			field.Name = "ec";
			field.Type = TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			// Ec is written with no flag or null check. The parameterless constructor's default
			// supplies a value unless a caller assigned null.
			oprot.WriteString(Ec);
			oprot.WriteFieldEnd();
			field.Name = "en";
			field.Type = TType.String;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(En);
			oprot.WriteFieldEnd();
			// String fields need both conditions. For example, Gamerid = null sets the flag, but
			// this test fails, so field 3 is absent from the output.
			if (Gamerid != null && __isset.gamerid) {
				field.Name = "gamerid";
				field.Type = TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Gamerid);
				oprot.WriteFieldEnd();
			}
			if (Enemygamerid != null && __isset.enemygamerid) {
				field.Name = "enemygamerid";
				field.Type = TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Enemygamerid);
				oprot.WriteFieldEnd();
			}
			if (Iid != null && __isset.iid) {
				field.Name = "iid";
				field.Type = TType.String;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Iid);
				oprot.WriteFieldEnd();
			}
			if (Waveid != null && __isset.waveid) {
				field.Name = "waveid";
				field.Type = TType.String;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Waveid);
				oprot.WriteFieldEnd();
			}
			// Numeric fields test only the flag, because a value type cannot be null; Playduration
			// set to 0.0 is therefore written.
			if (__isset.playduration) {
				field.Name = "playduration";
				field.Type = TType.Double;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteDouble(Playduration);
				oprot.WriteFieldEnd();
			}
			if (__isset.movecount) {
				field.Name = "movecount";
				field.Type = TType.I64;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Movecount);
				oprot.WriteFieldEnd();
			}
			if (__isset.turnsmm) {
				field.Name = "turnsmm";
				field.Type = TType.I64;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Turnsmm);
				oprot.WriteFieldEnd();
			}
			if (__isset.teamattacks) {
				field.Name = "teamattacks";
				field.Type = TType.I64;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Teamattacks);
				oprot.WriteFieldEnd();
			}
			if (__isset.manualtargets) {
				field.Name = "manualtargets";
				field.Type = TType.I64;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Manualtargets);
				oprot.WriteFieldEnd();
			}
			if (Heroid1 != null && __isset.heroid1) {
				field.Name = "heroid1";
				field.Type = TType.String;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Heroid1);
				oprot.WriteFieldEnd();
			}
			if (Heroid2 != null && __isset.heroid2) {
				field.Name = "heroid2";
				field.Type = TType.String;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Heroid2);
				oprot.WriteFieldEnd();
			}
			if (Heroid3 != null && __isset.heroid3) {
				field.Name = "heroid3";
				field.Type = TType.String;
				field.ID = 14;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Heroid3);
				oprot.WriteFieldEnd();
			}
			if (Heroid4 != null && __isset.heroid4) {
				field.Name = "heroid4";
				field.Type = TType.String;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Heroid4);
				oprot.WriteFieldEnd();
			}
			if (Heroid5 != null && __isset.heroid5) {
				field.Name = "heroid5";
				field.Type = TType.String;
				field.ID = 16;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Heroid5);
				oprot.WriteFieldEnd();
			}
			if (Heroid6 != null && __isset.heroid6) {
				field.Name = "heroid6";
				field.Type = TType.String;
				field.ID = 17;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Heroid6);
				oprot.WriteFieldEnd();
			}
			if (Herodetails1 != null && __isset.herodetails1) {
				field.Name = "herodetails1";
				field.Type = TType.String;
				field.ID = 18;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Herodetails1);
				oprot.WriteFieldEnd();
			}
			if (Herodetails2 != null && __isset.herodetails2) {
				field.Name = "herodetails2";
				field.Type = TType.String;
				field.ID = 19;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Herodetails2);
				oprot.WriteFieldEnd();
			}
			if (Herodetails3 != null && __isset.herodetails3) {
				field.Name = "herodetails3";
				field.Type = TType.String;
				field.ID = 20;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Herodetails3);
				oprot.WriteFieldEnd();
			}
			if (Herodetails4 != null && __isset.herodetails4) {
				field.Name = "herodetails4";
				field.Type = TType.String;
				field.ID = 21;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Herodetails4);
				oprot.WriteFieldEnd();
			}
			if (Herodetails5 != null && __isset.herodetails5) {
				field.Name = "herodetails5";
				field.Type = TType.String;
				field.ID = 22;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Herodetails5);
				oprot.WriteFieldEnd();
			}
			if (Herodetails6 != null && __isset.herodetails6) {
				field.Name = "herodetails6";
				field.Type = TType.String;
				field.ID = 23;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Herodetails6);
				oprot.WriteFieldEnd();
			}
			if (Details != null && __isset.details) {
				field.Name = "details";
				field.Type = TType.String;
				field.ID = 24;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Details);
				oprot.WriteFieldEnd();
			}
			if (Gid != null && __isset.gid) {
				field.Name = "gid";
				field.Type = TType.String;
				field.ID = 25;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Gid);
				oprot.WriteFieldEnd();
			}
			if (Gtag != null && __isset.gtag) {
				field.Name = "gtag";
				field.Type = TType.String;
				field.ID = 26;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Gtag);
				oprot.WriteFieldEnd();
			}
			// Same flag-only test as the other longs: Gwoa set to 0 is written, and Gwoa never set
			// is omitted.
			if (__isset.gwoa) {
				field.Name = "gwoa";
				field.Type = TType.I64;
				field.ID = 27;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Gwoa);
				oprot.WriteFieldEnd();
			}
			if (__isset.gwok) {
				field.Name = "gwok";
				field.Type = TType.I64;
				field.ID = 28;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Gwok);
				oprot.WriteFieldEnd();
			}
			if (__isset.gwot) {
				field.Name = "gwot";
				field.Type = TType.I64;
				field.ID = 29;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Gwot);
				oprot.WriteFieldEnd();
			}
			if (Gwtgid != null && __isset.gwtgid) {
				field.Name = "gwtgid";
				field.Type = TType.String;
				field.ID = 30;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Gwtgid);
				oprot.WriteFieldEnd();
			}
			if (Gwtgtag != null && __isset.gwtgtag) {
				field.Name = "gwtgtag";
				field.Type = TType.String;
				field.ID = 31;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Gwtgtag);
				oprot.WriteFieldEnd();
			}
			if (__isset.gwta) {
				field.Name = "gwta";
				field.Type = TType.I64;
				field.ID = 32;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Gwta);
				oprot.WriteFieldEnd();
			}
			if (__isset.gwtk) {
				field.Name = "gwtk";
				field.Type = TType.I64;
				field.ID = 33;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Gwtk);
				oprot.WriteFieldEnd();
			}
			if (__isset.gwtt) {
				field.Name = "gwtt";
				field.Type = TType.I64;
				field.ID = 34;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Gwtt);
				oprot.WriteFieldEnd();
			}
			if (Actid != null && __isset.actid) {
				field.Name = "actid";
				field.Type = TType.String;
				field.ID = 35;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Actid);
				oprot.WriteFieldEnd();
			}
			if (Gwd != null && __isset.gwd) {
				field.Name = "gwd";
				field.Type = TType.String;
				field.ID = 36;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Gwd);
				oprot.WriteFieldEnd();
			}
			if (__isset.mtchstrt) {
				field.Name = "mtchstrt";
				field.Type = TType.I64;
				field.ID = 37;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Mtchstrt);
				oprot.WriteFieldEnd();
			}
			if (__isset.mtchend) {
				field.Name = "mtchend";
				field.Type = TType.I64;
				field.ID = 38;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Mtchend);
				oprot.WriteFieldEnd();
			}
			if (Gwstate != null && __isset.gwstate) {
				field.Name = "gwstate";
				field.Type = TType.String;
				field.ID = 39;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Gwstate);
				oprot.WriteFieldEnd();
			}
			// The Stop marker ends the field list; Read's loop exits only when it reaches this
			// marker.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Builds a one-line text form using the same inclusion rules as Write. It starts with the
		/// builder's initial text and then appends ", Ec: ", so a default instance with nothing
		/// else set renders as GuildWarBattleFailure(, Ec: GuildWar, En: BattleFailure).
		/// </summary>
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("GuildWarBattleFailure(");
			__sb.Append(", Ec: ");
			// Ec and En are appended unconditionally. A null value appends nothing, because
			// StringBuilder.Append(string) with null leaves the builder unchanged.
			__sb.Append(this.Ec);
			__sb.Append(", En: ");
			__sb.Append(this.En);
			// Each optional field uses exactly the condition Write uses, so the text shows
			// precisely the fields that would be serialized.
			if (Gamerid != null && __isset.gamerid) {
				__sb.Append(", Gamerid: ");
				__sb.Append(this.Gamerid);
			}
			if (Enemygamerid != null && __isset.enemygamerid) {
				__sb.Append(", Enemygamerid: ");
				__sb.Append(this.Enemygamerid);
			}
			if (Iid != null && __isset.iid) {
				__sb.Append(", Iid: ");
				__sb.Append(this.Iid);
			}
			if (Waveid != null && __isset.waveid) {
				__sb.Append(", Waveid: ");
				__sb.Append(this.Waveid);
			}
			if (__isset.playduration) {
				__sb.Append(", Playduration: ");
				// Append(double) formats with the current culture, so the decimal separator in
				// this text can differ between machines.
				__sb.Append(this.Playduration);
			}
			if (__isset.movecount) {
				__sb.Append(", Movecount: ");
				__sb.Append(this.Movecount);
			}
			if (__isset.turnsmm) {
				__sb.Append(", Turnsmm: ");
				__sb.Append(this.Turnsmm);
			}
			if (__isset.teamattacks) {
				__sb.Append(", Teamattacks: ");
				__sb.Append(this.Teamattacks);
			}
			if (__isset.manualtargets) {
				__sb.Append(", Manualtargets: ");
				__sb.Append(this.Manualtargets);
			}
			if (Heroid1 != null && __isset.heroid1) {
				__sb.Append(", Heroid1: ");
				__sb.Append(this.Heroid1);
			}
			if (Heroid2 != null && __isset.heroid2) {
				__sb.Append(", Heroid2: ");
				__sb.Append(this.Heroid2);
			}
			if (Heroid3 != null && __isset.heroid3) {
				__sb.Append(", Heroid3: ");
				__sb.Append(this.Heroid3);
			}
			if (Heroid4 != null && __isset.heroid4) {
				__sb.Append(", Heroid4: ");
				__sb.Append(this.Heroid4);
			}
			if (Heroid5 != null && __isset.heroid5) {
				__sb.Append(", Heroid5: ");
				__sb.Append(this.Heroid5);
			}
			if (Heroid6 != null && __isset.heroid6) {
				__sb.Append(", Heroid6: ");
				__sb.Append(this.Heroid6);
			}
			if (Herodetails1 != null && __isset.herodetails1) {
				__sb.Append(", Herodetails1: ");
				__sb.Append(this.Herodetails1);
			}
			if (Herodetails2 != null && __isset.herodetails2) {
				__sb.Append(", Herodetails2: ");
				__sb.Append(this.Herodetails2);
			}
			if (Herodetails3 != null && __isset.herodetails3) {
				__sb.Append(", Herodetails3: ");
				__sb.Append(this.Herodetails3);
			}
			if (Herodetails4 != null && __isset.herodetails4) {
				__sb.Append(", Herodetails4: ");
				__sb.Append(this.Herodetails4);
			}
			if (Herodetails5 != null && __isset.herodetails5) {
				__sb.Append(", Herodetails5: ");
				__sb.Append(this.Herodetails5);
			}
			if (Herodetails6 != null && __isset.herodetails6) {
				__sb.Append(", Herodetails6: ");
				__sb.Append(this.Herodetails6);
			}
			if (Details != null && __isset.details) {
				__sb.Append(", Details: ");
				__sb.Append(this.Details);
			}
			if (Gid != null && __isset.gid) {
				__sb.Append(", Gid: ");
				__sb.Append(this.Gid);
			}
			if (Gtag != null && __isset.gtag) {
				__sb.Append(", Gtag: ");
				__sb.Append(this.Gtag);
			}
			if (__isset.gwoa) {
				__sb.Append(", Gwoa: ");
				__sb.Append(this.Gwoa);
			}
			if (__isset.gwok) {
				__sb.Append(", Gwok: ");
				__sb.Append(this.Gwok);
			}
			if (__isset.gwot) {
				__sb.Append(", Gwot: ");
				__sb.Append(this.Gwot);
			}
			if (Gwtgid != null && __isset.gwtgid) {
				__sb.Append(", Gwtgid: ");
				__sb.Append(this.Gwtgid);
			}
			if (Gwtgtag != null && __isset.gwtgtag) {
				__sb.Append(", Gwtgtag: ");
				__sb.Append(this.Gwtgtag);
			}
			if (__isset.gwta) {
				__sb.Append(", Gwta: ");
				__sb.Append(this.Gwta);
			}
			if (__isset.gwtk) {
				__sb.Append(", Gwtk: ");
				__sb.Append(this.Gwtk);
			}
			if (__isset.gwtt) {
				__sb.Append(", Gwtt: ");
				__sb.Append(this.Gwtt);
			}
			if (Actid != null && __isset.actid) {
				__sb.Append(", Actid: ");
				__sb.Append(this.Actid);
			}
			if (Gwd != null && __isset.gwd) {
				__sb.Append(", Gwd: ");
				__sb.Append(this.Gwd);
			}
			if (__isset.mtchstrt) {
				__sb.Append(", Mtchstrt: ");
				__sb.Append(this.Mtchstrt);
			}
			if (__isset.mtchend) {
				__sb.Append(", Mtchend: ");
				__sb.Append(this.Mtchend);
			}
			if (Gwstate != null && __isset.gwstate) {
				__sb.Append(", Gwstate: ");
				__sb.Append(this.Gwstate);
			}
			// Closes the parenthesis that the StringBuilder's initial text opened.
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
