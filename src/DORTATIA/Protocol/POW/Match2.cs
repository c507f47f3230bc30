using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW {
  /// <summary>
  /// One match group of a move: its affinity and its gem count.
  /// </summary>
  [Serializable]
  public class Match2 : TAbstractBase, TBase
  {

    public Match2() {
    }

    /// <summary>
    /// Both fields are required, so the two-argument constructor is the way to build one that can
    /// be written and read back.
    /// </summary>
    public Match2(DORTATIA.Config.AffinityID affinity, sbyte count) : this() {
      this.Affinity = affinity;
      this.Count = count;
    }

    [DataMember(Index = 1)]
    public DORTATIA.Config.AffinityID Affinity { get; set; }

    /// <summary>
    /// Count goes on the wire as a single signed byte, so a group larger than 127 does not fit.
    /// </summary>
    [DataMember(Index = 2)]
    public sbyte Count { get; set; }

    /// <summary>
    /// A missing field, or one with the wrong wire type, ends in INVALID_DATA once the struct has
    /// been read through.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_affinity = false;
      bool isset_count = false;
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
            if (field.Type == TType.I32) {
              // The int is cast without a range check, so unknown affinities come through as raw
              // values.
              Affinity = (DORTATIA.Config.AffinityID)iprot.ReadI32();
              isset_affinity = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Byte) {
              Count = iprot.ReadByte();
              isset_count = true;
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
      if (!isset_affinity)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_count)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Both fields are always written, a Count of 0 included.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Match2");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "affinity";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Affinity);
      oprot.WriteFieldEnd();
      field.Name = "count";
      field.Type = TType.Byte;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(Count);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Match2(");
      __sb.Append(", Affinity: ");
      __sb.Append(Affinity);
      __sb.Append(", Count: ");
      __sb.Append(Count);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
