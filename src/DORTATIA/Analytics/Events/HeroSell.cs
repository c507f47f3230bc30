/*
 * Models one analytics event as a Thrift struct that can be written to and read back from a
 * TProtocol. Two required strings, Ec and En, get defaults from the constructor and are always
 * written. Each of the five optional properties pairs a private backing field with a flag in
 * __isset, and its setter raises that flag. Write and ToString emit an optional field only when
 * its flag is set and, for strings, the value is non-null. Read assigns through the same setters
 * and rejects a stream that lacks field 1 or 2.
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
	public class HeroSell : TAbstractBase, TBase
	{
		private string _id;
		private string _heroid1;
		private string _iid;
		private string _itmid;
		private long _itmqty;

		/// <summary>
		/// Public, so callers can clear a flag such as __isset.itmqty to keep Write and ToString
		/// from emitting a value that stays stored. A new instance has every flag false and writes
		/// only Ec and En.
		/// </summary>
		public Isset __isset;

    public HeroSell() {
			this.Ec = "Hero";
			this.En = "Sell";
    }

    /// <summary>
    /// Runs the parameterless constructor first, then overwrites its defaults; a null argument is
    /// kept, and Write still emits fields 1 and 2 without any check.
    /// </summary>
    public HeroSell(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    [DataMember(Index = 1)]
		public string Ec { get; set; }

    [DataMember(Index = 2)]
		public string En { get; set; }

    [DataMember(Index = 3)]
		public string Id
		{
			get
			{
				return _id;
			}
			set
			{
				// The flag is raised even for null, but Write and ToString also test for null, so
				// assigning null acts like never setting the field.
				__isset.id = true;
				this._id = value;
			}
		}

    [DataMember(Index = 4)]
		public string Heroid1
		{
			get
			{
				return _heroid1;
			}
			set
			{
				__isset.heroid1 = true;
				this._heroid1 = value;
			}
		}

    [DataMember(Index = 5)]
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

    [DataMember(Index = 7)]
		public long Itmqty
		{
			get
			{
				return _itmqty;
			}
			set
			{
				// A long has no null, so once this flag is set Write emits the value even when it
				// is 0.
				__isset.itmqty = true;
				this._itmqty = value;
			}
		}

    #region Nested type: Isset
    [Serializable]
		public struct Isset
		{
			public bool id;
			public bool heroid1;
			public bool iid;
			public bool itmid;
			public bool itmqty;
		}
    #endregion

    /// <summary>
    /// Consumes fields in stream order until Stop, so a repeated ID keeps its last value. Existing
    /// __isset flags are not cleared first, so a reused instance keeps optional values that the new
    /// stream lacks.
    /// </summary>
    public void Read (TProtocol iprot)
		{
			// Local flags track the required fields because the constructor already filled Ec and
			// En, so their values cannot show whether the stream carried them.
			bool isset_ec = false;
			bool isset_en = false;
			TField field;
			iprot.ReadStructBegin();
			while (true)
			{
				field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop) { break; }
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
							Heroid1 = iprot.ReadString();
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
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// Checked after ReadStructEnd, so fields read before the failure stay assigned on the
			// instance when the exception escapes.
			if (!isset_ec)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_en)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("HeroSell");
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
			if (Heroid1 != null && __isset.heroid1) {
				field.Name = "heroid1";
				field.Type = TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Heroid1);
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
			if (Itmid != null && __isset.itmid) {
				field.Name = "itmid";
				field.Type = TType.String;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Itmid);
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

		public override string ToString() {
			// Every field including Ec is prefixed with ", ", so new HeroSell { Itmqty = 3
			// }.ToString() gives "HeroSell(, Ec: Hero, En: Sell, Itmqty: 3)".
			StringBuilder __sb = new StringBuilder("HeroSell(");
			__sb.Append(", Ec: ");
			__sb.Append(Ec);
			__sb.Append(", En: ");
			__sb.Append(En);
			if (Id != null && __isset.id) {
				__sb.Append(", Id: ");
				__sb.Append(Id);
			}
			if (Heroid1 != null && __isset.heroid1) {
				__sb.Append(", Heroid1: ");
				__sb.Append(Heroid1);
			}
			if (Iid != null && __isset.iid) {
				__sb.Append(", Iid: ");
				__sb.Append(Iid);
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
