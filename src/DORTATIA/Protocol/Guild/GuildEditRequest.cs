/*
 * Carries a partial update of guild settings in which all six fields are optional, and each field
 * has a flag in __isset that its setter raises. Read assigns only the fields that arrive with the
 * right type and never requires any. Write and ToString emit only fields whose flag is set and,
 * for strings, whose value is non-null. A sender therefore transmits just the settings it
 * assigned, and a receiver can tell an absent field from one set to an empty string by checking
 * the flags.
 */
namespace DORTATIA.Protocol.Guild
{
  [System.Serializable]
  public class GuildEditRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields, assigned through the properties so that every assignment raises the matching
    /// flag.
    /// </summary>
    private string _display;
    private string _displayTag;
    private string _description;
    private DORTATIA.Config.GuildJoinType _joinType;
    private string _locationId;
    private string _guildEmblemId;

    /// <summary>
    /// All flags are false on a new instance; each is raised by its setter, and nothing in this
    /// class clears it.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool display;
      public bool displayTag;
      public bool description;
      public bool joinType;
      public bool locationId;
      public bool guildEmblemId;
    }

    public GuildEditRequest()
    {
    }

    [global::DataMemberAttribute(Index=1)]
    public string Display
    {
      get
      {
        return _display;
      }
      set
      {
        // Setting Display to null still raises the flag, but Write skips the field because of its
        // null check, so a null display is never sent.
        __isset.display = true;
        this._display = value;
      }
    }

    [global::DataMemberAttribute(Index=2)]
    public string DisplayTag
    {
      get
      {
        return _displayTag;
      }
      set
      {
        __isset.displayTag = true;
        this._displayTag = value;
      }
    }

    [global::DataMemberAttribute(Index=3)]
    public string Description
    {
      get
      {
        return _description;
      }
      set
      {
        __isset.description = true;
        this._description = value;
      }
    }

    [global::DataMemberAttribute(Index=4)]
    public DORTATIA.Config.GuildJoinType JoinType
    {
      get
      {
        return _joinType;
      }
      set
      {
        // JoinType is a value type, so this flag alone decides whether it is written; an unset
        // JoinType keeps its default zero value locally.
        __isset.joinType = true;
        this._joinType = value;
      }
    }

    [global::DataMemberAttribute(Index=5)]
    public string LocationId
    {
      get
      {
        return _locationId;
      }
      set
      {
        __isset.locationId = true;
        this._locationId = value;
      }
    }

    [global::DataMemberAttribute(Index=6)]
    public string GuildEmblemId
    {
      get
      {
        return _guildEmblemId;
      }
      set
      {
        __isset.guildEmblemId = true;
        this._guildEmblemId = value;
      }
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Nothing is reset before reading, so a reused instance keeps earlier values and flags for
      // fields absent from the new input.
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
              // Assigning through the property raises the flag, which is how a received field
              // becomes visible to Write and ToString.
              Display = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              DisplayTag = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Description = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The cast takes any 32-bit value, so undefined enum numbers pass through.
              JoinType = (DORTATIA.Config.GuildJoinType)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              LocationId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              GuildEmblemId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown ids are skipped by their type.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GuildEditRequest");
      oprot.WriteStructBegin(struc);
      // One TField is reused, and each block sets its name, type and id before writing.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // For example, with only Description = "x" and JoinType assigned, Write emits field 3, then
      // field 4, then the stop marker, and nothing else.
      if (Display != null && __isset.display) {
        field.Name = "display";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Display);
        oprot.WriteFieldEnd();
      }
      if (DisplayTag != null && __isset.displayTag) {
        field.Name = "displayTag";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DisplayTag);
        oprot.WriteFieldEnd();
      }
      if (Description != null && __isset.description) {
        field.Name = "description";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      // There is no null check here because JoinType cannot be null.
      if (__isset.joinType) {
        field.Name = "joinType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)JoinType);
        oprot.WriteFieldEnd();
      }
      if (LocationId != null && __isset.locationId) {
        field.Name = "locationId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocationId);
        oprot.WriteFieldEnd();
      }
      if (GuildEmblemId != null && __isset.guildEmblemId) {
        field.Name = "guildEmblemId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GuildEmblemId);
        oprot.WriteFieldEnd();
      }
      // The stop marker is written even when no field qualifies, which gives an empty struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GuildEditRequest(");
      // __first keeps the separator off the first field shown; for example, DisplayTag "T" and
      // LocationId "L" give "GuildEditRequest(DisplayTag: T, LocationId: L)".
      bool __first = true;
      if (Display != null && __isset.display) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Display: ");
        __sb.Append(Display);
      }
      if (DisplayTag != null && __isset.displayTag) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("DisplayTag: ");
        __sb.Append(DisplayTag);
      }
      if (Description != null && __isset.description) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Description: ");
        __sb.Append(Description);
      }
      // JoinType is printed whenever its flag is set, by enum name, or by number if the value is
      // undefined.
      if (__isset.joinType) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("JoinType: ");
        __sb.Append(JoinType);
      }
      if (LocationId != null && __isset.locationId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("LocationId: ");
        __sb.Append(LocationId);
      }
      if (GuildEmblemId != null && __isset.guildEmblemId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("GuildEmblemId: ");
        __sb.Append(GuildEmblemId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
