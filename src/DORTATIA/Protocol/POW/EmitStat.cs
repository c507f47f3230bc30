/*
 * Records how one stat of one hero was computed: a hero index, the stat kind, the base value, the
 * list of applied modifiers and the final value. All five fields are required. Read decodes them
 * until Stop and throws if any is missing. Write emits them in id order, writing the modifier list
 * as a count followed by each HeroStatModified's own struct. ToString prints all five fields.
 */
using System;
using System.Collections.Generic;
using DORTATIA.Config;

namespace DORTATIA.Protocol.POW
{
	/// <summary>
	/// Used to track the calculation process for a single stat.
	/// </summary>
	[Serializable]
	public class EmitStat : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{

		public EmitStat() {
		}

		/// <summary>
		/// Stores the mods list reference as given; no copy is made.
		/// </summary>
		public EmitStat(sbyte heroIdx, DORTATIA.Config.HeroStat stat, double baseValue, List<HeroStatModified> mods, double finalValue) : this() {
			this.HeroIdx = heroIdx;
			this.Stat = stat;
			this.BaseValue = baseValue;
			this.Mods = mods;
			this.FinalValue = finalValue;
		}

		/// <summary>
		/// This is a signed byte, so it holds -128 to 127 and travels as a single Byte field.
		/// </summary>
		[DataMember(Index=1)]
		public sbyte HeroIdx { get; set; }

		/// <summary>
		/// 
		/// <seealso cref="WM.Config.HeroStat"/>
		/// </summary>
		[DataMember(Index=2)]
		public DORTATIA.Config.HeroStat Stat { get; set; }

		/// <summary>
		/// BaseValue and FinalValue are both sent as Doubles. Nothing here checks that the mods
		/// actually lead from one to the other.
		/// </summary>
		[DataMember(Index=3)]
		public double BaseValue { get; set; }

		[DataMember(Index=4)]
		public List<HeroStatModified> Mods { get; set; }

		[DataMember(Index=5)]
		public double FinalValue { get; set; }

		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_heroIdx = false;
			bool isset_stat = false;
			bool isset_baseValue = false;
			bool isset_mods = false;
			bool isset_finalValue = false;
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
						// Only the Byte wire type is accepted for the hero index; a wider integer
						// type is skipped.
						if (field.Type == Thrift.Protocol.TType.Byte) {
							HeroIdx = iprot.ReadByte();
							isset_heroIdx = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							// The cast does not check that the int names a defined HeroStat
							// member.
							Stat = (DORTATIA.Config.HeroStat)iprot.ReadI32();
							isset_stat = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.Double) {
							BaseValue = iprot.ReadDouble();
							isset_baseValue = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								// A new list replaces any earlier one. For a header count of 2,
								// two modifiers are read in stream order.
								Mods = new List<HeroStatModified>();
								Thrift.Protocol.TList _list9 = iprot.ReadListBegin();
								for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
								{
									HeroStatModified _elem11 = new HeroStatModified();
									_elem11.Read(iprot);
									Mods.Add(_elem11);
								}
								iprot.ReadListEnd();
							}
							// An empty list still marks the field present, so a stat with no
							// modifiers is valid.
							isset_mods = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 5:
						if (field.Type == Thrift.Protocol.TType.Double) {
							FinalValue = iprot.ReadDouble();
							isset_finalValue = true;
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
			// Each of the five flags is checked after the struct ends. A missing field or a
			// wrong-type field causes the same exception.
			if (!isset_heroIdx)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_stat)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_baseValue)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_mods)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_finalValue)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
		
		/// <summary>
		/// Write is the reverse of Read: all five fields are written in id order with no presence
		/// checks.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EmitStat");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "heroIdx";
			field.Type = Thrift.Protocol.TType.Byte;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteByte(HeroIdx);
			oprot.WriteFieldEnd();
			field.Name = "stat";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32((int)Stat);
			oprot.WriteFieldEnd();
			field.Name = "baseValue";
			field.Type = Thrift.Protocol.TType.Double;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(BaseValue);
			oprot.WriteFieldEnd();
			field.Name = "mods";
			field.Type = Thrift.Protocol.TType.List;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			{
				// Mods must be non-null, because its Count is read for the list header. The count
				// written must match the number of modifiers that follow.
				oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Mods.Count));
				foreach (HeroStatModified _iter12 in Mods)
				{
					_iter12.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
			field.Name = "finalValue";
			field.Type = Thrift.Protocol.TType.Double;
			field.ID = 5;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(FinalValue);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Mods is appended as the list object itself, so the text shows the list's type name
		/// rather than the modifiers.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("EmitStat(");
			__sb.Append(", HeroIdx: ");
			__sb.Append(HeroIdx);
			__sb.Append(", Stat: ");
			__sb.Append(Stat);
			__sb.Append(", BaseValue: ");
			__sb.Append(BaseValue);
			__sb.Append(", Mods: ");
			__sb.Append(Mods);
			__sb.Append(", FinalValue: ");
			__sb.Append(FinalValue);
			__sb.Append(")");
			return __sb.ToString();
		}

	}
}
