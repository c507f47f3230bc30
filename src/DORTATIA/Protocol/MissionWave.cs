/*
 * Describes one wave of a mission: its number, its type, an enemy formation id and the list of
 * enemies in it. All four fields are required. Read decodes them in any order until Stop and
 * throws if any is missing. Write emits them in id order, writing the enemy list as a count
 * followed by each enemy's own struct. ToString prints the four fields.
 */
using System;
using System.Collections.Generic;

namespace DORTATIA.Protocol
{
	[Serializable]
	public class MissionWave : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{

		public MissionWave() {
		}

		/// <summary>
		/// Stores the list reference as given; no copy is made.
		/// </summary>
		public MissionWave(int waveNumber, DORTATIA.Config.MissionWaveType waveType, string enemyFormationId, List<MissionWaveEnemy> enemies) : this() {
			this.WaveNumber = waveNumber;
			this.WaveType = waveType;
			this.EnemyFormationId = enemyFormationId;
			this.Enemies = enemies;
		}

		/// <summary>
		/// Wave number
		/// </summary>
		[DataMember(Index=1)]
		public int WaveNumber { get; set; }

		/// <summary>
		/// wave type
		/// 
		/// <seealso cref="WM.Config.MissionWaveType"/>
		/// </summary>
		[DataMember(Index=2)]
		public DORTATIA.Config.MissionWaveType WaveType { get; set; }

		/// <summary>
		/// enemy formation id
		/// </summary>
		[DataMember(Index=3)]
		public string EnemyFormationId { get; set; }

		/// <summary>
		/// list of monsters
		/// 
		/// <seealso cref="MissionWaveEnemy"/>
		/// </summary>
		[DataMember(Index=4)]
		public List<MissionWaveEnemy> Enemies { get; set; }

		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_waveNumber = false;
			bool isset_waveType = false;
			bool isset_enemyFormationId = false;
			bool isset_enemies = false;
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
							WaveNumber = iprot.ReadI32();
							isset_waveNumber = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.I32) {
							// The int is cast to the enum without range checking, so a value with
							// no named member is accepted as is.
							WaveType = (DORTATIA.Config.MissionWaveType)iprot.ReadI32();
							isset_waveType = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.String) {
							EnemyFormationId = iprot.ReadString();
							isset_enemyFormationId = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						// Wire type List is checked here, but the element type in the list header
						// is not. Each element is read as a MissionWaveEnemy.
						if (field.Type == Thrift.Protocol.TType.List) {
							{
								// A new list replaces any earlier one. For a header count of 3,
								// three enemies are read in stream order and added.
								Enemies = new List<MissionWaveEnemy>();
								Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
								for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
								{
									MissionWaveEnemy _elem6 = new MissionWaveEnemy();
									_elem6.Read(iprot);
									Enemies.Add(_elem6);
								}
								iprot.ReadListEnd();
							}
							// A list with count 0 still counts as present, so a wave with no
							// enemies decodes without error.
							isset_enemies = true;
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
			// All four flags must be true. A field with the right id but the wrong type leaves its
			// flag false and leads to this exception.
			if (!isset_waveNumber)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_waveType)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_enemyFormationId)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_enemies)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
		
		/// <summary>
		/// Every field is written each time, in id order 1 to 4.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MissionWave");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "waveNumber";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(WaveNumber);
			oprot.WriteFieldEnd();
			field.Name = "waveType";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			// The enum goes out as its underlying int, matching the cast in Read.
			oprot.WriteI32((int)WaveType);
			oprot.WriteFieldEnd();
			field.Name = "enemyFormationId";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(EnemyFormationId);
			oprot.WriteFieldEnd();
			field.Name = "enemies";
			field.Type = Thrift.Protocol.TType.List;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			{
				// Enemies must be non-null, because its Count is read here for the list header.
				// The header count must equal the number of elements written next.
				oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Enemies.Count));
				foreach (MissionWaveEnemy _iter7 in Enemies)
				{
					_iter7.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Enemies is appended as the list object itself, so the text shows the list's type name
		/// rather than the individual enemies.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("MissionWave(");
			__sb.Append(", WaveNumber: ");
			__sb.Append(WaveNumber);
			__sb.Append(", WaveType: ");
			__sb.Append(WaveType);
			__sb.Append(", EnemyFormationId: ");
			__sb.Append(EnemyFormationId);
			__sb.Append(", Enemies: ");
			__sb.Append(Enemies);
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
