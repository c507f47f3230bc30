/*
 * Holds one analytics event as a Thrift struct whose fields are all strings: the required Ec and
 * En, defaulted by the constructor, and four optional ones, Id, Iid, Itmtyp and Itmid. Each
 * optional field is tracked by a flag in __isset, and its setter raises that flag. Read assigns
 * through the setters and throws a TProtocolException when field 1 or 2 is absent. Write and
 * ToString include an optional field only when its flag is set and its value is non-null.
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
  /// With only string fields, any optional value can be dropped by setting it to null, which is not
  /// possible for the numeric fields in the other event types.
  /// </summary>
  [Serializable]
	public class InboxClaim : TAbstractBase, TBase
	{
		private string _id;
		private string _iid;
		private string _itmtyp;
		private string _itmid;

		/// <summary>
		/// A default struct, so all four flags start false and only setters or direct assignment
		/// raise them.
		/// </summary>
		public Isset __isset;

    public InboxClaim() {
			this.Ec = "Inbox";
			this.En = "Claim";
    }

    /// <summary>
    /// Overrides the defaults after they are set; passing null for either leaves it null, and Write
    /// still sends it.
    /// </summary>
    public InboxClaim(string ec, string en) : this() {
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
				__isset.id = true;
				this._id = value;
			}
		}

    [DataMember(Index = 4)]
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

    [DataMember(Index = 5)]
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

    #region Nested type: Isset
    [Serializable]
		public struct Isset
		{
			public bool id;
			public bool iid;
			public bool itmtyp;
			public bool itmid;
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
				// Field IDs 3 to 6 are Id, Iid, Itmtyp and Itmid, matching the DataMember Index
				// values; any other ID, or a listed ID with a non-String type, is passed to Skip.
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
					case 6:
						if (field.Type == TType.String) {
							Itmid = iprot.ReadString();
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
			// Ec is checked first, then En; if both are missing, the exception comes from the Ec
			// check, with INVALID_DATA either way.
			if (!isset_ec)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_en)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		/// <summary>
		/// Example: new InboxClaim { Itmid = "x" } writes ec "Inbox", en "Claim", itmid "x" and
		/// then the stop marker; Id, Iid and Itmtyp are left out because their flags were never
		/// raised.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("InboxClaim");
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
			if (Itmid != null && __isset.itmid) {
				field.Name = "itmid";
				field.Type = TType.String;
				field.ID = 6;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Itmid);
				oprot.WriteFieldEnd();
			}
			// The stop field tells a reader such as Read above that no more fields follow.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString() {
			// Uses the same inclusion test as Write, so the text lists exactly the optional fields
			// that would be serialized, for example "InboxClaim(, Ec: Inbox, En: Claim, Itmid:
			// x)".
			StringBuilder __sb = new StringBuilder("InboxClaim(");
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
			if (Itmid != null && __isset.itmid) {
				__sb.Append(", Itmid: ");
				__sb.Append(Itmid);
      }
      __sb.Append(")");
			return __sb.ToString();
		}

  }
}
