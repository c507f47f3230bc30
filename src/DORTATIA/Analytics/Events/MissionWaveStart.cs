/*
 * Holds one analytics event record and reads it from, or writes it to, a Thrift protocol stream.
 * The record has two required strings and eleven optional typed fields. Each optional property
 * setter raises a matching flag in __isset, and Write and ToString check those flags so that only
 * fields a caller assigned, or Read decoded, are emitted. Read loops over tagged fields until a
 * Stop marker, dispatching on numeric ID and wire type, and rejects input that lacks either
 * required string. The numeric IDs in Read, Write and the DataMember indexes must stay in step.
 */
using System;
using System.Linq;
using System.Text;
using Thrift.Protocol;
namespace DORTATIA.Analytics.Events
{
	/// <summary>
	/// Field IDs 1 and 2 are required; IDs 3 through 13 are optional and tracked by __isset.
	/// </summary>
	[Serializable]
	public class MissionWaveStart : global::Thrift.Protocol.TAbstractBase, global::Thrift.Protocol.TBase
	{
		/// <summary>
		/// Fills both required strings with this event's category and name, so a freshly built
		/// instance already meets the required-field rule when written; no optional flag is raised.
		/// </summary>
		public MissionWaveStart()
		{
			Ec = "Mission";
			En = "WaveStart";
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the defaults are assigned and then
		/// replaced by the arguments.
		/// </summary>
		public MissionWaveStart(string ec, string en) : this()
		{
			Ec = ec;
			En = en;
		}

		/// <summary>
		/// Ec and En are plain auto-properties with no flag: Write emits them unconditionally, and
		/// Read insists on both.
		/// </summary>
		[DataMember(Index=1)]
		public string Ec { get; set; }

		[DataMember(Index=2)]
		public string En { get; set; }

		/// <summary>
		/// The getter returns this backing value whatever the flag says, so an unassigned property
		/// reads as null.
		/// </summary>
		private string _parid;

		[DataMember(Index=3)]
		public string Parid
		{
			get
			{
				return _parid;
			}
			// Even a null assignment raises the flag, but Write and ToString also require a
			// non-null value, so assigning null keeps the field out.
			set
			{
				__isset.parid = true;
				this._parid = value;
			}
		}

		private string _partp;

		[DataMember(Index=4)]
		public string Partp
		{
			get
			{
				return _partp;
			}
			set
			{
				__isset.partp = true;
				this._partp = value;
			}
		}

		private string _id;

		[DataMember(Index=5)]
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

		private string _iid;

		[DataMember(Index=6)]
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

		/// <summary>
		/// Numeric fields have no null state, so the flag alone decides output: assigning 0 still
		/// writes a 0, while never assigning writes nothing even though the getter also returns 0.
		/// </summary>
		private long _itmqty;

		[DataMember(Index=7)]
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

		private double _pd;

		[DataMember(Index=8)]
		public double Pd
		{
			get
			{
				return _pd;
			}
			set
			{
				__isset.pd = true;
				this._pd = value;
			}
		}

		private long _tt;

		[DataMember(Index=9)]
		public long Tt
		{
			get
			{
				return _tt;
			}
			set
			{
				__isset.tt = true;
				this._tt = value;
			}
		}

		private long _mmc;

		[DataMember(Index=10)]
		public long Mmc
		{
			get
			{
				return _mmc;
			}
			set
			{
				__isset.mmc = true;
				this._mmc = value;
			}
		}

		private long _ehc;

		[DataMember(Index=11)]
		public long Ehc
		{
			get
			{
				return _ehc;
			}
			set
			{
				__isset.ehc = true;
				this._ehc = value;
			}
		}

		private long _tac;

		[DataMember(Index=12)]
		public long Tac
		{
			get
			{
				return _tac;
			}
			set
			{
				__isset.tac = true;
				this._tac = value;
			}
		}

		private long _mtc;

		[DataMember(Index=13)]
		public long Mtc
		{
			get
			{
				return _mtc;
			}
			set
			{
				__isset.mtc = true;
				this._mtc = value;
			}
		}


		/// <summary>
		/// Because this is a struct field, every flag starts false. Clearing a flag directly omits
		/// that field from Write without touching the stored value.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool parid;
			public bool partp;
			public bool id;
			public bool iid;
			public bool itmqty;
			public bool pd;
			public bool tt;
			public bool mmc;
			public bool ehc;
			public bool tac;
			public bool mtc;
		}

