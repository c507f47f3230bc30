using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;
using DORTATIA.Protocol.POW;

namespace DORTATIA.Protocol.Pvp
{
  /// <summary>
  /// Reports a cleared wave of a pvp battle (pvp/battlewaveclear), with the proof-of-work ledger
  /// of the play since the last report.
  /// </summary>
  [Serializable]
  public class BattleWaveClearRequest : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing field so that setting ProofOfWork also marks __isset.proofOfWork; null until
    /// assigned.
    /// </summary>
    private ProofOfWork _proofOfWork;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool proofOfWork;
    }

    public BattleWaveClearRequest() {
    }

    public BattleWaveClearRequest(string battleInstanceId, int waveNumber) : this() {
      this.BattleInstanceId = battleInstanceId;
      this.WaveNumber = waveNumber;
    }

    [DataMember(Index = 1)]
    public string BattleInstanceId { get; set; }

    [DataMember(Index = 2)]
    public int WaveNumber { get; set; }

    [DataMember(Index = 3)]
    public ProofOfWork ProofOfWork
    {
      get
      {
        return _proofOfWork;
      }
      set
      {
        __isset.proofOfWork = true;
        this._proofOfWork = value;
      }
    }

    /// <summary>
    /// BattleInstanceId (1) and WaveNumber (2) are required, and a missing one throws INVALID_DATA
    /// once the struct is read. Wrong wire types are skipped and then count as missing.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_battleInstanceId = false;
      bool isset_waveNumber = false;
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
              BattleInstanceId = iprot.ReadString();
              isset_battleInstanceId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              WaveNumber = iprot.ReadI32();
              isset_waveNumber = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              // A fresh instance goes through the setter, which marks the field set. A repeated
              // field 3 therefore replaces the earlier ledger instead of merging with it.
              ProofOfWork = new ProofOfWork();
              ProofOfWork.Read(iprot);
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
      if (!isset_battleInstanceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // WaveNumber cannot be null, so this flag is the only way to tell a missing wave from wave
      // 0.
      if (!isset_waveNumber)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("BattleWaveClearRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "battleInstanceId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(BattleInstanceId);
      oprot.WriteFieldEnd();
      field.Name = "waveNumber";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WaveNumber);
      oprot.WriteFieldEnd();
      // The ledger is optional. If it is unset or null, field 3 is omitted entirely.
      if (ProofOfWork != null && __isset.proofOfWork) {
        field.Name = "proofOfWork";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        ProofOfWork.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("BattleWaveClearRequest(");
      __sb.Append("BattleInstanceId: ");
      __sb.Append(BattleInstanceId);
      __sb.Append(",WaveNumber: ");
      __sb.Append(WaveNumber);
      if (ProofOfWork != null && __isset.proofOfWork) {
        __sb.Append(",ProofOfWork: ");
        __sb.Append(ProofOfWork== null ? "<null>" : ProofOfWork.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
