using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.RB
{
  /// <summary>
  /// Asks for one raid boss and its participants (url "rb/details").
  /// </summary>
  [Serializable]
  public partial class RBDetailsRequest : TAbstractBase, TBase
  {
    private int _revision;

    /// <summary>
    /// Revision is a value type, so this flag records whether it was assigned. Write sends it only
    /// then.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool revision;
    }

    public RBDetailsRequest() {
    }

    /// <summary>
    /// This leaves Revision unflagged, so a request built here sends raidBossId alone.
    /// </summary>
    public RBDetailsRequest(string raidBossId) : this() {
      this.RaidBossId = raidBossId;
    }

    [DataMember(Index = 1)]
    public string RaidBossId { get; set; }

    [DataMember(Index = 2)]
    public int Revision {
      get {
        return _revision;
      }
      // Assigning 0 still flags the field and sends 0.
      set {
        __isset.revision = true;
        this._revision = value;
      }
    }

    /// <summary>
    /// Unknown ids and mismatched types are skipped. raidBossId is required. revision is optional
    /// and stays 0 with its flag clear when absent.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_RaidBossId = false;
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
            if (field.Type == TType.String) {
              RaidBossId = iprot.ReadString();
              isset_RaidBossId = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Revision = iprot.ReadI32();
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
      // The check runs after ReadStructEnd, so the stream is fully consumed even when it throws.
      if (!isset_RaidBossId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RBDetailsRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Null omits field 1, which Read rejects.
      if (RaidBossId != null) {
        field.Name = "raidBossId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RaidBossId);
        oprot.WriteFieldEnd();
      }
      if (__isset.revision) {
        field.Name = "revision";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Revision);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RBDetailsRequest(");
      __sb.Append("RaidBossId: ");
      __sb.Append(RaidBossId);
      __sb.Append(", Revision: ");
      __sb.Append(Revision);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
