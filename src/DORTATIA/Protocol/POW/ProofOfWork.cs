using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW {
  /// <summary>
  /// The proof-of-work ledger of one stretch of a battle, sent with a wave clear or a game end so the
  /// server can replay the play. ReferenceTimestamp (server UTC ms) is the zero point of every event
  /// time.
  /// </summary>
  [Serializable]
  public class ProofOfWork : TAbstractBase, TBase
  {

    public ProofOfWork() {
    }

    /// <summary>
    /// A fresh, empty ledger whose reference is the server time now.
    /// </summary>
    public ProofOfWork(sbyte version) : this() {
      this.Version = version;
      // The reference is taken from ServerTimeManager at construction, so the ledger has to be
      // created when its stretch begins.
      this.ReferenceTimestamp = ServerTimeManager.instance.GetUTC().MillisecondsSinceEpoch();
      // The ledger starts empty rather than null, so Write always emits the required field 3.
      this.Ledger = new List<Event>();
    }

    [DataMember(Index = 1)]
    public sbyte Version { get; set; }

    [DataMember(Index = 2)]
    public long ReferenceTimestamp { get; set; }

    [DataMember(Index = 3)]
    public List<Event> Ledger { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_version = false;
      bool isset_referenceTimestamp = false;
      bool isset_ledger = false;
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
              Version = iprot.ReadByte();
              isset_version = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I64) {
              ReferenceTimestamp = iprot.ReadI64();
              isset_referenceTimestamp = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // Read rebuilds Ledger but leaves the index dictionaries untouched, so a ledger
                // that was read starts numbering from 0 again.
                Ledger = new List<Event>();
                TList _list = iprot.ReadListBegin();
                for( int _i = 0; _i < _list.Count; ++_i)
                {
                  Event _elem = new Event();
                  _elem.Read(iprot);
                  Ledger.Add(_elem);
                }
                iprot.ReadListEnd();
              }
              isset_ledger = true;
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
      if (!isset_version)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_referenceTimestamp)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_ledger)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ProofOfWork");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "version";
      field.Type = TType.Byte;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(Version);
      oprot.WriteFieldEnd();
      field.Name = "referenceTimestamp";
      field.Type = TType.I64;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(ReferenceTimestamp);
      oprot.WriteFieldEnd();
      // A null Ledger is left out, and Read on the other end then rejects the message.
      if (Ledger != null) {
        field.Name = "ledger";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Ledger.Count));
          foreach (Event _iter in Ledger)
          {
            _iter.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ProofOfWork(");
      __sb.Append(", Version: ");
      __sb.Append(Version);
      __sb.Append(", ReferenceTimestamp: ");
      __sb.Append(ReferenceTimestamp);
      __sb.Append(", Ledger: ");
      __sb.Append(Ledger);
      __sb.Append(")");
      return __sb.ToString();
    }

    // Ledger indexes: each hero, enemy and skill gets the next free index of its kind the first
    // time an event of this ledger names it, so an index means the same thing throughout one
    // ledger.
    private Dictionary<object, sbyte> heroIndexes = new Dictionary<object, sbyte>();
    private Dictionary<object, sbyte> enemyIndexes = new Dictionary<object, sbyte>();
    private Dictionary<object, sbyte> heroSkillIndexes = new Dictionary<object, sbyte>();
    private Dictionary<object, sbyte> enemySkillIndexes = new Dictionary<object, sbyte>();

    /// <summary>
    /// The next index is the current count. For example, heroes A, B, A get 0, 1, 0. Each kind has
    /// its own dictionary, so hero 0 and enemy 0 are unrelated. Keys match by the type's Equals,
    /// which is reference identity unless the type overrides it. The sbyte cast wraps in an
    /// unchecked context, so the 129th distinct item of one kind gets -128. A null item throws.
    /// </summary>
    private static sbyte IndexOf(Dictionary<object, sbyte> indexes, object item) {
      sbyte index;
      if (!indexes.TryGetValue(item, out index)) {
        index = (sbyte)indexes.Count;
        indexes[item] = index;
      }
      return index;
    }

    public sbyte HeroIndex(BattleTeamHero hero) {
      return IndexOf(heroIndexes, hero);
    }

    public sbyte EnemyIndex(BattleEnemy enemy) {
      return IndexOf(enemyIndexes, enemy);
    }

    /// <summary>
    /// The result keeps the order of enemies. Enemies not seen before are numbered in that order,
    /// so the same list gives the same indexes from one call to the next. A null list throws.
    /// </summary>
    public List<sbyte> EnemyIndexes(List<BattleEnemy> enemies) {
      List<sbyte> result = new List<sbyte>(enemies.Count);
      foreach (BattleEnemy enemy in enemies) {
        result.Add(EnemyIndex(enemy));
      }
      return result;
    }

    public sbyte HeroSkillIndex(AbstractSkill skill) {
      return IndexOf(heroSkillIndexes, skill);
    }

    public sbyte EnemySkillIndex(BattleEnemySkill skill) {
      return IndexOf(enemySkillIndexes, skill);
    }

  }

}
