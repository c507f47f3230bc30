using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.GuildWar
{
  /// <summary>
  /// Marks the season results of a guild war activity as viewed (url "guildwar/season/viewedresults").
  /// </summary>
  [Serializable]
  public partial class GuildWarSeasonViewedResultsRequest : TAbstractBase, TBase
  {
    public GuildWarSeasonViewedResultsRequest() {
    }

    /// <summary>
    /// Sets the only field; the parameterless constructor leaves ActivityId null.
    /// </summary>
    public GuildWarSeasonViewedResultsRequest(string activityId) : this() {
      this.ActivityId = activityId;
    }

    [DataMember(Index = 1)]
    public string ActivityId { get; set; }

    /// <summary>
    /// An unknown ID, or an ActivityId of another type, is skipped, leaving ActivityId as it was.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
            if (field.Type == TType.String) {
              ActivityId = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildWarSeasonViewedResultsRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null ActivityId is omitted, which leaves a struct holding only the stop marker.
      if (ActivityId != null) {
        field.Name = "activityId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ActivityId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildWarSeasonViewedResultsRequest(");
      __sb.Append("ActivityId: ");
      __sb.Append(ActivityId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
