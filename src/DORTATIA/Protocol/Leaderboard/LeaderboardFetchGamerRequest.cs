/*
 * Carries a request for one gamer's entry on a leaderboard, made of two required strings: the
 * leaderboard id and the gamer id. There are no optional fields and no presence flags. Read
 * decodes fields until the Stop marker and throws if either id was not received. Write always
 * emits both ids in id order, and ToString prints them.
 */
using System;
using DORTATIA.Config;

namespace DORTATIA.Protocol.Leaderboard
{
	[Serializable]
	public class LeaderboardFetchGamerRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{

		public LeaderboardFetchGamerRequest() {
		}

		/// <summary>
		/// This constructor fills both required fields. An object built with the parameterless
		/// constructor has both set to null until they are assigned.
		/// </summary>
		public LeaderboardFetchGamerRequest(string leaderboardId, string gamerId) : this() {
			this.LeaderboardId = leaderboardId;
			this.GamerId = gamerId;
		}

		[DataMember(Index=1)]
		public string LeaderboardId { get; set; }

		[DataMember(Index=2)]
		public string GamerId { get; set; }

		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_leaderboardId = false;
			bool isset_gamerId = false;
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
						// A field with the right id but the wrong type is skipped. Its flag then
						// stays false, and Read throws at the end.
						if (field.Type == Thrift.Protocol.TType.String) {
							LeaderboardId = iprot.ReadString();
							isset_leaderboardId = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							GamerId = iprot.ReadString();
							isset_gamerId = true;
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
			// Both flags are checked only after ReadStructEnd, so a missing id is reported once
			// the whole struct has been consumed.
			if (!isset_leaderboardId)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_gamerId)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
		
		/// <summary>
		/// Both fields are written every time, whatever their values, because neither is tracked as
		/// optional.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LeaderboardFetchGamerRequest");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "leaderboardId";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(LeaderboardId);
			oprot.WriteFieldEnd();
			field.Name = "gamerId";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(GamerId);
			oprot.WriteFieldEnd();
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("LeaderboardFetchGamerRequest(");
			__sb.Append(", LeaderboardId: ");
			__sb.Append(LeaderboardId);
			__sb.Append(", GamerId: ");
			__sb.Append(GamerId);
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
