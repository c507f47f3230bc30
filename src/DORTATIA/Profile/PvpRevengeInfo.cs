/*
 * Holds the revenge data for one activity and moves it through a Thrift protocol: a list of
 * revenge targets, a list of revenge log entries, and optional string tags. Read accepts fields in
 * any order and throws INVALID_DATA unless the activity ID and both lists arrived. Write emits the
 * tags map only when its __isset flag is raised and the map is non-null. Each list element is a
 * nested struct that reads and writes itself, so the outer methods only frame the list header and
 * count.
 */
namespace DORTATIA.Profile
{
  using Thrift;
  using System;
  using System.Collections.Generic;
  using System.Text;
  using Thrift.Protocol;

  [Serializable]
  public class PvpRevengeInfo : TAbstractBase, TBase
  {
    /// <summary>
    /// Only the tags map is optional, so it has the only flag here.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool pollTags;
    }

    public PvpRevengeInfo() {
    }

    /// <summary>
    /// Leaves PollTags unset. The two lists are stored as passed, so the caller's list instances
    /// are shared with this object.
    /// </summary>
    public PvpRevengeInfo(string activityId, List<PvpRevengeTarget> revengeTargets, List<PvpRevengeLog> revengeLogs) : this() {
      this.ActivityId = activityId;
      this.RevengeTargets = revengeTargets;
      this.RevengeLogs = revengeLogs;
    }

    [DataMemberAttribute(Index = 1)]
    public string ActivityId { get; set; }

    private Dictionary<string, string> _pollTags;
    [DataMemberAttribute(Index = 10)]
    public Dictionary<string, string> PollTags {
      get {
        return _pollTags;
      }
      // Raising the flag on any assignment, null included, lets Write tell an unset map from an
      // assigned empty one: an empty non-null map is written with a count of zero.
      set {
        __isset.pollTags = true;
        this._pollTags = value;
      }
    }

    [DataMemberAttribute(Index = 20)]
    public List<PvpRevengeTarget> RevengeTargets { get; set; }

    [DataMemberAttribute(Index = 21)]
    public List<PvpRevengeLog> RevengeLogs { get; set; }

    public PvpRevengeInfo.Isset __isset;  

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      bool isset_activityId = false;
      bool isset_revengeTargets = false;
      bool isset_revengeLogs = false;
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
              isset_activityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Map) {
              {
                // Each entry is read as a key string followed by a value string. A repeated key
                // overwrites the earlier value through the indexer rather than throwing, so two
                // entries for one key leave one.
                PollTags = new Dictionary<string, string>();
                TMap _map386 = iprot.ReadMapBegin();
                for( int _i387 = 0; _i387 < _map386.Count; ++_i387)
                {
                  string _key388;
                  string _val389;
                  _key388 = iprot.ReadString();
                  _val389 = iprot.ReadString();
                  PollTags[_key388] = _val389;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.List) {
              {
                // The required flag is set after the whole list has been read, so a list with zero
                // elements still satisfies the check below.
                RevengeTargets = new List<PvpRevengeTarget>();
                TList _list390 = iprot.ReadListBegin();
                for( int _i391 = 0; _i391 < _list390.Count; ++_i391)
                {
                  PvpRevengeTarget _elem392 = new PvpRevengeTarget();
                  _elem392.Read(iprot);
                  RevengeTargets.Add(_elem392);
                }
                iprot.ReadListEnd();
              }
              isset_revengeTargets = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.List) {
              {
                RevengeLogs = new List<PvpRevengeLog>();
                TList _list393 = iprot.ReadListBegin();
                for( int _i394 = 0; _i394 < _list393.Count; ++_i394)
                {
                  PvpRevengeLog _elem395 = new PvpRevengeLog();
                  _elem395.Read(iprot);
                  RevengeLogs.Add(_elem395);
                }
                iprot.ReadListEnd();
              }
              isset_revengeLogs = true;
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
      // A missing list fails here, so after a successful Read both list properties are non-null.
      if (!isset_activityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_revengeTargets)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_revengeLogs)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PvpRevengeInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "activityId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ActivityId);
      oprot.WriteFieldEnd();
      if (PollTags != null && __isset.pollTags) {
        field.Name = "pollTags";
        field.Type = TType.Map;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.String, PollTags.Count));
          // Entries go out in the dictionary's enumeration order, which Dictionary does not
          // guarantee to match insertion order.
          foreach (string _iter396 in PollTags.Keys)
          {
            oprot.WriteString(_iter396);
            oprot.WriteString(PollTags[_iter396]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "revengeTargets";
      field.Type = TType.List;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      {
        // Unlike PollTags, both lists are written without a null check, so RevengeTargets and
        // RevengeLogs must be assigned before Write is called.
        oprot.WriteListBegin(new TList(TType.Struct, RevengeTargets.Count));
        foreach (PvpRevengeTarget _iter397 in RevengeTargets)
        {
          _iter397.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "revengeLogs";
      field.Type = TType.List;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, RevengeLogs.Count));
        foreach (PvpRevengeLog _iter398 in RevengeLogs)
        {
          _iter398.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PvpRevengeInfo(");
      __sb.Append(", ActivityId: ");
      __sb.Append(ActivityId);
      if (PollTags != null && __isset.pollTags) {
        __sb.Append(", PollTags: ");
        __sb.Append(PollTags);
      }
      __sb.Append(", RevengeTargets: ");
      // The lists and the map are appended as objects, so the output shows what their own ToString
      // returns rather than each entry.
      __sb.Append(RevengeTargets);
      __sb.Append(", RevengeLogs: ");
      __sb.Append(RevengeLogs);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
