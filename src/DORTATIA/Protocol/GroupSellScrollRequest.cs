/*
 * Carries two lists, string scroll ids and 32-bit amounts, across a Thrift protocol as a struct
 * with field ids 1 and 2. Read fills both properties from an incoming stream and rejects input
 * that lacks either list. Write emits both lists in id order and then the stop marker, and
 * ToString formats them for logging. Neither method compares the two lists' lengths, so any
 * pairing between their elements is left to the callers.
 */
namespace DORTATIA.Protocol
{
  [System.Serializable]
  public class GroupSellScrollRequest : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public GroupSellScrollRequest()
    {
    }

    /// <summary>
    /// Stores the given list references as they are; a null argument is accepted here but makes
    /// Write throw later, when it reads Count.
    /// </summary>
    public GroupSellScrollRequest(global::System.Collections.Generic.List<string> scrollIds, global::System.Collections.Generic.List<int> amounts) : this()
    {
      this.ScrollIds = scrollIds;
      this.Amounts = amounts;
    }

    /// <summary>
    /// Index 1 matches the field id used by Read and Write; changing one without the others breaks
    /// wire compatibility with peers.
    /// </summary>
    [global::DataMemberAttribute(Index=1)]
    public global::System.Collections.Generic.List<string> ScrollIds { get; set; }

    [global::DataMemberAttribute(Index=2)]
    public global::System.Collections.Generic.List<int> Amounts { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // These local flags track whether each required list arrived during this call; they are
      // checked only after the stop marker has been read.
      bool isset_scrollIds = false;
      bool isset_amounts = false;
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
            // A field with id 1 but a non-list type is skipped and leaves the flag false, so Read
            // ends with INVALID_DATA.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so if id 1 appears twice only the last
                // occurrence survives.
                ScrollIds = new global::System.Collections.Generic.List<string>();
                Thrift.Protocol.TList _list63 = iprot.ReadListBegin();
                // The count comes from the list header; for example, a header of 3 reads exactly
                // three strings.
                for( int _i64 = 0; _i64 < _list63.Count; ++_i64)
                {
                  string _elem65;
                  _elem65 = iprot.ReadString();
                  ScrollIds.Add(_elem65);
                }
                iprot.ReadListEnd();
              }
              isset_scrollIds = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Amounts = new global::System.Collections.Generic.List<int>();
                Thrift.Protocol.TList _list66 = iprot.ReadListBegin();
                for( int _i67 = 0; _i67 < _list66.Count; ++_i67)
                {
                  int _elem68;
                  _elem68 = iprot.ReadI32();
                  Amounts.Add(_elem68);
                }
                iprot.ReadListEnd();
              }
              isset_amounts = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown ids are skipped by their type, so senders may add fields that this reader
          // ignores.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Both checks run after ReadStructEnd, so the whole struct is consumed before an error is
      // raised.
      if (!isset_scrollIds)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_amounts)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GroupSellScrollRequest");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused, with its name, type and id overwritten before each
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "scrollIds";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header records the element type and count before the elements, so ScrollIds must be
        // non-null here, and Amounts must be non-null further on.
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, ScrollIds.Count));
        foreach (string _iter69 in ScrollIds)
        {
          oprot.WriteString(_iter69);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "amounts";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, Amounts.Count));
        foreach (int _iter70 in Amounts)
        {
          oprot.WriteI32(_iter70);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GroupSellScrollRequest(");
      __sb.Append(", ScrollIds: ");
      __sb.Append(ScrollIds);
      __sb.Append(", Amounts: ");
      __sb.Append(Amounts);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
