/*
 * Holds one VIP inbox claim rule and moves it to and from a Thrift protocol stream. The rule is a
 * campaign id, a list of schedule ids and a VIP level range given as two ints. Read walks the
 * incoming fields in any order, keeps those whose id and wire type match, and skips the rest. It
 * then requires that all four fields were seen. Write emits all four in id order and ends with a
 * stop marker. Both methods work on a protocol the caller has already positioned at this struct,
 * and neither opens nor closes the stream.
 */
namespace DORTATIA.Config
{
  [System.Serializable]
  public class VipInboxClaimer : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
    public VipInboxClaimer() {
    }

    /// <summary>
    /// Chains to the empty constructor, then stores the arguments as given. The list is kept by
    /// reference, so later changes the caller makes to it show up in this object.
    /// </summary>
    public VipInboxClaimer(string inboxCampaignId, System.Collections.Generic.List<string> inboxScheduleIds, int minVipLevel, int maxVipLevel) : this() {
      this.InboxCampaignId = inboxCampaignId;
      this.InboxScheduleIds = inboxScheduleIds;
      this.MinVipLevel = minVipLevel;
      this.MaxVipLevel = maxVipLevel;
    }

    [DataMemberAttribute(Index=1)]
    public string InboxCampaignId { get; set; }

    [DataMemberAttribute(Index=10)]
    public System.Collections.Generic.List<string> InboxScheduleIds { get; set; }

    /// <summary>
    /// Read stores any I32 here. Nothing in this class compares it with MaxVipLevel, so a minimum
    /// above the maximum passes through unchanged.
    /// </summary>
    [DataMemberAttribute(Index=20)]
    public int MinVipLevel { get; set; }

    [DataMemberAttribute(Index=21)]
    public int MaxVipLevel { get; set; }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Keeps one flag per required field, set only when that field arrives with the expected wire
      // type. The checks after ReadStructEnd use these flags to reject incomplete input.
      bool isset_inboxCampaignId = false;
      bool isset_inboxScheduleIds = false;
      bool isset_minVipLevel = false;
      bool isset_maxVipLevel = false;
      Thrift.Protocol.TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // The Stop marker ends the struct, so the loop exits before dispatching on its id.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A matching id with the wrong wire type is skipped rather than read, so its flag
            // stays false. For example, field 1 sent as I32 is skipped and Read then throws
            // INVALID_DATA.
            if (field.Type == Thrift.Protocol.TType.String) {
              InboxCampaignId = iprot.ReadString();
              isset_inboxCampaignId = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any earlier one, so if field 10 appears twice only the
                // last occurrence survives. A count of zero gives an empty list that still counts
                // as set.
                InboxScheduleIds = new System.Collections.Generic.List<string>();
                Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  string _elem2;
                  _elem2 = iprot.ReadString();
                  InboxScheduleIds.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
              isset_inboxScheduleIds = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MinVipLevel = iprot.ReadI32();
              isset_minVipLevel = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxVipLevel = iprot.ReadI32();
              isset_maxVipLevel = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown ids are skipped whole, so the reader stays aligned on the next field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after the whole struct is consumed. A throw leaves the protocol past
      // this struct, and the object keeps whatever fields did arrive.
      if (!isset_inboxCampaignId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_inboxScheduleIds)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_minVipLevel)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_maxVipLevel)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("VipInboxClaimer");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field. Name, Type and ID are overwritten before each
      // WriteFieldBegin, so all three must be set before that call.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "inboxCampaignId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(InboxCampaignId);
      oprot.WriteFieldEnd();
      field.Name = "inboxScheduleIds";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and Count up front, so the number of strings
        // written below must equal that count.
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, InboxScheduleIds.Count));
        foreach (string _iter3 in InboxScheduleIds)
        {
          oprot.WriteString(_iter3);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "minVipLevel";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MinVipLevel);
      oprot.WriteFieldEnd();
      field.Name = "maxVipLevel";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxVipLevel);
      oprot.WriteFieldEnd();
      // The stop marker is what a reader's loop waits for before it leaves the struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("VipInboxClaimer(");
      __sb.Append(", InboxCampaignId: ");
      __sb.Append(InboxCampaignId);
      __sb.Append(", InboxScheduleIds: ");
      __sb.Append(InboxScheduleIds);
      __sb.Append(", MinVipLevel: ");
      __sb.Append(MinVipLevel);
      __sb.Append(", MaxVipLevel: ");
      __sb.Append(MaxVipLevel);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
