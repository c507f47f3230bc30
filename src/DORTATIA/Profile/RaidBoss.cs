using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using DORTATIA.Config;

namespace DORTATIA.Profile
{
  /// <summary>
  /// One raid boss instance the player can fight.
  /// </summary>
  [Serializable]
  public partial class RaidBoss : TAbstractBase, TBase
  {
    private int _level;
    private int _attack;
    private int _defense;
    private int _currentHealth;
    private int _maxHealth;
    private int _revision;
    private DateTimeUTC _spawnTime;
    private SocialBasicInfo _lastStrikeGamer;

    /// <summary>
    /// Damage totals are 64-bit on the wire (I64), while health and the other stats are 32-bit.
    /// </summary>
    private long _damage;
    private long _topDamage;
    private int _participantCount;

    /// <summary>
    /// Marks which optional fields hold a value, and Write and ToString emit only the marked ones.
    /// A setter marks its field even when the value is zero, and nothing here clears a mark.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool level;
      public bool attack;
      public bool defense;
      public bool currentHealth;
      public bool maxHealth;
      public bool revision;
      public bool spawnTime;
      public bool lastStrikeGamer;
      public bool damage;
      public bool topDamage;
      public bool participantCount;
    }

    /// <summary>
    /// All isset marks start false, so a fresh instance writes only Id and ConfigId until other
    /// fields are assigned.
    /// </summary>
    public RaidBoss() {
    }

    /// <summary>
    /// DataMember indexes match the field IDs used in Read and Write, so a change to one has to be
    /// made in all three.
    /// </summary>
    [DataMember(Index = 1)]
    public string Id { get; set; }

    [DataMember(Index = 2)]
    public string ConfigId { get; set; }

    [DataMember(Index = 3)]
    public int Level {
      get {
        return _level;
      }
      set {
        // The field is marked on every assignment, so a level explicitly set to 0 is still
        // written.
        __isset.level = true;
        this._level = value;
      }
    }

    [DataMember(Index = 4)]
    public int Attack {
      get {
        return _attack;
      }
      set {
        __isset.attack = true;
        this._attack = value;
      }
    }

    [DataMember(Index = 5)]
    public int Defense {
      get {
        return _defense;
      }
      set {
        __isset.defense = true;
        this._defense = value;
      }
    }

    [DataMember(Index = 6)]
    public int CurrentHealth {
      get {
        return _currentHealth;
      }
      set {
        __isset.currentHealth = true;
        this._currentHealth = value;
      }
    }

    [DataMember(Index = 7)]
    public int MaxHealth {
      get {
        return _maxHealth;
      }
      set {
        __isset.maxHealth = true;
        this._maxHealth = value;
      }
    }

    [DataMember(Index = 8)]
    public int Revision {
      get {
        return _revision;
      }
      set {
        __isset.revision = true;
        this._revision = value;
      }
    }

    [DataMember(Index = 9)]
    public DateTimeUTC SpawnTime {
      get {
        return _spawnTime;
      }
      set {
        __isset.spawnTime = true;
        this._spawnTime = value;
      }
    }

    [DataMember(Index = 10)]
    public SocialBasicInfo LastStrikeGamer {
      get {
        return _lastStrikeGamer;
      }
      set {
        __isset.lastStrikeGamer = true;
        this._lastStrikeGamer = value;
      }
    }

    /// <summary>
    /// The damage this player has dealt to the boss.
    /// </summary>
    [DataMember(Index = 11)]
    public long Damage {
      get {
        return _damage;
      }
      set {
        __isset.damage = true;
        this._damage = value;
      }
    }

    /// <summary>
    /// The highest damage any participant has dealt to the boss.
    /// </summary>
    [DataMember(Index = 12)]
    public long TopDamage {
      get {
        return _topDamage;
      }
      set {
        __isset.topDamage = true;
        this._topDamage = value;
      }
    }

    /// <summary>
    /// How many players have fought the boss.
    /// </summary>
    [DataMember(Index = 13)]
    public int ParticipantCount {
      get {
        return _participantCount;
      }
      set {
        __isset.participantCount = true;
        this._participantCount = value;
      }
    }

