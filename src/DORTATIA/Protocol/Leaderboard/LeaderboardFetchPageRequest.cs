/*
 * Carries a request for one page of a leaderboard. It holds three required fields (leaderboard id,
 * league id, division id) and an optional page id. Read decodes fields in any order until Stop and
 * throws unless all three required fields arrived. Write emits the required fields unconditionally
 * and the page id only when its flag is set and the value is non-null. The __isset flag for PageId
 * is raised by the property setter, which Read also uses.
 */
using System;

namespace DORTATIA.Protocol.Leaderboard
{

	[Serializable]
	public class LeaderboardFetchPageRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{

		public LeaderboardFetchPageRequest() {
		}

		/// <summary>
		/// Sets the three required fields. PageId is left unflagged, so the first page request goes
		/// out without it.
		/// </summary>
		public LeaderboardFetchPageRequest(string leaderboardId, string leaderboardLeagueId, int divisionId) : this() {
			this.LeaderboardId = leaderboardId;
			this.LeaderboardLeagueId = leaderboardLeagueId;
			this.DivisionId = divisionId;
		}

		[DataMember(Index=1)]
		public string LeaderboardId { get; set; }

		[DataMember(Index=2)]
		public string LeaderboardLeagueId { get; set; }

		/// <summary>
		/// division_id =&gt; 0 for absolute league
		/// </summary>
		[DataMember(Index=3)]
		public int DivisionId { get; set; }

		private string _pageId;
		[DataMember(Index=4)]
		public string PageId
		{
			get {
				return _pageId;
			}
			// Raises the flag on any assignment, including null. Write still leaves out a null
			// PageId.
			set {
				__isset.pageId = true;
				this._pageId = value;
			}
		}


		/// <summary>
		/// Only PageId is optional, so this struct has a single flag.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool pageId;
		}

		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			bool isset_leaderboardId = false;
			bool isset_leaderboardLeagueId = false;
			// DivisionId defaults to 0, so only this flag can tell a received 0 from a missing
			// field.
			bool isset_divisionId = false;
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
						if (field.Type == Thrift.Protocol.TType.String) {
							LeaderboardId = iprot.ReadString();
							isset_leaderboardId = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							LeaderboardLeagueId = iprot.ReadString();
							isset_leaderboardLeagueId = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.I32) {
							DivisionId = iprot.ReadI32();
							isset_divisionId = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// This assignment goes through the PageId setter, so a received page id raises
					// __isset.pageId.
					case 4:
						if (field.Type == Thrift.Protocol.TType.String) {
							PageId = iprot.ReadString();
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
			// Each required flag is checked after the struct ends. Any required field missing or
			// sent with the wrong type makes Read throw.
			if (!isset_leaderboardId)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_leaderboardLeagueId)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
			if (!isset_divisionId)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
		
		/// <summary>
		/// With PageId never set, Write emits fields 1, 2 and 3 and then Stop. After PageId = "x"
		/// is assigned, field 4 follows field 3.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LeaderboardFetchPageRequest");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "leaderboardId";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(LeaderboardId);
			oprot.WriteFieldEnd();
			field.Name = "leaderboardLeagueId";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(LeaderboardLeagueId);
			oprot.WriteFieldEnd();
			field.Name = "divisionId";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(DivisionId);
			oprot.WriteFieldEnd();
			if (PageId != null && __isset.pageId) {
				field.Name = "pageId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(PageId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// The three required fields are always printed. PageId is printed only under the same flag
		/// and null check that Write uses.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("LeaderboardFetchPageRequest(");
			__sb.Append(", LeaderboardId: ");
			__sb.Append(LeaderboardId);
			__sb.Append(", LeaderboardLeagueId: ");
			__sb.Append(LeaderboardLeagueId);
			__sb.Append(", DivisionId: ");
			__sb.Append(DivisionId);
			if (PageId != null && __isset.pageId) {
				__sb.Append(", PageId: ");
				__sb.Append(PageId);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
