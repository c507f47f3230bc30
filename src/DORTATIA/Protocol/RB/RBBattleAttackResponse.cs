using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.RB
{
  /// <summary>
  /// The raid boss after an attack, with the players who have fought it.
  /// </summary>
  [Serializable]
  public partial class RBBattleAttackResponse : TAbstractBase, TBase
  {

    public RBBattleAttackResponse() {
    }

    [DataMember(Index = 1)]
    public DORTATIA.Profile.RaidBoss RaidBoss { get; set; }

    [DataMember(Index = 2)]
    public List<RBParticipant> Participants { get; set; }

    /// <summary>
    /// Fields may arrive in any order. An unknown id, or a known id with an unexpected type, is
    /// skipped, so peers with other field sets still read. Only raidBoss is required.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_RaidBoss = false;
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
            if (field.Type == TType.Struct) {
              RaidBoss = new DORTATIA.Profile.RaidBoss();
              RaidBoss.Read(iprot);
              isset_RaidBoss = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              // Each read of field 2 replaces the list. It holds exactly the count given in the
              // list header.
              Participants = new List<RBParticipant>();
              TList _list = iprot.ReadListBegin();
              for (int _i = 0; _i < _list.Count; ++_i)
              {
                RBParticipant _elem = new RBParticipant();
                _elem.Read(iprot);
                Participants.Add(_elem);
              }
              iprot.ReadListEnd();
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
      // This check runs after the stop marker, so a missing raidBoss fails only once the whole
      // struct has been consumed.
      if (!isset_RaidBoss)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RBBattleAttackResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null RaidBoss omits field 1, and Read of that output throws, so set it before writing.
      if (RaidBoss != null) {
        field.Name = "raidBoss";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        RaidBoss.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Participants != null) {
        field.Name = "participants";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteListBegin(new TList(TType.Struct, Participants.Count));
        foreach (RBParticipant _iter in Participants)
        {
          _iter.Write(oprot);
        }
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RBBattleAttackResponse(");
      __sb.Append("RaidBoss: ");
      __sb.Append(RaidBoss);
      __sb.Append(", Participants: ");
      // The list prints its type name, not its entries.
      __sb.Append(Participants);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
