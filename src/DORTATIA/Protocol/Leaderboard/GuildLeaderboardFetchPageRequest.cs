/*
 * Carries a guild leaderboard page request over Thrift: one required guild leaderboard id plus an
 * optional page id, league id and division id. Read fills the object from a protocol stream, Write
 * sends it out in field-id order 1 to 4, and ToString prints the same fields. The optional fields
 * share the __isset flags. Each property setter raises its flag, Read assigns through those
 * setters, and Write and ToString include an optional field only when its flag is up and, for
 * strings, the value is non-null.
 */
using System;

namespace DORTATIA.Protocol.Leaderboard
{
	[Serializable]
	public class GuildLeaderboardFetchPageRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
	{

		public GuildLeaderboardFetchPageRequest() {
		}

		/// <summary>
		/// Sets only the required id. The optional flags stay false, so Write leaves those fields
		/// out until their setters run.
		/// </summary>
		public GuildLeaderboardFetchPageRequest(string guildLeaderboardId) : this() {
			this.GuildLeaderboardId = guildLeaderboardId;
		}

		[DataMember(Index=1)]
		public string GuildLeaderboardId { get; set; }

		private string _pageId;
		[DataMember(Index=2)]
		public string PageId
		{
			get {
				return _pageId;
			}
			// Any assignment raises the flag, including null. A null PageId is still left out by
			// Write and ToString because they also check for null.
			set {
				__isset.pageId = true;
				this._pageId = value;
			}
		}


		private string _guildLeaderboardLeagueId;
		[DataMember(Index=3)]
		public string GuildLeaderboardLeagueId
		{
			get {
				return _guildLeaderboardLeagueId;
			}
			set {
				__isset.guildLeaderboardLeagueId = true;
				this._guildLeaderboardLeagueId = value;
			}
		}


		private int _divisionId;
		[DataMember(Index=4)]
		public int DivisionId
		{
			get {
				return _divisionId;
			}
			// The flag, not the value, decides output. A DivisionId explicitly set to 0 is
			// written, while one never set (also 0) is omitted.
			set {
				__isset.divisionId = true;
				this._divisionId = value;
			}
		}


		/// <summary>
		/// This field is public, so callers can clear a flag directly. Clearing a flag drops that
		/// field from Write and ToString even though the backing value is kept.
		/// </summary>
		public Isset __isset;
		[Serializable]
		public struct Isset {
			public bool pageId;
			public bool guildLeaderboardLeagueId;
			public bool divisionId;
		}

		public void Read (Thrift.Protocol.TProtocol iprot)
		{
			// Only the required field needs a local flag here; the optional ones record their
			// presence through the setters.
			bool isset_guildLeaderboardId = false;
			iprot.ReadStructBegin();
			while (true)
			{
				// Fields may arrive in any order. The loop keeps decoding field headers until the
				// Stop marker ends the struct.
				Thrift.Protocol.TField field = iprot.ReadFieldBegin();
				if (field.Type == Thrift.Protocol.TType.Stop) { 
					break;
				}
				switch (field.ID)
				{
					case 1:
						// A field with the expected id but a different wire type is skipped, not
						// rejected, so it counts as absent.
						if (field.Type == Thrift.Protocol.TType.String) {
							GuildLeaderboardId = iprot.ReadString();
							isset_guildLeaderboardId = true;
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 2:
						if (field.Type == Thrift.Protocol.TType.String) {
							PageId = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 3:
						if (field.Type == Thrift.Protocol.TType.String) {
							GuildLeaderboardLeagueId = iprot.ReadString();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 4:
						if (field.Type == Thrift.Protocol.TType.I32) {
							DivisionId = iprot.ReadI32();
						} else { 
							Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					// Unknown field ids are skipped, so a stream carrying extra fields still
					// decodes.
					default: 
						Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// This check runs only after the whole struct has been consumed. When it throws, the
			// stream is already past this struct.
			if (!isset_guildLeaderboardId)
				throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
		
		/// <summary>
		/// Field 1 is written every time, with no flag or null check.
		/// </summary>
		public void Write(Thrift.Protocol.TProtocol oprot) {
			Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GuildLeaderboardFetchPageRequest");
			oprot.WriteStructBegin(struc);
			Thrift.Protocol.TField field = new Thrift.Protocol.TField();
			field.Name = "guildLeaderboardId";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(GuildLeaderboardId);
			oprot.WriteFieldEnd();
			if (PageId != null && __isset.pageId) {
				field.Name = "pageId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(PageId);
				oprot.WriteFieldEnd();
			}
			if (GuildLeaderboardLeagueId != null && __isset.guildLeaderboardLeagueId) {
				field.Name = "guildLeaderboardLeagueId";
				field.Type = Thrift.Protocol.TType.String;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GuildLeaderboardLeagueId);
				oprot.WriteFieldEnd();
			}
			// An int has no null case, so the presence flag alone decides whether field 4 is sent.
			if (__isset.divisionId) {
				field.Name = "divisionId";
				field.Type = Thrift.Protocol.TType.I32;
				field.ID = 4;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32(DivisionId);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Optional fields appear here under the same rules Write uses, so the printed text matches
		/// what would go on the wire.
		/// </summary>
		public override string ToString() {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder("GuildLeaderboardFetchPageRequest(");
			__sb.Append(", GuildLeaderboardId: ");
			__sb.Append(GuildLeaderboardId);
			if (PageId != null && __isset.pageId) {
				__sb.Append(", PageId: ");
				__sb.Append(PageId);
			}
			if (GuildLeaderboardLeagueId != null && __isset.guildLeaderboardLeagueId) {
				__sb.Append(", GuildLeaderboardLeagueId: ");
				__sb.Append(GuildLeaderboardLeagueId);
			}
			if (__isset.divisionId) {
				__sb.Append(", DivisionId: ");
				__sb.Append(DivisionId);
			}
			__sb.Append(")");
			return __sb.ToString();
		}

	}

}
