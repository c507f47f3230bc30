using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.Guild
{
  /// <summary>
  /// Asks for guilds to join (url "guild/suggestions"); an empty location means any.
  /// </summary>
  [Serializable]
  public partial class GuildSuggestionsRequest : TAbstractBase, TBase
  {
    public GuildSuggestionsRequest() {
    }

    /// <summary>
    /// Passing null gives a request with no field 1, which is not the same on the wire as the empty
    /// string the summary mentions.
    /// </summary>
    public GuildSuggestionsRequest(string locationId) : this() {
      this.LocationId = locationId;
    }

    [DataMember(Index = 1)]
    public string LocationId { get; set; }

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
            // A location of another type is skipped and leaves LocationId unchanged, which is null
            // on a new instance.
            if (field.Type == TType.String) {
              LocationId = iprot.ReadString();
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
      TStruct struc = new TStruct("GuildSuggestionsRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Only null leaves the field out. An empty string is written and reads back as "", not null.
      if (LocationId != null) {
        field.Name = "locationId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocationId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildSuggestionsRequest(");
      __sb.Append("LocationId: ");
      // Null and empty both print as "LocationId: " with nothing after, though they differ on the
      // wire.
      __sb.Append(LocationId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
