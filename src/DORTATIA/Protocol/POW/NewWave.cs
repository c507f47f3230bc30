using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW {
  /// <summary>
  /// A wave begins: its index and the ledger indexes of its enemies.
  /// </summary>
  [Serializable]
  public class NewWave : TAbstractBase, TBase
  {
    /// <summary>
    /// EnemyIdxs is optional and sits behind a property that raises its __isset flag.
    /// </summary>
    private List<sbyte> _enemyIdxs;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool enemyIdxs;
    }

    public NewWave() {
    }

    /// <summary>
    /// Only WaveIdx is required; EnemyIdxs stays unset until it is assigned.
    /// ProofOfWork.EnemyIndexes builds a list of the right shape.
    /// </summary>
    public NewWave(sbyte waveIdx) : this() {
      this.WaveIdx = waveIdx;
    }

    [DataMember(Index = 1)]
    public sbyte WaveIdx { get; set; }

    [DataMember(Index = 2)]
    public List<sbyte> EnemyIdxs
    {
      get
      {
        return _enemyIdxs;
      }
      set
      {
        __isset.enemyIdxs = true;
        this._enemyIdxs = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      bool isset_waveIdx = false;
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
            if (field.Type == TType.Byte) {
              WaveIdx = iprot.ReadByte();
              isset_waveIdx = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                // This goes through the setter, so a list that was read, even an empty one, is
                // marked set and is written again.
                EnemyIdxs = new List<sbyte>();
                TList _list = iprot.ReadListBegin();
                for( int _i = 0; _i < _list.Count; ++_i)
                {
                  EnemyIdxs.Add(iprot.ReadByte());
                }
                iprot.ReadListEnd();
              }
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
      if (!isset_waveIdx)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("NewWave");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "waveIdx";
      field.Type = TType.Byte;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(WaveIdx);
      oprot.WriteFieldEnd();
      // Assigning null raises the flag, but the null check keeps the field off the wire, so the
      // peer reads it as absent.
      if (__isset.enemyIdxs && EnemyIdxs != null) {
        field.Name = "enemyIdxs";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Byte, EnemyIdxs.Count));
          foreach (sbyte _iter in EnemyIdxs)
          {
            oprot.WriteByte(_iter);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("NewWave(");
      __sb.Append(", WaveIdx: ");
      __sb.Append(WaveIdx);
      // Only the flag is checked here; a null list prints as nothing after the label.
      if (__isset.enemyIdxs) {
        __sb.Append(", EnemyIdxs: ");
        __sb.Append(EnemyIdxs);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
