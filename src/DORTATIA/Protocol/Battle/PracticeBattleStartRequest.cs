using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.Battle
{
  /// <summary>
  /// Starts a practice battle against another player's defenders with a team (url "practice/battle/start").
  /// </summary>
  [Serializable]
  public partial class PracticeBattleStartRequest : TAbstractBase, TBase
  {
    public PracticeBattleStartRequest() {
    }

    public PracticeBattleStartRequest(string targetGamerId, int teamIndex) : this() {
      this.TargetGamerId = targetGamerId;
      this.TeamIndex = teamIndex;
    }

    [DataMember(Index = 1)]
    public string TargetGamerId { get; set; }

    [DataMember(Index = 2)]
    public int TeamIndex { get; set; }

    /// <summary>
    /// Neither field is required. A field that is absent keeps its default: null for TargetGamerId
    /// and 0 for TeamIndex.
    /// </summary>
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
            if (field.Type == TType.String) {
              // If an ID repeats in the stream, the later value overwrites the earlier one.
              TargetGamerId = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              TeamIndex = iprot.ReadI32();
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
      TStruct struc = new TStruct("PracticeBattleStartRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // TargetGamerId is left out when it is null. TeamIndex has no unset state and is always
      // written, so an unassigned request sends team 0.
      if (TargetGamerId != null) {
        field.Name = "targetGamerId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TargetGamerId);
        oprot.WriteFieldEnd();
      }
      field.Name = "teamIndex";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TeamIndex);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PracticeBattleStartRequest(");
      __sb.Append("TargetGamerId: ");
      __sb.Append(TargetGamerId);
      __sb.Append(", TeamIndex: ");
      __sb.Append(TeamIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