		/// <summary>
		/// Decodes one struct by pulling field headers until Stop. Values and flags are not reset
		/// first, so reading into a reused instance keeps earlier optional values for fields absent
		/// from the input.
		/// </summary>
		public void Read (TProtocol iprot)
		{
			// These local flags track the required strings separately, because the constructor
			// defaults in Ec and En would otherwise hide their absence.
			bool isset_ec = false;
			bool isset_en = false;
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
						// A field whose ID matches but whose wire type differs is skipped rather
						// than read, leaving the property unchanged; for IDs 1 and 2 that also
						// leaves the required flag false.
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
							Parid = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.String) {
							Partp = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.String) {
							Id = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.String) {
							Iid = iprot.ReadString();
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
					case 8:
						if (field.Type == TType.Double) {
							Pd = iprot.ReadDouble();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.I64) {
							Tt = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.I64) {
							Mmc = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.I64) {
							Ehc = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.I64) {
							Tac = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.I64) {
							Mtc = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped, so input carrying fields this class does not define
					// still decodes.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// Runs after every handled or skipped field, keeping the protocol positioned for
				// the next header.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// Checked only after ReadStructEnd, so the whole struct is consumed first; for
			// example, input containing only en and itmqty=3 sets Itmqty and then throws
			// INVALID_DATA for the missing ec.
			if (!isset_ec)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_en)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		/// <summary>
		/// Emits fields in ascending ID order and ends with the Stop marker that Read's loop needs
		/// in order to terminate.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("MissionWaveStart");
			oprot.WriteStructBegin(struc);
			// One TField instance is reused, with its name, type and ID overwritten before each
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
			// Optional strings need both a raised flag and a non-null value.
			if (Parid != null && __isset.parid) {
				field.Name = "parid";
				field.Type = TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Parid);
				oprot.WriteFieldEnd();
			}
			if (Partp != null && __isset.partp) {
				field.Name = "partp";
				field.Type = TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Partp);
				oprot.WriteFieldEnd();
			}
			if (Id != null && __isset.id) {
				field.Name = "id";
				field.Type = TType.String;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Id);
				oprot.WriteFieldEnd();
			}
			if (Iid != null && __isset.iid) {
				field.Name = "iid";
				field.Type = TType.String;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Iid);
				oprot.WriteFieldEnd();
			}
			// Numeric optionals depend on the flag alone.
			if (__isset.itmqty) {
				field.Name = "itmqty";
				field.Type = TType.I64;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Itmqty);
				oprot.WriteFieldEnd();
			}
			if (__isset.pd) {
				field.Name = "pd";
				field.Type = TType.Double;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteDouble(Pd);
				oprot.WriteFieldEnd();
			}
			if (__isset.tt) {
				field.Name = "tt";
				field.Type = TType.I64;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Tt);
				oprot.WriteFieldEnd();
			}
			if (__isset.mmc) {
				field.Name = "mmc";
				field.Type = TType.I64;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Mmc);
				oprot.WriteFieldEnd();
			}
			if (__isset.ehc) {
				field.Name = "ehc";
				field.Type = TType.I64;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Ehc);
				oprot.WriteFieldEnd();
			}
			if (__isset.tac) {
				field.Name = "tac";
				field.Type = TType.I64;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Tac);
				oprot.WriteFieldEnd();
			}
			if (__isset.mtc) {
				field.Name = "mtc";
				field.Type = TType.I64;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Mtc);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Follows the same inclusion rules as Write. For a default instance with Tt set to 5 the
		/// result is "MissionWaveStart(, Ec: Mission, En: WaveStart, Tt: 5)".
		/// </summary>
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("MissionWaveStart(");
			__sb.Append(", Ec: ");
			__sb.Append(Ec);
			__sb.Append(", En: ");
			__sb.Append(En);
			if (Parid != null && __isset.parid) {
				__sb.Append(", Parid: ");
				__sb.Append(Parid);
			}
			if (Partp != null && __isset.partp) {
				__sb.Append(", Partp: ");
				__sb.Append(Partp);
			}
			if (Id != null && __isset.id) {
				__sb.Append(", Id: ");
				__sb.Append(Id);
			}
			if (Iid != null && __isset.iid) {
				__sb.Append(", Iid: ");
				__sb.Append(Iid);
			}
			if (__isset.itmqty) {
				__sb.Append(", Itmqty: ");
				__sb.Append(Itmqty);
			}
			if (__isset.pd) {
				__sb.Append(", Pd: ");
				__sb.Append(Pd);
			}
			if (__isset.tt) {
				__sb.Append(", Tt: ");
				__sb.Append(Tt);
			}
			if (__isset.mmc) {
				__sb.Append(", Mmc: ");
				__sb.Append(Mmc);
			}
			if (__isset.ehc) {
				__sb.Append(", Ehc: ");
				__sb.Append(Ehc);
			}
			if (__isset.tac) {
				__sb.Append(", Tac: ");
				__sb.Append(Tac);
			}
			if (__isset.mtc) {
				__sb.Append(", Mtc: ");
				__sb.Append(Mtc);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
