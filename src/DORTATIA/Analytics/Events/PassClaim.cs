/*
 * Represents a claim analytics event and provides Thrift read and write logic for it. The record
 * holds two required strings and five optional fields: three strings and two 64-bit integers.
 * Optional setters raise flags in __isset, and Write and ToString check those flags, adding a
 * non-null check for the strings only. Read dispatches field headers by ID and type until Stop,
 * and throws INVALID_DATA when ec or en is missing.
 */
using System;
using System.Linq;
using System.Text;
using Thrift.Protocol;
namespace DORTATIA.Analytics.Events
{
	[Serializable]
	public class PassClaim : global::Thrift.Protocol.TAbstractBase, global::Thrift.Protocol.TBase
	{
		/// <summary>
		/// Presets the required category and name so a new instance can be written without further
		/// setup.
		/// </summary>
		public PassClaim()
		{
			Ec = "Pass";
			En = "Claim";
		}

		/// <summary>
		/// Runs the parameterless constructor first, then overwrites both required strings with the
		/// arguments.
		/// </summary>
		public PassClaim(string ec, string en) : this()
		{
			Ec = ec;
			En = en;
		}

		/// <summary>
		/// Required and flagless, so Write always emits Ec and En.
		/// </summary>
		[DataMember(Index=1)]
		public string Ec { get; set; }

		[DataMember(Index=2)]
		public string En { get; set; }

		private string _id;

		[DataMember(Index=3)]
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

		[DataMember(Index=4)]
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

		[DataMember(Index=5)]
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

		/// <summary>
		/// Unlike the string fields, Itmlvl and Itmqty cannot be null, so a flag raised by
		/// assigning 0 writes an explicit 0.
		/// </summary>
		private long _itmlvl;

		[DataMember(Index=6)]
		public long Itmlvl
		{
			get
			{
				return _itmlvl;
			}
			set
			{
				__isset.itmlvl = true;
				this._itmlvl = value;
			}
		}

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


		/// <summary>
		/// Every flag starts false; only the optional setters raise them, and nothing here lowers
		/// them.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool id;
			public bool iid;
			public bool itmtyp;
			public bool itmlvl;
			public bool itmqty;
		}

		/// <summary>
		/// Values and flags from a previous read are not cleared, so a reused instance can keep
		/// optional fields the new input lacks.
		/// </summary>
		public void Read (TProtocol iprot)
		{
			// These flags are kept locally because Ec and En already hold constructor defaults and
			// cannot reveal whether the input supplied them.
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
					// An itmlvl arriving with any type other than I64 is skipped, so Itmlvl keeps
					// its previous value and flag.
					case 6:
						if (field.Type == TType.I64) {
							Itmlvl = iprot.ReadI64();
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
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// Checked only after the struct end, so a rejected struct has still been fully read
			// from the stream.
			if (!isset_ec)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_en)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		/// <summary>
		/// Writes the required fields, then each flagged optional, in ascending ID order, ending
		/// with the Stop that Read expects.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("PassClaim");
			oprot.WriteStructBegin(struc);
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
			// Numeric optionals are written whenever their flag is raised, whatever the value.
			if (__isset.itmlvl) {
				field.Name = "itmlvl";
				field.Type = TType.I64;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Itmlvl);
				oprot.WriteFieldEnd();
			}
			if (__isset.itmqty) {
				field.Name = "itmqty";
				field.Type = TType.I64;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Itmqty);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// With Iid "a7" and Itmqty 2 set, the output is "PassClaim(, Ec: Pass, En: Claim, Iid: a7,
		/// Itmqty: 2)".
		/// </summary>
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("PassClaim(");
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
			if (__isset.itmlvl) {
				__sb.Append(", Itmlvl: ");
				__sb.Append(Itmlvl);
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
