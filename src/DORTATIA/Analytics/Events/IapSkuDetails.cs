/*
 * Holds one analytics event as a Thrift struct with an Itmid string, a double Price, a long
 * Pricemicros and a Currencycode string, plus the required Ec and En. The constructor defaults Ec
 * and En, and each optional property's setter raises its flag in __isset. Read assigns through
 * those setters and checks that fields 1 and 2 arrived. Write and ToString emit an optional field
 * only when its flag is set and, for the two strings, the value is non-null.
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
  /// Price and Pricemicros are independent fields; nothing here derives one from the other, so a
  /// caller setting only one sends only one.
  /// </summary>
  [Serializable]
	public class IapSkuDetails : TAbstractBase, TBase
	{
		private string _itmid;
		private double _price;
		private long _pricemicros;
		private string _currencycode;

		/// <summary>
		/// Flags cover only the four optional fields; Ec and En have none and are always written.
		/// </summary>
		public Isset __isset;

    public IapSkuDetails() {
			this.Ec = "Iap";
			this.En = "SkuDetails";
    }

    public IapSkuDetails(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    [DataMember(Index = 1)]
		public string Ec { get; set; }

    [DataMember(Index = 2)]
		public string En { get; set; }

    [DataMember(Index = 3)]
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

    [DataMember(Index = 4)]
		public double Price
		{
			get
			{
				return _price;
			}
			set
			{
				// Because Price is a double, Write sends it whenever this flag is set, including
				// for 0.0 or NaN.
				__isset.price = true;
				this._price = value;
			}
		}

    [DataMember(Index = 5)]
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

    [DataMember(Index = 6)]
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

    #region Nested type: Isset
    [Serializable]
		public struct Isset
		{
			public bool itmid;
			public bool price;
			public bool pricemicros;
			public bool currencycode;
		}
    #endregion

    public void Read (TProtocol iprot)
		{
			bool isset_ec = false;
			bool isset_en = false;
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { break; }
				// Each case accepts its field only with the expected wire type, for example Double
				// for ID 4; a mismatch is skipped and leaves the property and its flag as they
				// were.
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
							Itmid = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.Double) {
							Price = iprot.ReadDouble();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == TType.I64) {
							Pricemicros = iprot.ReadI64();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 6:
						if (field.Type == TType.String) {
							Currencycode = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown IDs are skipped, so a stream carrying extra fields still parses.
					default: 
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			if (!isset_ec)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_en)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("IapSkuDetails");
			oprot.WriteStructBegin(struc);
			// One TField instance is reused; Name, Type and ID are all reassigned before each
			// WriteFieldBegin, so nothing carries over from the previous field.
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
			if (Itmid != null && __isset.itmid) {
				field.Name = "itmid";
				field.Type = TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Itmid);
				oprot.WriteFieldEnd();
			}
			if (__isset.price) {
				field.Name = "price";
				field.Type = TType.Double;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteDouble(Price);
				oprot.WriteFieldEnd();
			}
			if (__isset.pricemicros) {
				field.Name = "pricemicros";
				field.Type = TType.I64;
				field.ID = 5;
				oprot.WriteFieldBegin(field);
				oprot.WriteI64(Pricemicros);
				oprot.WriteFieldEnd();
			}
			if (Currencycode != null && __isset.currencycode) {
				field.Name = "currencycode";
				field.Type = TType.String;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Currencycode);
				oprot.WriteFieldEnd();
			}
			// WriteFieldStop marks the end that Read's loop waits for; without it a reader would
			// treat the bytes that follow as more fields.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString() {
			StringBuilder __sb = new StringBuilder("IapSkuDetails(");
			__sb.Append(", Ec: ");
			__sb.Append(Ec);
			__sb.Append(", En: ");
			__sb.Append(En);
			if (Itmid != null && __isset.itmid) {
				__sb.Append(", Itmid: ");
				__sb.Append(Itmid);
			}
			if (__isset.price) {
				__sb.Append(", Price: ");
				// StringBuilder.Append(double) formats with the current culture, so the Price text
				// can use a comma as the decimal separator on some systems.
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
      __sb.Append(")");
			return __sb.ToString();
		}

  }
}
