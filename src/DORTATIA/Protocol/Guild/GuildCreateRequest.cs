/*
 * Carries six required settings for a guild being created: display name, tag, description, join
 * type, location id and emblem id. Read fills them from a Thrift stream, converting the join type
 * from a 32-bit integer, and throws INVALID_DATA after the struct ends if any of the six is
 * absent. Write emits all six in id order and casts the join type back to int. Field ids 1 to 6
 * match the DataMember indexes and must stay aligned with peers.
 */
namespace DORTATIA.Protocol.Guild
{
  [System.Serializable]
  public class GuildCreateRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public GuildCreateRequest()
    {
    }

    /// <summary>
    /// Assigns every property, so an instance built this way has all six values that Write sends;
    /// the parameterless constructor leaves the strings null and JoinType at its zero value.
    /// </summary>
    public GuildCreateRequest(string display, string displayTag, string description, DORTATIA.Config.GuildJoinType joinType, string locationId, string guildEmblemId) : this()
    {
      this.Display = display;
      this.DisplayTag = displayTag;
      this.Description = description;
      this.JoinType = joinType;
      this.LocationId = locationId;
      this.GuildEmblemId = guildEmblemId;
    }

    [global::DataMemberAttribute(Index=1)]
    public string Display { get; set; }

    [global::DataMemberAttribute(Index=2)]
    public string DisplayTag { get; set; }

    [global::DataMemberAttribute(Index=3)]
    public string Description { get; set; }

    /// <summary>
    /// Travels as a 32-bit integer rather than by name, so renumbering the enum's values changes
    /// what peers decode.
    /// </summary>
    [global::DataMemberAttribute(Index=4)]
    public DORTATIA.Config.GuildJoinType JoinType { get; set; }

    [global::DataMemberAttribute(Index=5)]
    public string LocationId { get; set; }

    [global::DataMemberAttribute(Index=6)]
    public string GuildEmblemId { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Six local flags, one per required field, reset on each call and checked only once the stop
      // marker is reached.
      bool isset_display = false;
      bool isset_displayTag = false;
      bool isset_description = false;
      bool isset_joinType = false;
      bool isset_locationId = false;
      bool isset_guildEmblemId = false;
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
            // A field whose type does not match, such as id 1 sent as I32, is skipped and its flag
            // stays false, so Read fails at the end.
            if (field.Type == Thrift.Protocol.TType.String) {
              Display = iprot.ReadString();
              isset_display = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              DisplayTag = iprot.ReadString();
              isset_displayTag = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Description = iprot.ReadString();
              isset_description = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The cast accepts any 32-bit value, so a number with no named enum member, such as
              // 99, passes through unchanged.
              JoinType = (DORTATIA.Config.GuildJoinType)iprot.ReadI32();
              isset_joinType = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              LocationId = iprot.ReadString();
              isset_locationId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              GuildEmblemId = iprot.ReadString();
              isset_guildEmblemId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown ids, such as a field 7 from a sender with more fields, are skipped by their
          // type.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Every missing field raises the same INVALID_DATA code, so the exception alone does not
      // tell which field was absent.
      if (!isset_display)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_displayTag)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_description)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_joinType)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_locationId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_guildEmblemId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GuildCreateRequest");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for all six fields, each time with a new name, type and id.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "display";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Display);
      oprot.WriteFieldEnd();
      field.Name = "displayTag";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DisplayTag);
      oprot.WriteFieldEnd();
      field.Name = "description";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Description);
      oprot.WriteFieldEnd();
      field.Name = "joinType";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      // The enum is written as its underlying int, which matches the I32 type that Read expects.
      oprot.WriteI32((int)JoinType);
      oprot.WriteFieldEnd();
      field.Name = "locationId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LocationId);
      oprot.WriteFieldEnd();
      field.Name = "guildEmblemId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GuildEmblemId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Output starts with a separator after the opening parenthesis, and JoinType appears by its
    /// enum name, or by its number when no member matches.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GuildCreateRequest(");
      __sb.Append(", Display: ");
      __sb.Append(Display);
      __sb.Append(", DisplayTag: ");
      __sb.Append(DisplayTag);
      __sb.Append(", Description: ");
      __sb.Append(Description);
      __sb.Append(", JoinType: ");
      __sb.Append(JoinType);
      __sb.Append(", LocationId: ");
      __sb.Append(LocationId);
      __sb.Append(", GuildEmblemId: ");
      __sb.Append(GuildEmblemId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
