/*
 * Links an enemy group ID to one enemy ID and serializes the pair over a Thrift protocol. Read
 * accepts fields 1 and 2 in any order, skips unknown or mistyped fields, and throws
 * TProtocolException after the struct ends if either field is missing. Write always emits both
 * fields followed by the Stop marker.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config {
  [Serializable]
  public class EnemyGroup : TAbstractBase, TBase {

    [DataMember(Index = 1)]
    public string EnemyGroupId {get; set;}

    [DataMember(Index = 2)]
    public string EnemyId {get; set;}

    public EnemyGroup() {
    }

    public EnemyGroup(string enemyGroupId, string enemyId) : this() {
      this.EnemyGroupId = enemyGroupId;
      this.EnemyId = enemyId;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_enemyGroupId = false;
      bool isset_enemyId = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatch is by field ID, so the order on the wire does not matter, and a repeated ID
        // overwrites the earlier value.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              EnemyGroupId = iprot.ReadString();
              isset_enemyGroupId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              EnemyId = iprot.ReadString();
              isset_enemyId = true;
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
      // This check follows ReadStructEnd, so a read that fails here has already consumed the whole
      // struct and leaves any earlier assignment in place.
      if (!isset_enemyGroupId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_enemyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes field 1 and then field 2 with one reused TField, followed by the Stop marker that
    /// ends Read's loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("EnemyGroup");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "enemyGroupId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(EnemyGroupId);
      oprot.WriteFieldEnd();
      field.Name = "enemyId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(EnemyId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null ID appends nothing, leaving an empty value after its label.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("EnemyGroup(");
      __sb.Append(", EnemyGroupId: ");
      __sb.Append(EnemyGroupId);
      __sb.Append(", EnemyId: ");
      __sb.Append(EnemyId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
