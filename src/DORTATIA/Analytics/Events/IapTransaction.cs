/*
 * Represents one analytics event as a Thrift struct: two required strings, Ec and En, then eight
 * optional fields. Of those, Price is a double, Pricemicros a long and the rest are strings.
 * Constructors seed Ec and En, and every optional setter raises the matching flag in __isset. Read
 * walks the incoming fields until a Stop marker, assigning through those setters and skipping
 * anything with an unknown ID or an unexpected type; it then throws if field 1 or 2 never
 * appeared. Write and ToString share one inclusion rule: the flag is set and, for strings, the
 * value is non-null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events
{
  /// <summary>
  /// Field IDs here belong to this struct alone: Iid is 3 and Id is 4, the reverse of HeroSell, so
  /// IDs must not be copied between event types.
  /// </summary>
  [Serializable]
	public class IapTransaction : TAbstractBase, TBase
	{
		private string _iid;
		private string _id;
		private string _itmid;
		private string _itmtyp;
		private double _price;
		private long _pricemicros;
		private string _currencycode;
		private string _finalid;

		/// <summary>
		/// Flags persist across Read calls and later assignments; only direct writes to this public
		/// field lower them.
		/// </summary>
		public Isset __isset;

    /// <summary>
    /// On a successful Read both values are overwritten from the stream, since Read throws when
    /// field 1 or 2 is missing.
    /// </summary>
    public IapTransaction() {
			this.Ec = "Iap";
			this.En = "Transaction";
    }

    /// <summary>
    /// Accepts any pair, including null, after the defaults are assigned; Write does not check
    /// these values.
    /// </summary>
    public IapTransaction(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    [DataMember(Index = 1)]
		public string Ec { get; set; }

    [DataMember(Index = 2)]
		public string En { get; set; }

    [DataMember(Index = 3)]
		public string Iid
		{
			get
			{
				return _iid;
			}
			set
			{
				// Assigning any value, including an empty or null string, raises the flag; only
				// null is filtered out at write time.
				__isset.iid = true;
				this._iid = value;
			}
		}

    [DataMember(Index = 4)]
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

    [DataMember(Index = 5)]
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

    [DataMember(Index = 6)]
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

    [DataMember(Index = 7)]
		public double Price
		{
			get
			{
				return _price;
			}
			set
			{
				__isset.price = true;
				this._price = value;
			}
		}

    [DataMember(Index = 8)]
		public long Pricemicros
		{
			get
			{
				return _pricemicros;
			}
			set
			{
				__isset.pricemicros = true;
				this._pricemicros = value;
			}
		}

    [DataMember(Index = 9)]
		public string Currencycode
		{
			get
			{
				return _currencycode;
			}
			set
			{
				__isset.currencycode = true;
				this._currencycode = value;
			}
		}

    [DataMember(Index = 10)]
		public string Finalid
		{
			get
			{
				return _finalid;
			}
			set
			{
				__isset.finalid = true;
				this._finalid = value;
			}
		}

    #region Nested type: Isset
    [Serializable]
		public struct Isset
		{
			public bool iid;
			public bool id;
			public bool itmid;
			public bool itmtyp;
			public bool price;
			public bool pricemicros;
			public bool currencycode;
			public bool finalid;
		}
    #endregion

    public void Read (TProtocol iprot)
		{
			// Both locals start false, and only a String-typed field 1 or 2 sets them; a field 1
			// sent with another wire type is skipped and still counts as missing.
			bool isset_ec = false;
			bool isset_en = false;
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { break; }
				// IDs 3 to 10 map in order to Iid, Id, Itmid, Itmtyp, Price, Pricemicros,
				// Currencycode and Finalid, matching the DataMember Index values.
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
							Iid = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.String) {
							Id = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.String) {
							Itmid = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.String) {
							Itmtyp = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 7:
						// Price accepts only Double and Pricemicros only I64; a number sent under
						// the other type is lost to Skip.
						if (field.Type == TType.Double) {
							Price = iprot.ReadDouble();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 8:
						if (field.Type == TType.I64) {
							Pricemicros = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 9:
						if (field.Type == TType.String) {
							Currencycode = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.String) {
							Finalid = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// Runs after each field, whether it was read or skipped, to pair with
				// ReadFieldBegin.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// When field 1 or 2 is missing, optional properties already read remain assigned on
			// the instance after the exception.
			if (!isset_ec)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_en)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		/// <summary>
		/// Example: after Price = 0 and Finalid = null, the output holds ec, en and price with 0.0;
		/// finalid is flagged but dropped by its null test.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("IapTransaction");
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
			if (Iid != null && __isset.iid) {
				field.Name = "iid";
				field.Type = TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Iid);
				oprot.WriteFieldEnd();
			}
			if (Id != null && __isset.id) {
				field.Name = "id";
				field.Type = TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Id);
				oprot.WriteFieldEnd();
			}
			if (Itmid != null && __isset.itmid) {
				field.Name = "itmid";
				field.Type = TType.String;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Itmid);
				oprot.WriteFieldEnd();
			}
			if (Itmtyp != null && __isset.itmtyp) {
				field.Name = "itmtyp";
				field.Type = TType.String;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Itmtyp);
				oprot.WriteFieldEnd();
			}
			// There is no null test here because a double cannot be null; the flag alone decides.
			if (__isset.price) {
				field.Name = "price";
				field.Type = TType.Double;
				field.ID = 7;
				oprot.WriteFieldBegin(field);
				oprot.WriteDouble(Price);
				oprot.WriteFieldEnd();
			}
			if (__isset.pricemicros) {
				field.Name = "pricemicros";
				field.Type = TType.I64;
				field.ID = 8;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Pricemicros);
				oprot.WriteFieldEnd();
			}
			if (Currencycode != null && __isset.currencycode) {
				field.Name = "currencycode";
				field.Type = TType.String;
				field.ID = 9;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Currencycode);
				oprot.WriteFieldEnd();
			}
			if (Finalid != null && __isset.finalid) {
				field.Name = "finalid";
				field.Type = TType.String;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Finalid);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString() {
			// Every field including Ec is prefixed with ", ", so a fresh instance prints
			// "IapTransaction(, Ec: Iap, En: Transaction)".
			StringBuilder __sb = new StringBuilder("IapTransaction(");
			__sb.Append(", Ec: ");
			__sb.Append(Ec);
			__sb.Append(", En: ");
			__sb.Append(En);
			if (Iid != null && __isset.iid) {
				__sb.Append(", Iid: ");
				__sb.Append(Iid);
			}
			if (Id != null && __isset.id) {
				__sb.Append(", Id: ");
				__sb.Append(Id);
			}
			if (Itmid != null && __isset.itmid) {
				__sb.Append(", Itmid: ");
				__sb.Append(Itmid);
			}
			if (Itmtyp != null && __isset.itmtyp) {
				__sb.Append(", Itmtyp: ");
				__sb.Append(Itmtyp);
			}
			if (__isset.price) {
				__sb.Append(", Price: ");
				__sb.Append(Price);
			}
			if (__isset.pricemicros) {
				__sb.Append(", Pricemicros: ");
				__sb.Append(Pricemicros);
			}
			if (Currencycode != null && __isset.currencycode) {
				__sb.Append(", Currencycode: ");
				__sb.Append(Currencycode);
			}
			if (Finalid != null && __isset.finalid) {
				__sb.Append(", Finalid: ");
				__sb.Append(Finalid);
      }
      __sb.Append(")");
			return __sb.ToString();
		}

  }
}
