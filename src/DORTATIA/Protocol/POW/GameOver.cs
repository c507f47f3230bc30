using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW {
  /// <summary>
  /// The battle ended: the result, the move count and the team health at the end.
  /// </summary>
  [Serializable]
  public class GameOver : TAbstractBase, TBase
  {

    /// <summary>
    /// Leaves all three fields at their defaults. Write still sends them, because none of them is
    /// optional.
    /// </summary>
    public GameOver() {
    }

    public GameOver(bool didWin, int moveCount, long teamHealth) : this() {
      this.DidWin = didWin;
      this.MoveCount = moveCount;
      this.TeamHealth = teamHealth;
    }

    [DataMember(Index = 1)]
    public bool DidWin { get; set; }

    [DataMember(Index = 2)]
    public int MoveCount { get; set; }

    [DataMember(Index = 3)]
    public long TeamHealth { get; set; }

    public void Read (TProtocol iprot)
    {
      // Each required field has a local flag. If any field is absent, Read throws, but only after
      // the whole struct has been consumed.
      bool isset_didWin = false;
      bool isset_moveCount = false;
      bool isset_teamHealth = false;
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
            // A known id sent with the wrong wire type is skipped rather than converted, so that
            // field then counts as missing.
            if (field.Type == TType.Bool) {
              DidWin = iprot.ReadBool();
              isset_didWin = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              MoveCount = iprot.ReadI32();
              isset_moveCount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I64) {
              TeamHealth = iprot.ReadI64();
              isset_teamHealth = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field ids are skipped, so a sender that adds extra fields can still be parsed
          // here.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_didWin)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_moveCount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_teamHealth)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// All three fields are always written, in id order. The stop field at the end is what ends
    /// Read's loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GameOver");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "didWin";
      field.Type = TType.Bool;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(DidWin);
      oprot.WriteFieldEnd();
      field.Name = "moveCount";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MoveCount);
      oprot.WriteFieldEnd();
      field.Name = "teamHealth";
      field.Type = TType.I64;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(TeamHealth);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GameOver(");
      __sb.Append(", DidWin: ");
      __sb.Append(DidWin);
      __sb.Append(", MoveCount: ");
      __sb.Append(MoveCount);
      __sb.Append(", TeamHealth: ");
      __sb.Append(TeamHealth);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
