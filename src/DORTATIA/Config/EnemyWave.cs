/*
 * Describes one enemy wave (its id, enemy ids and formation id) as a Thrift struct with three
 * required fields and no optional ones. Read requires each field to arrive before it accepts the
 * object. Write emits all three unconditionally in ID order, so there is no presence state to
 * track.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  [Serializable]
  public class EnemyWave : TAbstractBase, TBase
  {
    /// Unique identifier for the enemy wave
    [DataMember(Index = 1)]
    public string EnemyWaveId { get; set; }

    /// List of enemy ids to place in the given formation
    [DataMember(Index = 10)]
    public List<string> EnemyIds { get; set; }

    /// Formation to be used for the enemy wave
    [DataMember(Index = 11)]
    public string EnemyFormationId { get; set; }

    public EnemyWave() {
    }

    public EnemyWave(string enemyWaveId, List<string> enemyIds, string enemyFormationId) : this() {
      this.EnemyWaveId = enemyWaveId;
      this.EnemyIds = enemyIds;
      this.EnemyFormationId = enemyFormationId;
    }

    /// <summary>
    /// Loops over fields until Stop, keeping one local flag per required field. An unknown ID or a
    /// mismatched wire type is skipped. After the struct ends, any flag still false causes
    /// INVALID_DATA, checked in ID order.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_enemyWaveId = false;
      bool isset_enemyIds = false;
      bool isset_enemyFormationId = false;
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
              EnemyWaveId = iprot.ReadString();
              isset_enemyWaveId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List) {
              {
                // Each occurrence of field 10 builds a new list, so a repeated field replaces the
                // list rather than extending it. The loop reads exactly the count given in the
                // list header.
                EnemyIds = new List<string>();
                TList _list293 = iprot.ReadListBegin();
                for( int _i294 = 0; _i294 < _list293.Count; ++_i294)
                {
                  string _elem295 = null;
                  _elem295 = iprot.ReadString();
                  EnemyIds.Add(_elem295);
                }
                iprot.ReadListEnd();
              }
              // The flag is raised only after the whole list is read, and an empty list still
              // counts as present.
              isset_enemyIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              EnemyFormationId = iprot.ReadString();
              isset_enemyFormationId = true;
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
      if (!isset_enemyWaveId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_enemyIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_enemyFormationId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Needs EnemyIds to be non-null, because its Count is read for the list header before any
    /// element is written.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("EnemyWave");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "enemyWaveId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(EnemyWaveId);
      oprot.WriteFieldEnd();
      field.Name = "enemyIds";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        // Elements are written as strings in list order, and Read restores them in the same order.
        oprot.WriteListBegin(new TList(TType.String, EnemyIds.Count));
        foreach (string _iter296 in EnemyIds)
        {
          oprot.WriteString(_iter296);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "enemyFormationId";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(EnemyFormationId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all three properties. The list is appended as an object, so its own ToString decides
    /// how it appears.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("EnemyWave(");
      __sb.Append(", EnemyWaveId: ");
      __sb.Append(EnemyWaveId);
      __sb.Append(", EnemyIds: ");
      __sb.Append(EnemyIds);
      __sb.Append(", EnemyFormationId: ");
      __sb.Append(EnemyFormationId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
