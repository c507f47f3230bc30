/*
 * Holds one guild's leaderboard entry, a required integer score and an optional guild profile, and
 * moves it to and from a Thrift protocol stream. Read and Write use the same field IDs, 1 for
 * score and 2 for guildInfo, so the two methods must change together to stay wire-compatible.
 */
namespace DORTATIA.Protocol.Leaderboard
{
  using System;
  using System.Text;
  using Thrift;
  using Thrift.Collections;
  using Thrift.Protocol;
  using Thrift.Transport;

  [Serializable]
  public class GuildLeaderboardPositionInfo : TAbstractBase, TBase {
    private int _score;
    private DORTATIA.Profile.GuildInfo _guildInfo;
    /// <summary>
    /// Tracks only whether GuildInfo was assigned. Score has no flag because it is required and
    /// Write always emits it.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool guildInfo;
    }

    public GuildLeaderboardPositionInfo() {
    }

    public GuildLeaderboardPositionInfo( int score) : this() {
      this.Score = score;
    }

    public int Score {
      get {
        return _score;
      }
      set {
        this._score = value;
      }
    }

    public DORTATIA.Profile.GuildInfo GuildInfo {
      get {
        return _guildInfo;
      }
      set {
        // Assigning the property marks it as set even when the value is null. Write and ToString
        // still skip a null GuildInfo.
        __isset.guildInfo = true;
        this._guildInfo = value;
      }
    }

    public void Read (TProtocol iprot) {
      // A local flag stands in for an isset entry, because the required score is only checked once
      // the loop ends.
      bool isset_score = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              Score = iprot.ReadI32();
              isset_score = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              GuildInfo = new DORTATIA.Profile.GuildInfo();
              GuildInfo.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped, so a stream carrying extra fields still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // A stream that reached Stop without a valid score is rejected with INVALID_DATA. By this
      // point any GuildInfo has already been assigned.
      if (!isset_score)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildLeaderboardPositionInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "score";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Score is written unconditionally, so an unassigned entry goes out as 0.
      oprot.WriteI32(Score);
      oprot.WriteFieldEnd();
      if (GuildInfo != null && __isset.guildInfo) {
        field.Name = "guildInfo";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        GuildInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      var __sb = new StringBuilder("GuildLeaderboardPositionInfo(");
      __sb.Append(", Score: ");
      __sb.Append(Score);
      if (GuildInfo != null && __isset.guildInfo) {
        __sb.Append(", GuildInfo: ");
        __sb.Append(GuildInfo== null ? "<null>" : GuildInfo.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
