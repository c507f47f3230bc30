using System;
using System.Collections.Generic;
using System.Linq;
using dict = System.Collections.Generic.IDictionary<object, object>;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


namespace DORTATIA.Config
{

#if !SILVERLIGHT
[Serializable]
#endif
public class SkillTrigger : TAbstractBase, TBase
{
  private ComparisonType _compare;
  private List<Expression> _operands;
  private double _value;
  private DORTATIA.Config.AffinityID _affinity;
  private int _hero;
  private string _condition;
  private string _mission;
  private string _skill;
  private THashSet<GemType> _ranks;
  private Expression _threshold;
  private bool _limitToTarget;
  private bool _onInstance;

  public SkillTrigger() {
  }

  public SkillTrigger(SkillTriggerType type) : this() {
    this.Type = type;
  }

  [DataMember(Index = 2)]
  public SkillTriggerType Type { get; set; }

  [DataMember(Index = 3)]
  public ComparisonType Compare {
    get {
      return _compare;
    }
    set {
      __isset.compare = true;
      this._compare = value;
    }
  }

  [DataMember(Index = 4)]
  public List<Expression> Operands {
    get {
      return _operands;
    }
    set {
      __isset.operands = true;
      this._operands = value;
    }
  }

  [DataMember(Index = 8)]
  public double Value {
    get {
      return _value;
    }
    set {
      __isset.value = true;
      this._value = value;
    }
  }

  [DataMember(Index = 9)]
  public DORTATIA.Config.AffinityID Affinity {
    get {
      return _affinity;
    }
    set {
      __isset.affinity = true;
      this._affinity = value;
    }
  }

  [DataMember(Index = 10)]
  public int Hero {
    get {
      return _hero;
    }
    set {
      __isset.hero = true;
      this._hero = value;
    }
  }

  [DataMember(Index = 11)]
  public string Condition {
    get {
      return _condition;
    }
    set {
      __isset.condition = true;
      this._condition = value;
    }
  }

  [DataMember(Index = 12)]
  public string Mission {
    get {
      return _mission;
    }
    set {
      __isset.mission = true;
      this._mission = value;
    }
  }

  [DataMember(Index = 13)]
  public string Skill {
    get {
      return _skill;
    }
    set {
      __isset.skill = true;
      this._skill = value;
    }
  }

  [DataMember(Index = 15)]
  public THashSet<GemType> Ranks {
    get {
      return _ranks;
    }
    set {
      __isset.ranks = true;
      this._ranks = value;
    }
  }

  [DataMember(Index = 20)]
  public Expression Threshold {
    get {
      return _threshold;
    }
    set {
      __isset.threshold = true;
      this._threshold = value;
    }
  }

  [DataMember(Index = 21)]
  public bool LimitToTarget {
    get {
      return _limitToTarget;
    }
    set {
      __isset.limitToTarget = true;
      this._limitToTarget = value;
    }
  }

  [DataMember(Index = 22)]
  public bool OnInstance {
    get {
      return _onInstance;
    }
    set {
      __isset.onInstance = true;
      this._onInstance = value;
    }
  }


  public Isset __isset;
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public struct Isset {
    public bool compare;
    public bool operands;
    public bool value;
    public bool affinity;
    public bool hero;
    public bool condition;
    public bool mission;
    public bool skill;
    public bool ranks;
    public bool threshold;
    public bool limitToTarget;
    public bool onInstance;
  }

  public void Read (TProtocol iprot)
  {
    bool isset_type = false;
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
        case 2:
          if (field.Type == TType.I32) {
            Type = (SkillTriggerType)iprot.ReadI32();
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
              Operands = new List<Expression>();
              TList _list20 = iprot.ReadListBegin();
              for( int _i21 = 0; _i21 < _list20.Count; ++_i21)
              {
                Expression _elem22 = new Expression();
                _elem22.Read(iprot);
                Operands.Add(_elem22);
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
            Affinity = (DORTATIA.Config.AffinityID)iprot.ReadI32();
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
        case 15:
          if (field.Type == TType.Set) {
            {
              Ranks = new THashSet<GemType>();
              TSet _set23 = iprot.ReadSetBegin();
              for( int _i24 = 0; _i24 < _set23.Count; ++_i24)
              {
                GemType _elem25 = (GemType)iprot.ReadI32();
                Ranks.Add(_elem25);
              }
              iprot.ReadSetEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.Struct) {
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
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
    if (!isset_type)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("SkillTrigger");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    field.Name = "type";
    field.Type = TType.I32;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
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
    if (Operands != null && __isset.operands) {
      field.Name = "operands";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Operands.Count));
        foreach (Expression _iter26 in Operands)
        {
          _iter26.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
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
    if (Ranks != null && __isset.ranks) {
      field.Name = "ranks";
      field.Type = TType.Set;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteSetBegin(new TSet(TType.I32, Ranks.Count));
        foreach (GemType _iter27 in Ranks)
        {
          oprot.WriteI32((int)_iter27);
        }
        oprot.WriteSetEnd();
      }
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
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("SkillTrigger(");
    __sb.Append(", Type: ");
    __sb.Append(Type);
    if (__isset.compare) {
      __sb.Append(", Compare: ");
      __sb.Append(Compare);
    }
    if (Operands != null && __isset.operands) {
      __sb.Append(", Operands: ");
      __sb.Append(Operands);
    }
    if (__isset.value) {
      __sb.Append(", Value: ");
      __sb.Append(Value);
    }
    if (__isset.affinity) {
      __sb.Append(", Affinity: ");
      __sb.Append(Affinity);
    }
    if (__isset.hero) {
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
    if (Ranks != null && __isset.ranks) {
      __sb.Append(", Ranks: ");
      __sb.Append(Ranks);
    }
    if (Threshold != null && __isset.threshold) {
      __sb.Append(", Threshold: ");
      __sb.Append(Threshold == null ? "<null>" : Threshold.ToString());
    }
    if (__isset.limitToTarget) {
      __sb.Append(", LimitToTarget: ");
      __sb.Append(LimitToTarget);
    }
    if (__isset.onInstance) {
      __sb.Append(", OnInstance: ");
      __sb.Append(OnInstance);
    }
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
