/*
 * Holds one analytics event as a Thrift struct and converts it to and from a Thrift protocol
 * stream. Ec and En are required: Write always emits them, and Read throws if either is missing
 * from the input. The other ten values are optional, and each has a flag in __isset that its
 * setter turns on. Write and ToString include an optional value only when its flag is set, and for
 * strings only when the value is also non-null. Read fills the object through the same setters, so
 * every field it decodes also gets its flag set.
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
	public class MissionQuit : TAbstractBase, TBase
	{

		/// <summary>
		/// Backing fields for the optional properties; on their own they cannot tell an unset value
		/// from a default one, which is why __isset exists.
		/// </summary>
		private string _parid;
		private string _partp;
		private string _id;
		private string _iid;
		private double _pd;
		private long _tt;
		private long _mmc;
		private long _ehc;
		private long _tac;
		private long _mtc;

		/// <summary>
		/// Isset is a struct, so every flag starts false in a new instance; no shown code ever sets
		/// a flag back to false.
		/// </summary>
		public Isset __isset;

		/// <summary>
		/// Defaults Ec to "Mission" and En to "Quit", so a new instance already has both required
		/// fields.
		/// </summary>
		public MissionQuit() {
			this.Ec = "Mission";
			this.En = "Quit";
		}

		/// <summary>
		/// Chains to the parameterless constructor first, then overwrites both defaults with the
		/// given values.
		/// </summary>
		public MissionQuit(string ec, string en) : this() {
			this.Ec = ec;
			this.En = en;
		}

		/// <summary>
		/// Ec and En are plain auto-properties with no flag, because they are always serialized.
		/// </summary>
		[DataMember(Index = 1)]
		public string Ec { get; set; }

		[DataMember(Index = 2)]
		public string En { get; set; }

		[DataMember(Index = 3)]
		public string Parid
		{
			get
			{
				return _parid;
			}
			set
			{
				// The flag is set even when value is null or a default, so assigning Parid = null
				// marks it as set, but Write still skips it because of its null check.
				__isset.parid = true;
				this._parid = value;
			}
		}

		[DataMember(Index = 4)]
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

		[DataMember(Index = 5)]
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

		[DataMember(Index = 6)]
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

		[DataMember(Index = 7)]
		public double Pd
		{
			get
			{
				return _pd;
			}
			set
			{
				// Assigning 0.0 still sets the flag, so Write will emit a field with value 0.
				__isset.pd = true;
				this._pd = value;
			}
		}

		[DataMember(Index = 8)]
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

		[DataMember(Index = 9)]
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

		[DataMember(Index = 10)]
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

		[DataMember(Index = 11)]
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

		[DataMember(Index = 12)]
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
		/// One flag per optional property, named after it in lower case; Ec and En have no flag.
		/// </summary>
		[Serializable]
		public struct Isset {
			public bool parid;
			public bool partp;
			public bool id;
			public bool iid;
			public bool pd;
			public bool tt;
			public bool mmc;
			public bool ehc;
			public bool tac;
			public bool mtc;
		}

		/// <summary>
		/// Loops over fields until the Stop marker, matching each one by ID and expected type;
		/// __isset is not cleared first, so fields absent from the input keep their earlier values
		/// and flags.
		/// </summary>
		public void Read (TProtocol iprot)
		{
			// Local flags track the two required fields for this call only, because the
			// constructor has already given Ec and En values.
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
						// A known ID with an unexpected wire type is skipped rather than read, so
						// the property and its flag stay unchanged.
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
						if (field.Type == TType.Double) {
							Pd = iprot.ReadDouble();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.I64) {
							Tt = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.I64) {
							Mmc = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.I64) {
							Ehc = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.I64) {
							Tac = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.I64) {
							Mtc = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped, so input that contains extra fields still decodes.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// ReadFieldEnd is called after every field, including skipped ones, to keep the
				// protocol state in step.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// The checks run only after ReadStructEnd, so the whole struct has been read before a
			// missing Ec or En throws INVALID_DATA.
			if (!isset_ec)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_en)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		/// <summary>
		/// Writes fields in ID order from 1 to 12. For example, a default instance with only Tt = 0
		/// assigned writes ec "Mission", en "Quit" and tt (ID 8) with 0, then the stop marker.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("MissionQuit");
			oprot.WriteStructBegin(struc);
			// One TField is reused, and its name, type and ID are overwritten before each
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
			// String fields need both a non-null value and their flag set to be written.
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
			// Numeric fields depend only on their flag, because a double or long cannot be null.
			if (__isset.pd) {
				field.Name = "pd";
				field.Type = TType.Double;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteDouble(Pd);
				oprot.WriteFieldEnd();
			}
			if (__isset.tt) {
				field.Name = "tt";
				field.Type = TType.I64;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Tt);
				oprot.WriteFieldEnd();
			}
			if (__isset.mmc) {
				field.Name = "mmc";
				field.Type = TType.I64;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Mmc);
				oprot.WriteFieldEnd();
			}
			if (__isset.ehc) {
				field.Name = "ehc";
				field.Type = TType.I64;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Ehc);
				oprot.WriteFieldEnd();
			}
			if (__isset.tac) {
				field.Name = "tac";
				field.Type = TType.I64;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Tac);
				oprot.WriteFieldEnd();
			}
			if (__isset.mtc) {
				field.Name = "mtc";
				field.Type = TType.I64;
				field.ID = 12;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Mtc);
				oprot.WriteFieldEnd();
			}
			// The stop marker ends the field list; Read's loop relies on it to exit.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Lists Ec and En, then each optional value under the same conditions Write uses, so the
		/// text shows what would be serialized.
		/// </summary>
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("MissionQuit(");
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
			// Pd is appended through StringBuilder.Append(double), which formats it using the
			// current culture.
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
