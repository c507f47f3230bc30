/*
 * Holds one player's standing on a leaderboard and converts it to and from a Thrift protocol
 * stream. Read accepts the incoming fields in whatever order they arrive. It keeps per-call flags
 * for the seven required fields and throws once the struct ends if any of them is missing. Write
 * emits the fields in ascending ID order. The one optional field, the pending league ID, is
 * tracked through the shared __isset flags, which its setter raises and which Write and ToString
 * check before including it.
 */
namespace DORTATIA.Profile
{
  using Thrift;
  using System;
  using System.Text;
  using Thrift.Protocol;

  /// <summary>
  /// Represents user's league while in the leaderboard
  ///  </summary>

  [Serializable]
  public class Leaderboard : TAbstractBase, TBase
  {
    /// <summary>
    /// Records which optional fields have been assigned. As a struct field of the class it starts
    /// with every flag false, so a fresh object writes no optional fields.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool pendingLeaderboardLeagueId;
    }

    public Leaderboard() {
    }

    /// <summary>
    /// Fills every required field but not the pending league ID, so
    /// __isset.pendingLeaderboardLeagueId stays false and Write omits field 15 until that property
    /// is set.
    /// </summary>
    public Leaderboard(string leaderboardId, string leaderboardLeagueId, int totalPlayers, int yourPlacement, int divisionId, bool finished, long yourScore) : this() {
      this.LeaderboardId = leaderboardId;
      this.LeaderboardLeagueId = leaderboardLeagueId;
      this.TotalPlayers = totalPlayers;
      this.YourPlacement = yourPlacement;
      this.DivisionId = divisionId;
      this.Finished = finished;
      this.YourScore = yourScore;
    }

    /// <summary>
    /// The Index values on these properties match the field IDs used in Read and Write.
    /// </summary>
    [DataMemberAttribute(Index = 1)]
    public string LeaderboardId { get; set; }

    [DataMemberAttribute(Index = 2)]
    public string LeaderboardLeagueId { get; set; }

    [DataMemberAttribute(Index = 10)]
    public int TotalPlayers { get; set; }

    [DataMemberAttribute(Index = 11)]
    public int YourPlacement { get; set; }

    [DataMemberAttribute(Index = 13)]
    public int DivisionId { get; set; }

    [DataMemberAttribute(Index = 14)]
    public bool Finished { get; set; }

    private string _pendingLeaderboardLeagueId;
    [DataMemberAttribute(Index = 15)]
    public string PendingLeaderboardLeagueId {
      get {
        return _pendingLeaderboardLeagueId;
      }
      // Any assignment raises the flag, even an assignment of null. Write still skips the field
      // when the value is null, and no code here clears the flag again.
      set {
        __isset.pendingLeaderboardLeagueId = true;
        this._pendingLeaderboardLeagueId = value;
      }
    }

    [DataMemberAttribute(Index = 16)]
    public long YourScore { get; set; }

    public Leaderboard.Isset __isset;  

    /// <summary>
    /// Each field is matched on both its ID and its wire type, so a known ID carrying an unexpected
    /// type is skipped like an unknown ID. A repeated ID overwrites the earlier value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      // Unlike __isset, these flags are local to one call and only mark which required fields were
      // seen in this stream.
      bool isset_leaderboardId = false;
      bool isset_leaderboardLeagueId = false;
      bool isset_totalPlayers = false;
      bool isset_yourPlacement = false;
      bool isset_divisionId = false;
      bool isset_finished = false;
      bool isset_yourScore = false;
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // A Stop marker ends the struct, and it is the only way out of this loop.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              LeaderboardId = iprot.ReadString();
              isset_leaderboardId = true;
            } else { 
              // Skipping a mistyped field leaves its flag false, so the missing-field check below
              // throws even though the ID was present.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              LeaderboardLeagueId = iprot.ReadString();
              isset_leaderboardLeagueId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              TotalPlayers = iprot.ReadI32();
              isset_totalPlayers = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              YourPlacement = iprot.ReadI32();
              isset_yourPlacement = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              DivisionId = iprot.ReadI32();
              isset_divisionId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.Bool) {
              Finished = iprot.ReadBool();
              isset_finished = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.String) {
              // The optional field goes through the property setter, which raises
              // __isset.pendingLeaderboardLeagueId, so Write sends field 15 back out for an object
              // read this way.
              PendingLeaderboardLeagueId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I64) {
              YourScore = iprot.ReadI64();
              isset_yourScore = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are consumed and discarded, so data carrying extra fields can still be
          // read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after ReadStructEnd, so the whole struct is consumed before it is
      // rejected. Properties already assigned by this call keep their values when it throws.
      if (!isset_leaderboardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leaderboardLeagueId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_totalPlayers)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_yourPlacement)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_divisionId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_finished)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_yourScore)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// The required int, bool and long fields are written unconditionally, so an object built with
    /// the parameterless constructor sends 0 and false for them.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Leaderboard");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "leaderboardId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LeaderboardId);
      oprot.WriteFieldEnd();
      field.Name = "leaderboardLeagueId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LeaderboardLeagueId);
      oprot.WriteFieldEnd();
      field.Name = "totalPlayers";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TotalPlayers);
      oprot.WriteFieldEnd();
      field.Name = "yourPlacement";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(YourPlacement);
      oprot.WriteFieldEnd();
      field.Name = "divisionId";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DivisionId);
      oprot.WriteFieldEnd();
      field.Name = "finished";
      field.Type = TType.Bool;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Finished);
      oprot.WriteFieldEnd();
      // Both conditions must hold: a value that is set but null, or a non-null value whose flag is
      // false, is left out.
      if (PendingLeaderboardLeagueId != null && __isset.pendingLeaderboardLeagueId) {
        field.Name = "pendingLeaderboardLeagueId";
        field.Type = TType.String;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PendingLeaderboardLeagueId);
        oprot.WriteFieldEnd();
      }
      field.Name = "yourScore";
      field.Type = TType.I64;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(YourScore);
      oprot.WriteFieldEnd();
      // This Stop marker is what ends the reader's loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Leaderboard(");
      __sb.Append(", LeaderboardId: ");
      __sb.Append(LeaderboardId);
      __sb.Append(", LeaderboardLeagueId: ");
      __sb.Append(LeaderboardLeagueId);
      __sb.Append(", TotalPlayers: ");
      __sb.Append(TotalPlayers);
      __sb.Append(", YourPlacement: ");
      __sb.Append(YourPlacement);
      __sb.Append(", DivisionId: ");
      __sb.Append(DivisionId);
      __sb.Append(", Finished: ");
      __sb.Append(Finished);
      // Uses the same condition as Write, so the text shows the pending league ID only when it
      // would also be serialized.
      if (PendingLeaderboardLeagueId != null && __isset.pendingLeaderboardLeagueId) {
        __sb.Append(", PendingLeaderboardLeagueId: ");
        __sb.Append(PendingLeaderboardLeagueId);
      }
      __sb.Append(", YourScore: ");
      __sb.Append(YourScore);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
