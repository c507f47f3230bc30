/*
 * Holds six polling intervals, in seconds, as doubles and moves them to and from a Thrift protocol
 * stream. Read and Write use the same field IDs and wire types: 10, 11, 20, 21, 31 and 32, all
 * Double. All six fields are required. Read throws if any is absent, and Write always emits all
 * six.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Linq;
using System.Net.Sockets;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config 									
{
  /// <summary>
  /// Has no optional fields and so no isset tracking. Every property is a plain auto-property that
  /// Write serializes unconditionally.
  /// </summary>
  [Serializable]
  public class PollSettings : TAbstractBase, TBase
  {

    /// <summary>
    /// Leaves all six intervals at 0.0. Read then fills them from the stream.
    /// </summary>
    public PollSettings() {
    }

    /// <summary>
    /// Sets all six required intervals in one call, so the instance can be written at once without
    /// a later Read.
    /// </summary>
    public PollSettings(double socialIntervalSeconds, double socialIntervalFrequentSeconds, double raidBossIntervalSeconds, double raidBossIntervalFrequentSeconds, double guildChatIntervalFrequentSeconds, double guildWarMatchDetailsSeconds) : this() {
      this.SocialIntervalSeconds = socialIntervalSeconds;
      this.SocialIntervalFrequentSeconds = socialIntervalFrequentSeconds;
      this.RaidBossIntervalSeconds = raidBossIntervalSeconds;
      this.RaidBossIntervalFrequentSeconds = raidBossIntervalFrequentSeconds;
      this.GuildChatIntervalFrequentSeconds = guildChatIntervalFrequentSeconds;
      this.GuildWarMatchDetailsSeconds = guildWarMatchDetailsSeconds;
    }

    /// <summary>
    /// Each DataMember Index equals the Thrift field ID that Read and Write use for the same
    /// property.
    /// </summary>
    [DataMember(Index = 10)]
    public double SocialIntervalSeconds { get; set; }

    [DataMember(Index = 11)]
    public double SocialIntervalFrequentSeconds { get; set; }

    [DataMember(Index = 20)]
    public double RaidBossIntervalSeconds { get; set; }

    [DataMember(Index = 21)]
    public double RaidBossIntervalFrequentSeconds { get; set; }

    [DataMember(Index = 31)]
    public double GuildChatIntervalFrequentSeconds { get; set; }

    [DataMember(Index = 32)]
    public double GuildWarMatchDetailsSeconds { get; set; }

    /// <summary>
    /// Fills the properties from iprot field by field until the Stop marker, then checks that every
    /// required ID was seen. A property assigned before a later check throws keeps its new value,
    /// so a failed Read can leave a partly overwritten instance.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These local flags record presence per call, not per instance. Each Read starts with all
      // six unset, even if the properties already hold values from earlier.
      bool isset_socialIntervalSeconds = false;
      bool isset_socialIntervalFrequentSeconds = false;
      bool isset_raidBossIntervalSeconds = false;
      bool isset_raidBossIntervalFrequentSeconds = false;
      bool isset_guildChatIntervalFrequentSeconds = false;
      bool isset_guildWarMatchDetailsSeconds = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // Stop ends the struct. No ReadFieldEnd is called for it, which matches the Write side
        // ending with WriteFieldStop.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          // The ID must match and the wire type must be Double. A field 10 sent as I32, for
          // example, is skipped and never marks socialIntervalSeconds as set, so Read later throws
          // INVALID_DATA for it.
          case 10:
            if (field.Type == TType.Double) {
              SocialIntervalSeconds = iprot.ReadDouble();
              isset_socialIntervalSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Double) {
              SocialIntervalFrequentSeconds = iprot.ReadDouble();
              isset_socialIntervalFrequentSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Double) {
              RaidBossIntervalSeconds = iprot.ReadDouble();
              isset_raidBossIntervalSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.Double) {
              RaidBossIntervalFrequentSeconds = iprot.ReadDouble();
              isset_raidBossIntervalFrequentSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.Double) {
              GuildChatIntervalFrequentSeconds = iprot.ReadDouble();
              isset_guildChatIntervalFrequentSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.Double) {
              GuildWarMatchDetailsSeconds = iprot.ReadDouble();
              isset_guildWarMatchDetailsSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped rather than rejected, so a stream with extra fields still
          // parses as long as the six required ones are present.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Runs only after the whole struct is consumed. A stream carrying IDs 10 to 31 but no 32
      // reads to its end and then fails here on GuildWarMatchDetailsSeconds.
      if (!isset_socialIntervalSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_socialIntervalFrequentSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_raidBossIntervalSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_raidBossIntervalFrequentSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guildChatIntervalFrequentSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guildWarMatchDetailsSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes all six doubles in ascending ID order. One TField instance is reused, and its Name,
    /// Type and ID are reset before each WriteFieldBegin.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PollSettings");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "socialIntervalSeconds";
      field.Type = TType.Double;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(SocialIntervalSeconds);
      oprot.WriteFieldEnd();
      field.Name = "socialIntervalFrequentSeconds";
      field.Type = TType.Double;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(SocialIntervalFrequentSeconds);
      oprot.WriteFieldEnd();
      field.Name = "raidBossIntervalSeconds";
      field.Type = TType.Double;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(RaidBossIntervalSeconds);
      oprot.WriteFieldEnd();
      field.Name = "raidBossIntervalFrequentSeconds";
      field.Type = TType.Double;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(RaidBossIntervalFrequentSeconds);
      oprot.WriteFieldEnd();
      field.Name = "guildChatIntervalFrequentSeconds";
      field.Type = TType.Double;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(GuildChatIntervalFrequentSeconds);
      oprot.WriteFieldEnd();
      field.Name = "guildWarMatchDetailsSeconds";
      field.Type = TType.Double;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(GuildWarMatchDetailsSeconds);
      oprot.WriteFieldEnd();
      // The Stop marker is what ends Read's loop on the receiving side. Without it a reader would
      // keep consuming bytes as field headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line dump of all six intervals in declaration order. The result is for display
    /// only and is not read back by Read.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PollSettings(");
      __sb.Append(", SocialIntervalSeconds: ");
      __sb.Append(this.SocialIntervalSeconds);
      __sb.Append(", SocialIntervalFrequentSeconds: ");
      __sb.Append(this.SocialIntervalFrequentSeconds);
      __sb.Append(", RaidBossIntervalSeconds: ");
      __sb.Append(this.RaidBossIntervalSeconds);
      __sb.Append(", RaidBossIntervalFrequentSeconds: ");
      __sb.Append(this.RaidBossIntervalFrequentSeconds);
      __sb.Append(", GuildChatIntervalFrequentSeconds: ");
      __sb.Append(this.GuildChatIntervalFrequentSeconds);
      __sb.Append(", GuildWarMatchDetailsSeconds: ");
      __sb.Append(this.GuildWarMatchDetailsSeconds);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
