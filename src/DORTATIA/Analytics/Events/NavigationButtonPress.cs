/*
 * Carries a navigation analytics event with two required strings and two optional strings, encoded
 * to and from a Thrift protocol. Setters for the optional strings raise flags in __isset. Write
 * and ToString emit an optional field only when its flag is raised and its value is non-null. Read
 * throws INVALID_DATA unless both required strings arrive with string type.
 */
using System;
using System.Linq;
using System.Text;
using Thrift.Protocol;
namespace DORTATIA.Analytics.Events
{
	[Serializable]
	public class NavigationButtonPress : global::Thrift.Protocol.TAbstractBase, global::Thrift.Protocol.TBase
	{
		/// <summary>
		/// The defaults make a new instance writable with only the required fields filled.
		/// </summary>
		public NavigationButtonPress()
		{
			Ec = "Navigation";
			En = "ButtonPress";
		}

		public NavigationButtonPress(string ec, string en) : this()
		{
			Ec = ec;
			En = en;
		}

		[DataMember(Index=1)]
		public string Ec { get; set; }

		[DataMember(Index=2)]
		public string En { get; set; }

		private string _details;

		[DataMember(Index=3)]
		public string Details
		{
			get
			{
				return _details;
			}
			// Assigning null still raises the flag, yet the null check in Write keeps the field
			// out of the output.
			set
			{
				__isset.details = true;
				this._details = value;
			}
		}

		private string _reason;

		[DataMember(Index=4)]
		public string Reason
		{
			get
			{
				return _reason;
			}
			set
			{
				__isset.reason = true;
				this._reason = value;
			}
		}


		/// <summary>
		/// Flags start false; Read sets them through the property setters and never clears them.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool details;
			public bool reason;
		}

		public void Read (TProtocol iprot)
		{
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
				// Fields with the wrong type or an unknown ID are skipped, leaving properties as
				// they were.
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
							Details = iprot.ReadString();
						} else { 
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == TType.String) {
							Reason = iprot.ReadString();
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
			// Checked after the struct end, so the stream is fully consumed before the input is
			// rejected.
			if (!isset_ec)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_en)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		/// <summary>
		/// Writes fields in ID order and closes with Stop, which Read needs in order to leave its
		/// loop.
		/// </summary>
		public void Write(TProtocol oprot) {
			TStruct struc = new TStruct("NavigationButtonPress");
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
			if (Details != null && __isset.details) {
				field.Name = "details";
				field.Type = TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Details);
				oprot.WriteFieldEnd();
			}
			if (Reason != null && __isset.reason) {
				field.Name = "reason";
				field.Type = TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(Reason);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Example: with Reason set to "x" and Details unset, the output is
		/// "NavigationButtonPress(, Ec: Navigation, En: ButtonPress, Reason: x)".
		/// </summary>
		public override string ToString() {
			StringBuilder __sb = new StringBuilder("NavigationButtonPress(");
			__sb.Append(", Ec: ");
			__sb.Append(Ec);
			__sb.Append(", En: ");
			__sb.Append(En);
			if (Details != null && __isset.details) {
				__sb.Append(", Details: ");
				__sb.Append(Details);
			}
			if (Reason != null && __isset.reason) {
				__sb.Append(", Reason: ");
				__sb.Append(Reason);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
