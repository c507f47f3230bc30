using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.Pvp
{
  /// <summary>
  /// Starts a pvp battle (pvp/battlestart) in the activity, boosted when IsPowerAttack: against the
  /// tower's waiting opponent, or against a revenge target when RevengeTargetId is set.
  /// </summary>
  [Serializable]
  public class BattleStartRequest : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing field so the setter can record presence in __isset; null until assigned.
    /// </summary>
    private string _revengeTargetId;

    /// <summary>
    /// Tracks only the optional field. ActivityId and IsPowerAttack are required and are always
    /// written.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool revengeTargetId;
    }

    public BattleStartRequest() {
    }

    public BattleStartRequest(string activityId, bool isPowerAttack) : this() {
      this.ActivityId = activityId;
      this.IsPowerAttack = isPowerAttack;
    }

    [DataMember(Index = 1)]
    public string ActivityId { get; set; }

    [DataMember(Index = 2)]
    public bool IsPowerAttack { get; set; }

    [DataMember(Index = 3)]
    public string RevengeTargetId {
      get {
        return _revengeTargetId;
      }
      // Assigning any value, null included, marks the field set. Write still leaves it off while
      // it is null.
      set {
        __isset.revengeTargetId = true;
        this._revengeTargetId = value;
      }
    }

    /// <summary>
    /// Fields 1 and 2 must arrive, or INVALID_DATA is thrown. A field whose wire type does not
    /// match is skipped, so a required field sent with the wrong type counts as missing.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_activityId = false;
      bool isset_isPowerAttack = false;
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
              isset_activityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool) {
              IsPowerAttack = iprot.ReadBool();
              isset_isPowerAttack = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              RevengeTargetId = iprot.ReadString();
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
      // These checks run only after ReadStructEnd, so the whole struct has been consumed before
      // either throw.
      if (!isset_activityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_isPowerAttack)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("BattleStartRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "activityId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ActivityId);
      oprot.WriteFieldEnd();
      field.Name = "isPowerAttack";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(IsPowerAttack);
      oprot.WriteFieldEnd();
      // Both the isset flag and a non-null value are needed, so an unset or null target leaves
      // field 3 off the wire.
      if (RevengeTargetId != null && __isset.revengeTargetId) {
        field.Name = "revengeTargetId";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RevengeTargetId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("BattleStartRequest(");
      __sb.Append("ActivityId: ");
      __sb.Append(ActivityId);
      __sb.Append(", IsPowerAttack: ");
      __sb.Append(IsPowerAttack);
      if (RevengeTargetId != null && __isset.revengeTargetId) {
        __sb.Append(", RevengeTargetId: ");
        __sb.Append(RevengeTargetId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
