/*
 * Carries one required string recording the reason a debug cheat was used. Read requires field 1
 * as a string and skips anything else. Write always emits the reason, and ToString prints it.
 */
using System;

namespace DORTATIA.Protocol.POW
{
	/// <summary>
	/// log of where a debug cheat is used
	/// </summary>
	[Serializable]
	public class DebugCheat : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{

		public DebugCheat() {
		}

		/// <summary>
		/// Sets the only field. With the parameterless constructor, Reason stays null until it is
		/// assigned.
		/// </summary>
		public DebugCheat(string reason) : this() {
			this.Reason = reason;
		}

		/// <summary>
		/// reason for log
		/// </summary>
		[DataMember(Index=1)]
		public string Reason { get; set; }

		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_reason = false;
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A field 1 of any other type is skipped, which leaves the flag false.
						if (field.Type == Thrift.Protocol.TType.String) {
							Reason = iprot.ReadString();
							isset_reason = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// Throws after the struct ends if no string field 1 was received.
			if (!isset_reason)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
		
		/// <summary>
		/// Reason goes out as field 1 whatever its value. There is no presence flag.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DebugCheat");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "reason";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Reason);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("DebugCheat(");
			__sb.Append(", Reason: ");
			__sb.Append(Reason);
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
