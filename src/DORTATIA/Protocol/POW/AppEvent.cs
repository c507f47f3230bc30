/*
 * Carries a single enum value recording an app event, such as an open or a wake-up. Read requires
 * field 1 as an I32 and casts it to AppEventType. Write sends the enum as its int, and ToString
 * prints its name.
 */
using System;

namespace DORTATIA.Protocol.POW
{
	/// <summary>
	/// Struct to track how often the app is opened/ wakeups.
	/// </summary>
	[Serializable]
	public class AppEvent : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{

		public AppEvent() {
		}

		/// <summary>
		/// Sets the only field. The parameterless constructor leaves Type at the enum's default
		/// value.
		/// </summary>
		public AppEvent(AppEventType type) : this() {
			this.Type = type;
		}

		/// <summary>
		/// 
		/// <seealso cref="AppEventType"/>
		/// </summary>
		[DataMember(Index=1)]
		public AppEventType Type { get; set; }

		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_type = false;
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
						if (field.Type == Thrift.Protocol.TType.I32) {
							// The cast does not check that the int names a defined AppEventType
							// member.
							Type = (AppEventType)iprot.ReadI32();
							isset_type = true;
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
			// Throws if field 1 was missing or arrived with a non-I32 type.
			if (!isset_type)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
		
		/// <summary>
		/// Write has no presence check; the type is always emitted as field 1.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AppEvent");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "type";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32((int)Type);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("AppEvent(");
			__sb.Append(", Type: ");
			__sb.Append(Type);
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
