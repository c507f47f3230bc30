/*
 * Describes one leaderboard position as a required 64-bit score plus an optional player struct.
 * Field ids begin at 2, so an incoming field 1 falls to the default branch and is skipped. Read
 * tracks the score with a local flag and the player through the __isset flag its setter raises.
 * Write and ToString emit the player only when that flag is set and the value is non-null.
 */
using System;
using DORTATIA.Profile;

namespace DORTATIA.Protocol.Leaderboard
{
	/// <summary>
	/// Used in leaderboard fetch pages and fetching a single entry
	/// </summary>
	[Serializable]
	public class LeaderboardPositionInfo : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{

		public LeaderboardPositionInfo() {
		}

		/// <summary>
		/// Sets only the score. The player stays unflagged and is left out of Write.
		/// </summary>
		public LeaderboardPositionInfo(long score) : this() {
			this.Score = score;
		}

		private SocialBasicInfo _player;
		[DataMember(Index=2)]
		public SocialBasicInfo Player
		{
			get {
				return _player;
			}
			// Any assignment raises the flag, including null. Write still skips a null Player.
			set {
				__isset.player = true;
				this._player = value;
			}
		}

		[DataMember(Index=3)]
		public long Score { get; set; }


		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool player;
		}

		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_score = false;
			iprot.ReadStructBegin();
			while (true)
			{
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					// A new SocialBasicInfo is assigned through the setter, which raises the flag,
					// and then reads its own struct from the same stream.
					case 2:
						if (field.Type == Thrift.Protocol.TType.Struct) {
							Player = new SocialBasicInfo();
							Player.Read(iprot);
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I64) {
							Score = iprot.ReadI64();
							isset_score = true;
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
			// Only the score is required. A position without a player decodes without error.
			if (!isset_score)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
		
		/// <summary>
		/// The player, if present, is written before the score so that fields stay in id order.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LeaderboardPositionInfo");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			if (Player != null && __isset.player) {
				field.Name = "player";
				field.Type = Thrift.Protocol.TType.Struct;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				Player.Write(oprot);
				oprot.WriteFieldEnd();
			}
			field.Name = "score";
			field.Type = Thrift.Protocol.TType.I64;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteI64(Score);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// The __first flag keeps a separator from appearing before the first field that is
		/// actually printed.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("LeaderboardPositionInfo(");
			bool __first = true;
			if (Player != null && __isset.player) {
				if(!__first) { __sb.Append(", "); }
				__first = false;
				__sb.Append("Player: ");
				__sb.Append(Player == null ? "<null>" : Player.ToString());
			}
			if(!__first) { __sb.Append(", "); }
			__sb.Append("Score: ");
			__sb.Append(Score);
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