    /// <summary>
    /// Fields may arrive in any order. An unknown field ID, or a known one with an unexpected wire
    /// type, is skipped rather than failing, and that field keeps its previous value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Id and ConfigId have no isset mark, so their presence is tracked here for the check at the
      // end.
      bool isset_id = false;
      bool isset_configId = false;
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
            if (field.Type == TType.String) {
              Id = iprot.ReadString();
              isset_id = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              ConfigId = iprot.ReadString();
              isset_configId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Attack = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Defense = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              CurrentHealth = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              MaxHealth = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              Revision = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Struct) {
              // A fresh struct is assigned before its contents are read, so the spawnTime mark is
              // already set even if that read throws.
              SpawnTime = new DateTimeUTC();
              SpawnTime.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Struct) {
              LastStrikeGamer = new SocialBasicInfo();
              LastStrikeGamer.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I64) {
              Damage = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I64) {
              TopDamage = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              ParticipantCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Every field, whether read or skipped, is closed before the next one is begun.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Checked only after ReadStructEnd, so the whole struct is consumed first. If the check
      // fails, the instance keeps whatever fields were read.
      if (!isset_id)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_configId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Id and ConfigId are always written because Read rejects a struct without them. Other fields
    /// are written only when marked.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaidBoss");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
      field.Name = "configId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ConfigId);
      oprot.WriteFieldEnd();
      if (__isset.level) {
        field.Name = "level";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.attack) {
        field.Name = "attack";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Attack);
        oprot.WriteFieldEnd();
      }
      if (__isset.defense) {
        field.Name = "defense";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Defense);
        oprot.WriteFieldEnd();
      }
      if (__isset.currentHealth) {
        field.Name = "currentHealth";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrentHealth);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxHealth) {
        field.Name = "maxHealth";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxHealth);
        oprot.WriteFieldEnd();
      }
      if (__isset.revision) {
        field.Name = "revision";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Revision);
        oprot.WriteFieldEnd();
      }
      // Struct fields need both a mark and a non-null value. Assigning null marks the field, but
      // it is still left out.
      if (SpawnTime != null && __isset.spawnTime) {
        field.Name = "spawnTime";
        field.Type = TType.Struct;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        SpawnTime.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (LastStrikeGamer != null && __isset.lastStrikeGamer) {
        field.Name = "lastStrikeGamer";
        field.Type = TType.Struct;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        LastStrikeGamer.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.damage) {
        field.Name = "damage";
        field.Type = TType.I64;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Damage);
        oprot.WriteFieldEnd();
      }
      if (__isset.topDamage) {
        field.Name = "topDamage";
        field.Type = TType.I64;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(TopDamage);
        oprot.WriteFieldEnd();
      }
      if (__isset.participantCount) {
        field.Name = "participantCount";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ParticipantCount);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the struct, and Read loops until it sees one.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RaidBoss(");
      __sb.Append(", Id: ");
      __sb.Append(Id);
      __sb.Append(", ConfigId: ");
      __sb.Append(ConfigId);
      if (__isset.level) {
        __sb.Append(", Level: ");
        __sb.Append(Level);
      }
      if (__isset.attack) {
        __sb.Append(", Attack: ");
        __sb.Append(Attack);
      }
      if (__isset.defense) {
        __sb.Append(", Defense: ");
        __sb.Append(Defense);
      }
      if (__isset.currentHealth) {
        __sb.Append(", CurrentHealth: ");
        __sb.Append(CurrentHealth);
      }
      if (__isset.maxHealth) {
        __sb.Append(", MaxHealth: ");
        __sb.Append(MaxHealth);
      }
      if (__isset.revision) {
        __sb.Append(", Revision: ");
        __sb.Append(Revision);
      }
      // Same rule as Write: a marked but null struct field is left out of the text.
      if (SpawnTime != null && __isset.spawnTime) {
        __sb.Append(", SpawnTime: ");
        __sb.Append(SpawnTime == null ? "<null>" : SpawnTime.ToString());
      }
      if (LastStrikeGamer != null && __isset.lastStrikeGamer) {
        __sb.Append(", LastStrikeGamer: ");
        __sb.Append(LastStrikeGamer == null ? "<null>" : LastStrikeGamer.ToString());
      }
      if (__isset.damage) {
        __sb.Append(", Damage: ");
        __sb.Append(Damage);
      }
      if (__isset.topDamage) {
        __sb.Append(", TopDamage: ");
        __sb.Append(TopDamage);
      }
      if (__isset.participantCount) {
        __sb.Append(", ParticipantCount: ");
        __sb.Append(ParticipantCount);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// When the client last received the boss list (set by ProfileManager); not sent on the wire.
    /// </summary>
    public DateTime lastUpdated;

  }
}
