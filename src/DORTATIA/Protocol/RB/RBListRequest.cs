using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.RB
{
  /// <summary>
  /// Asks for the player's raid bosses (url "rb/list"); they come back as a profile change.
  /// </summary>
  [Serializable]
  public partial class RBListRequest : TAbstractBase, TBase
  {
    private bool _forceRefresh;

    /// <summary>
    /// Flags whether ForceRefresh was assigned. Write sends field 2 only then.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool forceRefresh;
    }

    public RBListRequest() {
    }

    [DataMember(Index = 1)]
    public Dictionary<string, int> Revisions { get; set; }

    [DataMember(Index = 2)]
    public bool ForceRefresh {
      get {
        return _forceRefresh;
      }
      set {
        __isset.forceRefresh = true;
        this._forceRefresh = value;
      }
    }

    /// <summary>
    /// A list request carrying the revision of each raid boss the player holds, so the server can
    /// tell which bosses changed; forceRefresh asks for the whole list again.
    /// </summary>
    public static RBListRequest RequestWithPlayerRevisions(bool forceRefresh) {
      RBListRequest request = new RBListRequest();
      // The map is always non-null, so field 1 is sent even with no player or no raid bosses, as
      // an empty map.
      request.Revisions = new Dictionary<string, int>();
      if (ProfileManager.Player != null && ProfileManager.Player.RaidBosses != null) {
        foreach (DORTATIA.Profile.RaidBoss raidBoss in ProfileManager.Player.RaidBosses) {
          // The indexer keeps the last revision for a repeated Id instead of throwing as Add
          // would. A null Id throws ArgumentNullException.
          request.Revisions[raidBoss.Id] = raidBoss.Revision;
        }
      }
      // ForceRefresh is always assigned here, so forceRefresh is sent even when false.
      request.ForceRefresh = forceRefresh;
      return request;
    }

    /// <summary>
    /// Nothing is required, and unknown ids and mismatched types are skipped. A repeated key in the
    /// map keeps its last value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Map) {
              Revisions = new Dictionary<string, int>();
              TMap _map = iprot.ReadMapBegin();
              for (int _i = 0; _i < _map.Count; ++_i)
              {
                string _key = iprot.ReadString();
                Revisions[_key] = iprot.ReadI32();
              }
              iprot.ReadMapEnd();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool) {
              ForceRefresh = iprot.ReadBool();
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
      TStruct struc = new TStruct("RBListRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Revisions != null) {
        field.Name = "revisions";
        field.Type = TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // Entries follow the dictionary's key order, which is unspecified. Example: {"a": 3}
        // writes one string key followed by the i32 3.
        oprot.WriteMapBegin(new TMap(TType.String, TType.I32, Revisions.Count));
        foreach (string _iter in Revisions.Keys)
        {
          oprot.WriteString(_iter);
          oprot.WriteI32(Revisions[_iter]);
        }
        oprot.WriteMapEnd();
        oprot.WriteFieldEnd();
      }
      if (__isset.forceRefresh) {
        field.Name = "forceRefresh";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(ForceRefresh);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RBListRequest(");
      __sb.Append("Revisions: ");
      __sb.Append(Revisions);
      __sb.Append(", ForceRefresh: ");
      __sb.Append(ForceRefresh);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
