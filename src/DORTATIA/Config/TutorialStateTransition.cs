namespace DORTATIA.Config
{
  /// <summary>
  /// Represents a transition that leads from one step of a tutorial to
  /// another.  The transition is simply defined as a mapping between two states
  /// In other words, a transition tells the tutorial what state to advance to
  /// next, given a current state.
  /// </summary>
  /// <list type="">
  /// <item>
  /// <description>1: sourceId</description>
  /// </item>
  /// <item>
  /// <description>2: destinationId</description>
  /// </item>
  /// <item>
  /// <description>10: condition</description>
  /// </item>
  /// </list>
  [System.Serializable]
  public class TutorialStateTransition : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Leaves all three strings null until Read fills them from a protocol stream or the properties
    /// are set directly.
    /// </summary>
    public TutorialStateTransition()
    {
    }

    /// <summary>
    /// Sets all three fields so that Write can emit a complete struct without a prior Read.
    /// </summary>
    public TutorialStateTransition(string sourceId, string destinationId, string condition) : this()
    {
      SourceId = sourceId;
      DestinationId = destinationId;
      Condition = condition;
    }

    /// <summary>
    /// The index equals the wire field ID that Read and Write use for this property.
    /// </summary>
    [DataMember(Index = 1)]
    public string SourceId { get; set; }

    [DataMember(Index = 2)]
    public string DestinationId { get; set; }

    [DataMember(Index = 10)]
    public string Condition { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // These flags record which fields actually appeared in the stream, so that a missing field
      // is rejected after the loop instead of leaving its property null.
      bool isset_sourceId = false;
      bool isset_destinationId = false;
      bool isset_condition = false;
      iprot.ReadStructBegin();
      // Fields may arrive in any order, and each pass handles one field header until the Stop
      // marker ends the struct.
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          // A matching ID with a non-String type is skipped rather than read, so its flag stays
          // false and the check after the loop throws.
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              SourceId = iprot.ReadString();
              isset_sourceId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              DestinationId = iprot.ReadString();
              isset_destinationId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.String) {
              Condition = iprot.ReadString();
              isset_condition = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as 3, are skipped, so input that carries extra fields still parses.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // All three fields are required. If field 10 never appeared, Read throws INVALID_DATA only
      // after the struct end has been consumed, and properties already read keep their new values.
      if (!isset_sourceId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_destinationId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_condition)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes fields 1, 2 and 10 in that order, then a Stop marker, which is what ends Read's loop.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TutorialStateTransition");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for all three headers, and its name, type and ID are
      // overwritten before each WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "sourceId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SourceId);
      oprot.WriteFieldEnd();
      field.Name = "destinationId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DestinationId);
      oprot.WriteFieldEnd();
      field.Name = "condition";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Condition);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Yields text such as TutorialStateTransition(SourceId: a, DestinationId: b, Condition: c),
    /// and a null property adds nothing after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TutorialStateTransition(");
      __sb.Append("SourceId: ");
      __sb.Append(SourceId);
      __sb.Append(", DestinationId: ");
      __sb.Append(DestinationId);
      __sb.Append(", Condition: ");
      __sb.Append(Condition);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
