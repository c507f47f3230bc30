/*
 * Holds one enemy skill trigger as a Thrift struct and converts it to and from a Thrift protocol
 * stream. Type is the only required field. Every other value sits in a private backing field whose
 * property setter also raises the matching flag in __isset. Read fills the object through those
 * setters, so each field found in the stream becomes flagged. Write and ToString emit an optional
 * field only when its flag is raised and, for reference types, its value is non-null, so an object
 * that was read can be written back with the same optional fields.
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
  /// <summary>
  /// Trigger based on character state
  /// </summary>
  [Serializable]
  public class EnemySkillTrigger : TAbstractBase, TBase
  {
    /// <summary>
    /// One presence flag per optional field. Each property setter raises its flag, and nothing here
    /// clears one. Because __isset is a public field, callers can lower a flag to keep that field
    /// out of Write and ToString.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool compare;
      public bool operands;
      public bool value;
      public bool affinity;
      public bool hero;
      public bool condition;
      public bool mission;
      public bool skill;
      public bool focus;
      public bool threshold;
      public bool limitToTarget;
      public bool onInstance;
    }

    /// <summary>
    /// Backing fields for the optional properties. Assign them through the properties: setting a
    /// backing field directly leaves its __isset flag down, so Write skips the value.
    /// </summary>
    private ComparisonType _compare;
    private List<Expression> _operands;
    private double _value;
    private AffinityID _affinity;
    private int _hero;
    private string _condition;
    private string _mission;
    private string _skill;
    private int _focus;
    private Expression _threshold;
    private bool _limitToTarget;
    private bool _onInstance;

    /// Type of trigger
    /// 
    /// <seealso cref="EnemySkillTriggerType"/>
    [DataMember(Index = 2)]
    public EnemySkillTriggerType Type { get; set; }

    /// Type of comparison with target
    /// 
    /// <seealso cref="ComparisonType"/>
    [DataMember(Index = 3)]
    public ComparisonType Compare
    {
      get
      {
        return _compare;
      }
      set
      {
        __isset.compare = true;
        this._compare = value;
      }
    }

    /// Expressions that defines the condition operands
    [DataMember(Index = 4)]
    public List<Expression> Operands
    {
      get
      {
        return _operands;
      }
      set
      {
        __isset.operands = true;
        this._operands = value;
      }
    }

    [DataMember(Index = 8)]
    public double Value
    {
      get
      {
        return _value;
      }
      set
      {
        __isset.value = true;
        this._value = value;
      }
    }

    /// Type of affinity
    /// 
    /// <seealso cref="AffinityID"/>
    [DataMember(Index = 9)]
    public AffinityID Affinity
    {
      get
      {
        return _affinity;
      }
      set
      {
        __isset.affinity = true;
        this._affinity = value;
      }
    }

    /// Id of hero
    [DataMember(Index = 10)]
    public int Hero
    {
      get
      {
        return _hero;
      }
      set
      {
        __isset.hero = true;
        this._hero = value;
      }
    }

    /// Condition associated with the trigger
    [DataMember(Index = 11)]
    public string Condition
    {
      get
      {
        return _condition;
      }
      set
      {
        __isset.condition = true;
        this._condition = value;
      }
    }

    /// Mission id for mission completion trigger
    [DataMember(Index = 12)]
    public string Mission
    {
      get
      {
        return _mission;
      }
      set
      {
        __isset.mission = true;
        this._mission = value;
      }
    }

    /// Skill id for skill trigger
    [DataMember(Index = 13)]
    public string Skill
    {
      get
      {
        return _skill;
      }
      set
      {
        __isset.skill = true;
        this._skill = value;
      }
    }

    /// Effect instance target type of attack
    /// 
    /// <seealso cref="EffectInstanceTargetFocus"/>
    [DataMember(Index = 16)]
    public int Focus
    {
      get
      {
        return _focus;
      }
      set
      {
        __isset.focus = true;
        this._focus = value;
      }
    }

    /// Threshold to begin skill usage
    [DataMember(Index = 20)]
    public Expression Threshold
    {
      get
      {
        return _threshold;
      }
      set
      {
        __isset.threshold = true;
        this._threshold = value;
      }
    }

    [DataMember(Index = 21)]
    public bool LimitToTarget
    {
      get
      {
        return _limitToTarget;
      }
      set
      {
        __isset.limitToTarget = true;
        this._limitToTarget = value;
      }
    }

    [DataMember(Index = 22)]
    public bool OnInstance
    {
      get
      {
        return _onInstance;
      }
      set
      {
        __isset.onInstance = true;
        this._onInstance = value;
      }
    }


    /// <summary>
    /// Presence state for the optional fields. A freshly constructed object has all flags false, so
    /// only Type is written until a setter runs.
    /// </summary>
    public Isset __isset;

    public EnemySkillTrigger() {
    }

        /// <summary>
        /// Sets only the required Type; the optional fields stay unflagged.
        /// </summary>
        public EnemySkillTrigger(EnemySkillTriggerType type) : this() {
            this.Type = type;
        }

    /// <summary>
    /// Reads fields until the Stop marker, dispatching on field ID and checking the wire type. A
    /// field whose ID is unknown or whose type does not match is skipped with TProtocolUtil.Skip
    /// rather than rejected. If the same ID appears twice, the later value replaces the earlier
    /// one. After the struct ends, the object is rejected with INVALID_DATA if field 2 never
    /// arrived, though optional fields already read stay assigned.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Local presence check for the required Type. It is kept apart from __isset because Type has
      // no flag there.
      bool isset_type = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // The Stop field type ends the struct, and no field ID is dispatched for it.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 2:
            if (field.Type == TType.I32) {
              Type = (EnemySkillTriggerType)iprot.ReadI32();
              // Only a correctly typed field 2 meets the requirement. A field 2 with another wire
              // type is skipped and leaves this flag false.
              isset_type = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Compare = (ComparisonType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                // A fresh list replaces any earlier one, so a repeated field 4 does not add to the
                // previous operands.
                Operands = new List<Expression>();
                TList _list8 = iprot.ReadListBegin();
                // The element count comes from the list header. Each element is a nested
                // Expression struct that reads itself from the same protocol, so its fields are
                // consumed before the next element starts. An empty list yields an empty Operands
                // that is still flagged.
                for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
                {
                  Expression _elem10 = new Expression();
                  _elem10.Read(iprot);
                  Operands.Add(_elem10);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Double) {
              Value = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              Affinity = (AffinityID)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              Hero = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              Condition = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              Mission = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              Skill = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I32) {
              Focus = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Struct) {
              // Threshold is read the same way as an operand: a new Expression consumes the nested
              // struct in place.
              Threshold = new Expression();
              Threshold.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.Bool) {
              LimitToTarget = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.Bool) {
              OnInstance = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs, such as the numbers between the handled ones, are skipped so that
          // data carrying extra fields still loads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Example: a stream with only the compare and value fields leaves Compare and Value assigned
      // and flagged, but this check still throws INVALID_DATA.
      if (!isset_type)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes Type unconditionally with ID 2, then each optional field in ascending ID order. One
    /// TField instance is reused, with its name, type and ID overwritten before every
    /// WriteFieldBegin.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("EnemySkillTrigger");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "type";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      // Enum values go on the wire as their underlying 32-bit integer, matching the cast applied
      // in Read.
      oprot.WriteI32((int)Type);
      oprot.WriteFieldEnd();
      if (__isset.compare) {
        field.Name = "compare";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Compare);
        oprot.WriteFieldEnd();
      }
      // Reference-typed fields need both a raised flag and a non-null value. Assigning null
      // through the setter raises the flag, yet the field is left out.
      if (Operands != null && __isset.operands) {
        field.Name = "operands";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The list header records the struct element type and the current count, and each
          // Expression then writes itself.
          oprot.WriteListBegin(new TList(TType.Struct, Operands.Count));
          foreach (Expression _iter11 in Operands)
          {
            _iter11.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Value-typed fields depend on the flag alone. Once the setter has run, assigning 0, false
      // or the enum's zero value still writes the field.
      if (__isset.value) {
        field.Name = "value";
        field.Type = TType.Double;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Value);
        oprot.WriteFieldEnd();
      }
      if (__isset.affinity) {
        field.Name = "affinity";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Affinity);
        oprot.WriteFieldEnd();
      }
      if (__isset.hero) {
        field.Name = "hero";
        field.Type = TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hero);
        oprot.WriteFieldEnd();
      }
      if (Condition != null && __isset.condition) {
        field.Name = "condition";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Condition);
        oprot.WriteFieldEnd();
      }
      if (Mission != null && __isset.mission) {
        field.Name = "mission";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mission);
        oprot.WriteFieldEnd();
      }
      if (Skill != null && __isset.skill) {
        field.Name = "skill";
        field.Type = TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Skill);
        oprot.WriteFieldEnd();
      }
      if (__isset.focus) {
        field.Name = "focus";
        field.Type = TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Focus);
        oprot.WriteFieldEnd();
      }
      if (Threshold != null && __isset.threshold) {
        field.Name = "threshold";
        field.Type = TType.Struct;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        Threshold.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.limitToTarget) {
        field.Name = "limitToTarget";
        field.Type = TType.Bool;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(LimitToTarget);
        oprot.WriteFieldEnd();
      }
      if (__isset.onInstance) {
        field.Name = "onInstance";
        field.Type = TType.Bool;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(OnInstance);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the struct; Read's loop relies on it to know when to exit.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line summary that always shows Type and shows each optional field under the
    /// same flag and null conditions Write uses. Because every entry is prefixed with a comma, the
    /// output starts like "EnemySkillTrigger(, Type: ...".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("EnemySkillTrigger(");
      __sb.Append(", Type: ");
      __sb.Append(Type);
      if (__isset.compare)
      {
        __sb.Append(", Compare: ");
        __sb.Append(Compare);
      }
      if (Operands != null && __isset.operands) {
        __sb.Append(", Operands: ");
        __sb.Append(Operands);
      }
      if (__isset.value)
      {
        __sb.Append(", Value: ");
        __sb.Append(Value);
      }
      if (__isset.affinity)
      {
        __sb.Append(", Affinity: ");
        __sb.Append(Affinity);
      }
      if (__isset.hero)
      {
        __sb.Append(", Hero: ");
        __sb.Append(Hero);
      }
      if (Condition != null && __isset.condition) {
        __sb.Append(", Condition: ");
        __sb.Append(Condition);
      }
      if (Mission != null && __isset.mission) {
        __sb.Append(", Mission: ");
        __sb.Append(Mission);
      }
      if (Skill != null && __isset.skill) {
        __sb.Append(", Skill: ");
        __sb.Append(Skill);
      }
      if (__isset.focus)
      {
        __sb.Append(", Focus: ");
        __sb.Append(Focus);
      }
      if (Threshold != null && __isset.threshold) {
        __sb.Append(", Threshold: ");
        __sb.Append(Threshold== null ? "<null>" : Threshold.ToString());
      }
      if (__isset.limitToTarget)
      {
        __sb.Append(", LimitToTarget: ");
        __sb.Append(LimitToTarget);
      }
      if (__isset.onInstance)
      {
        __sb.Append(", OnInstance: ");
        __sb.Append(OnInstance);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
