using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using Common.Overrides;

namespace DORTATIA.Protocol.Battle
{
  /// <summary>
  /// One wave of a PvP battle: its number, the formation and the enemies placed in it.
  /// </summary>
  [Serializable]
  public partial class PvPBattleWave : TAbstractBase, TBase
  {
    private string _enemyFormationId;
    private List<PvPEnemy> _enemies;

    /// <summary>
    /// The flags record that an optional field was assigned through its setter. Write and ToString
    /// need both the flag and a non-null value, so assigning null sets the flag but the field is
    /// still left out.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool enemyFormationId;
      public bool enemies;
    }

    public PvPBattleWave() {
    }

    /// <summary>
    /// WaveNumber is required and has no isset flag. It is always written, so a wave that was never
    /// assigned one sends 0.
    /// </summary>
    [DataMember(Index = 1)]
    public int WaveNumber { get; set; }

    [DataMember(Index = 2)]
    public string EnemyFormationId {
      get {
        return _enemyFormationId;
      }
      set {
        __isset.enemyFormationId = true;
        this._enemyFormationId = value;
      }
    }

    [DataMember(Index = 3)]
    public List<PvPEnemy> Enemies {
      get {
        return _enemies;
      }
      set {
        __isset.enemies = true;
        this._enemies = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      bool isset_waveNumber = false;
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
            if (field.Type == TType.I32) {
              WaveNumber = iprot.ReadI32();
              isset_waveNumber = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              EnemyFormationId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // Each field 3 builds a new list, so if the field repeats, only the last list's
                // elements remain.
                Enemies = new List<PvPEnemy>();
                TList _list1 = iprot.ReadListBegin();
                // The element count comes from the list header in the stream. Elements are read
                // and added in wire order.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  PvPEnemy _elem3;
                  _elem3 = new PvPEnemy();
                  _elem3.Read(iprot);
                  Enemies.Add(_elem3);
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
      // Only WaveNumber is checked. If formation or enemies are missing, their flags stay false
      // and their fields stay null.
      if (!isset_waveNumber)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PvPBattleWave");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "waveNumber";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WaveNumber);
      oprot.WriteFieldEnd();
      if (EnemyFormationId != null && __isset.enemyFormationId) {
        field.Name = "enemyFormationId";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EnemyFormationId);
        oprot.WriteFieldEnd();
      }
      if (Enemies != null && __isset.enemies) {
        field.Name = "enemies";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken from Enemies.Count before the loop, so the list must not
          // change while it is being written.
          oprot.WriteListBegin(new TList(TType.Struct, Enemies.Count));
          foreach (PvPEnemy _iter4 in Enemies)
          {
            _iter4.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PvPBattleWave(");
      __sb.Append(", WaveNumber: ");
      __sb.Append(WaveNumber);
      if (EnemyFormationId != null && __isset.enemyFormationId) {
        __sb.Append(", EnemyFormationId: ");
        __sb.Append(EnemyFormationId);
      }
      if (Enemies != null && __isset.enemies) {
        __sb.Append(", Enemies: ");
        __sb.Append(Enemies);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
