using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW {
  /// <summary>
  /// The move number at the start of a player turn.
  /// </summary>
  [Serializable]
  public class Turn : TAbstractBase, TBase
  {

    /// <summary>
    /// The empty constructor leaves MoveCount at 0, and Write sends that 0 like any other value.
    /// </summary>
    public Turn() {
    }

    public Turn(int moveCount) : this() {
      this.MoveCount = moveCount;
    }

    [DataMember(Index = 1)]
    public int MoveCount { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_moveCount = false;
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
            // A field 1 sent with another type is skipped and never marks MoveCount as read, so
            // Read then throws.
            if (field.Type == TType.I32) {
              MoveCount = iprot.ReadI32();
              isset_moveCount = true;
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
      // Field 1 is required: a struct without it is rejected rather than read as move 0.
      if (!isset_moveCount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Turn");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "moveCount";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MoveCount);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Turn(");
      __sb.Append(", MoveCount: ");
      __sb.Append(MoveCount);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
