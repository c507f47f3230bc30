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
  /// One effect of a hero or enemy skill: its type and the formulas (Expression) for its value,
  /// turns, count and the rest, with the ids it refers to (skills, events, icons, enemies).
  /// </summary>
  [Serializable]
  public partial class SkillEffect : TAbstractBase, TBase
  {
    /// <summary>
    /// The property setters are the only place that raise the matching __isset flag. Assigning one
    /// of these fields directly leaves the flag false, so Write and ToString skip the value.
    /// </summary>
    private Expression _value;
    private Expression _turns;
    private Expression _count;
    private Expression _duration;
    private Expression _mod;
    private Expression _multiply;
    private Expression _amount;
    private Expression _vsHeroes;
    private Expression _vsEnemies;
    private List<Expression> _power;
    private bool _vsTrigger;
    private string _skill;
    private List<string> _skillids;
    private List<string> _withTypes;
    private string _event;
    private string _icon;
    private string _sprite;
    private string _statusIcon;
    private string _announce;
    private string _target;
    private string _enemy;
    private string _formation;
    private int _hero;
    private AffinityID _sourceAffinity;
    private AffinityID _affectedAffinity;
    private string _exprVar;
    private string _exprTarget;
    private double _exprMin;
    private double _exprMax;

    /// <summary>
    /// One flag per optional field, telling Write which fields to send. Nothing in this class
    /// clears a flag once it is raised, Read included. Set a flag false by hand to drop that field
    /// from the output.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool value;
      public bool turns;
      public bool count;
      public bool duration;
      public bool mod;
      public bool multiply;
      public bool amount;
      public bool vsHeroes;
      public bool vsEnemies;
      public bool power;
      public bool vsTrigger;
      public bool skill;
      public bool skillids;
      public bool withTypes;
      public bool @event;
      public bool icon;
      public bool sprite;
      public bool statusIcon;
      public bool announce;
      public bool target;
      public bool enemy;
      public bool formation;
      public bool hero;
      public bool sourceAffinity;
      public bool affectedAffinity;
      public bool exprVar;
      public bool exprTarget;
      public bool exprMin;
      public bool exprMax;
    }

    /// <summary>
    /// Starts with every flag false and Type at its enum default. Write still sends that default
    /// Type, because field 1 is written unconditionally.
    /// </summary>
    public SkillEffect() {
    }

    /// <summary>
    /// Field 1 has no isset flag because it is required: Read rejects input without it, and Write
    /// always sends it.
    /// </summary>
    [DataMember(Index = 1)]
    public SkillEffectType Type { get; set; }

    /// <summary>
    /// Each Index matches the field id used in Read and Write. Together they are the wire contract,
    /// so renumbering a field breaks reading data written before the change.
    /// </summary>
    [DataMember(Index = 2)]
    public Expression Value {
      get {
        return _value;
      }
      set {
        // The flag is raised even when the new value is null. Write still skips a null reference,
        // so assigning null sends nothing.
        __isset.value = true;
        this._value = value;
      }
    }

    [DataMember(Index = 3)]
    public Expression Turns {
      get {
        return _turns;
      }
      set {
        __isset.turns = true;
        this._turns = value;
      }
    }

    [DataMember(Index = 4)]
    public Expression Count {
      get {
        return _count;
      }
      set {
        __isset.count = true;
        this._count = value;
      }
    }

    [DataMember(Index = 5)]
    public Expression Duration {
      get {
        return _duration;
      }
      set {
        __isset.duration = true;
        this._duration = value;
      }
    }

    [DataMember(Index = 6)]
    public Expression Mod {
      get {
        return _mod;
      }
      set {
        __isset.mod = true;
        this._mod = value;
      }
    }

    [DataMember(Index = 7)]
    public Expression Multiply {
      get {
        return _multiply;
      }
      set {
        __isset.multiply = true;
        this._multiply = value;
      }
    }

    [DataMember(Index = 8)]
    public Expression Amount {
      get {
        return _amount;
      }
      set {
        __isset.amount = true;
        this._amount = value;
      }
    }

    [DataMember(Index = 9)]
    public Expression VsHeroes {
      get {
        return _vsHeroes;
      }
      set {
        __isset.vsHeroes = true;
        this._vsHeroes = value;
      }
    }

    [DataMember(Index = 10)]
    public Expression VsEnemies {
      get {
        return _vsEnemies;
      }
      set {
        __isset.vsEnemies = true;
        this._vsEnemies = value;
      }
    }

    [DataMember(Index = 11)]
    public List<Expression> Power {
      get {
        return _power;
      }
      set {
        __isset.power = true;
        this._power = value;
      }
    }

    /// <summary>
    /// For value-type fields the flag alone decides. Once it is set, Write sends the value even if
    /// it is false or 0. A field never set is not sent at all, although its getter returns the
    /// default.
    /// </summary>
    [DataMember(Index = 12)]
    public bool VsTrigger {
      get {
        return _vsTrigger;
      }
      set {
        __isset.vsTrigger = true;
        this._vsTrigger = value;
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

    [DataMember(Index = 14)]
    public List<string> Skillids {
      get {
        return _skillids;
      }
      set {
        __isset.skillids = true;
        this._skillids = value;
      }
    }

    [DataMember(Index = 15)]
    public List<string> WithTypes {
      get {
        return _withTypes;
      }
      set {
        __isset.withTypes = true;
        this._withTypes = value;
      }
    }

    [DataMember(Index = 16)]
    public string Event {
      get {
        return _event;
      }
      set {
        __isset.@event = true;
        this._event = value;
      }
    }

    [DataMember(Index = 17)]
    public string Icon {
      get {
        return _icon;
      }
      set {
        __isset.icon = true;
        this._icon = value;
      }
    }

    [DataMember(Index = 18)]
    public string Sprite {
      get {
        return _sprite;
      }
      set {
        __isset.sprite = true;
        this._sprite = value;
      }
    }

    [DataMember(Index = 19)]
    public string StatusIcon {
      get {
        return _statusIcon;
      }
      set {
        __isset.statusIcon = true;
        this._statusIcon = value;
      }
    }

    [DataMember(Index = 20)]
    public string Announce {
      get {
        return _announce;
      }
      set {
        __isset.announce = true;
        this._announce = value;
      }
    }

    [DataMember(Index = 21)]
    public string Target {
      get {
        return _target;
      }
      set {
        __isset.target = true;
        this._target = value;
      }
    }

    [DataMember(Index = 22)]
    public string Enemy {
      get {
        return _enemy;
      }
      set {
        __isset.enemy = true;
        this._enemy = value;
      }
    }

    [DataMember(Index = 23)]
    public string Formation {
      get {
        return _formation;
      }
      set {
        __isset.formation = true;
        this._formation = value;
      }
    }

    [DataMember(Index = 24)]
    public int Hero {
      get {
        return _hero;
      }
      set {
        __isset.hero = true;
        this._hero = value;
      }
    }

    [DataMember(Index = 25)]
    public AffinityID SourceAffinity {
      get {
        return _sourceAffinity;
      }
      set {
        __isset.sourceAffinity = true;
        this._sourceAffinity = value;
      }
    }

    [DataMember(Index = 26)]
    public AffinityID AffectedAffinity {
      get {
        return _affectedAffinity;
      }
      set {
        __isset.affectedAffinity = true;
        this._affectedAffinity = value;
      }
    }

    [DataMember(Index = 27)]
    public string ExprVar {
      get {
        return _exprVar;
      }
      set {
        __isset.exprVar = true;
        this._exprVar = value;
      }
    }

    [DataMember(Index = 28)]
    public string ExprTarget {
      get {
        return _exprTarget;
      }
      set {
        __isset.exprTarget = true;
        this._exprTarget = value;
      }
    }

    [DataMember(Index = 29)]
    public double ExprMin {
      get {
        return _exprMin;
      }
      set {
        __isset.exprMin = true;
        this._exprMin = value;
      }
    }

    [DataMember(Index = 30)]
    public double ExprMax {
      get {
        return _exprMax;
      }
      set {
        __isset.exprMax = true;
        this._exprMax = value;
      }
    }

    /// <summary>
    /// Fills this instance from the protocol. Fields absent from the input keep their earlier value
    /// and flag, so reading into a used instance mixes old and new data.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Only field 1 is tracked, because it is the one field whose absence is an error.
      bool isset_type = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // Stop ends the struct, and ReadFieldEnd is not called for it.
        if (field.Type == TType.Stop) { 
          break;
        }
        // If an id appears twice in the input, the later value overwrites the earlier one.
        switch (field.ID)
        {
          case 1:
            // A field with the wrong wire type is skipped, not treated as an error, and leaves the
            // property and its flag untouched.
            if (field.Type == TType.I32) {
              // The cast does not check the number against the enum, so an unknown value is kept
              // as an unnamed SkillEffectType.
              Type = (SkillEffectType)iprot.ReadI32();
              isset_type = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // Assigning through the property raises the flag, so every field that is read is
              // written again by Write.
              Value = new Expression();
              Value.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Turns = new Expression();
              Turns.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              Count = new Expression();
              Count.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              Duration = new Expression();
              Duration.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              Mod = new Expression();
              Mod.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Struct) {
              Multiply = new Expression();
              Multiply.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Struct) {
              Amount = new Expression();
              Amount.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Struct) {
              VsHeroes = new Expression();
              VsHeroes.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Struct) {
              VsEnemies = new Expression();
              VsEnemies.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                // A new list replaces any earlier one. A list of zero elements still gives an
                // empty, non-null Power with its flag set, and Write sends it back as an empty
                // list.
                Power = new List<Expression>();
                TList _list1 = iprot.ReadListBegin();
                // The element count comes from the list header. Each element is read as a struct
                // without checking the element type the header gives.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  Expression _elem3;
                  _elem3 = new Expression();
                  _elem3.Read(iprot);
                  Power.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Bool) {
              VsTrigger = iprot.ReadBool();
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
          case 14:
            if (field.Type == TType.List) {
              {
                Skillids = new List<string>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  string _elem6;
                  _elem6 = iprot.ReadString();
                  Skillids.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.List) {
              {
                WithTypes = new List<string>();
                TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  string _elem9;
                  _elem9 = iprot.ReadString();
                  WithTypes.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.String) {
              Event = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.String) {
              Icon = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.String) {
              Sprite = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.String) {
              StatusIcon = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.String) {
              Announce = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.String) {
              Target = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.String) {
              Enemy = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.String) {
              Formation = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.I32) {
              Hero = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.I32) {
              SourceAffinity = (AffinityID)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == TType.I32) {
              AffectedAffinity = (AffinityID)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == TType.String) {
              ExprVar = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == TType.String) {
              ExprTarget = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == TType.Double) {
              ExprMin = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.Double) {
              ExprMax = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown ids are skipped, so data that carries fields this class does not know still
          // reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every field, including skipped and unknown ones, to keep the protocol's
        // field framing balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // This check runs only after the whole struct is consumed. When it throws, the stream is
      // already past this struct and the other fields are already filled in.
      if (!isset_type)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the fields in ascending id order, each only if present, then a Stop marker that Read
    /// needs to end its loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SkillEffect");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, so its name, type and id are all reset before each
      // WriteFieldBegin.
      TField field = new TField();
      field.Name = "type";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Type);
      oprot.WriteFieldEnd();
      // A reference field is sent only when it is both flagged and non-null.
      if (Value != null && __isset.value) {
        field.Name = "value";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Value.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Turns != null && __isset.turns) {
        field.Name = "turns";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Turns.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Count != null && __isset.count) {
        field.Name = "count";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Count.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Duration != null && __isset.duration) {
        field.Name = "duration";
        field.Type = TType.Struct;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        Duration.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Mod != null && __isset.mod) {
        field.Name = "mod";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        Mod.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Multiply != null && __isset.multiply) {
        field.Name = "multiply";
        field.Type = TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        Multiply.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Amount != null && __isset.amount) {
        field.Name = "amount";
        field.Type = TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        Amount.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (VsHeroes != null && __isset.vsHeroes) {
        field.Name = "vsHeroes";
        field.Type = TType.Struct;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        VsHeroes.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (VsEnemies != null && __isset.vsEnemies) {
        field.Name = "vsEnemies";
        field.Type = TType.Struct;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        VsEnemies.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Every element of Power must be non-null, because each element is written by calling its
      // own Write.
      if (Power != null && __isset.power) {
        field.Name = "power";
        field.Type = TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          // The count is taken before the loop, so the list must not change while it is being
          // written.
          oprot.WriteListBegin(new TList(TType.Struct, Power.Count));
          foreach (Expression _iter10 in Power)
          {
            _iter10.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Value-type fields have no null check here; the flag alone decides.
      if (__isset.vsTrigger) {
        field.Name = "vsTrigger";
        field.Type = TType.Bool;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(VsTrigger);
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
      if (Skillids != null && __isset.skillids) {
        field.Name = "skillids";
        field.Type = TType.List;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, Skillids.Count));
          foreach (string _iter11 in Skillids)
          {
            oprot.WriteString(_iter11);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (WithTypes != null && __isset.withTypes) {
        field.Name = "withTypes";
        field.Type = TType.List;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, WithTypes.Count));
          foreach (string _iter12 in WithTypes)
          {
            oprot.WriteString(_iter12);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Event != null && __isset.@event) {
        field.Name = "event";
        field.Type = TType.String;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Event);
        oprot.WriteFieldEnd();
      }
      if (Icon != null && __isset.icon) {
        field.Name = "icon";
        field.Type = TType.String;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Icon);
        oprot.WriteFieldEnd();
      }
      if (Sprite != null && __isset.sprite) {
        field.Name = "sprite";
        field.Type = TType.String;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Sprite);
        oprot.WriteFieldEnd();
      }
      if (StatusIcon != null && __isset.statusIcon) {
        field.Name = "statusIcon";
        field.Type = TType.String;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(StatusIcon);
        oprot.WriteFieldEnd();
      }
      if (Announce != null && __isset.announce) {
        field.Name = "announce";
        field.Type = TType.String;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Announce);
        oprot.WriteFieldEnd();
      }
      if (Target != null && __isset.target) {
        field.Name = "target";
        field.Type = TType.String;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Target);
        oprot.WriteFieldEnd();
      }
      if (Enemy != null && __isset.enemy) {
        field.Name = "enemy";
        field.Type = TType.String;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Enemy);
        oprot.WriteFieldEnd();
      }
      if (Formation != null && __isset.formation) {
        field.Name = "formation";
        field.Type = TType.String;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Formation);
        oprot.WriteFieldEnd();
      }
      if (__isset.hero) {
        field.Name = "hero";
        field.Type = TType.I32;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hero);
        oprot.WriteFieldEnd();
      }
      if (__isset.sourceAffinity) {
        field.Name = "sourceAffinity";
        field.Type = TType.I32;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)SourceAffinity);
        oprot.WriteFieldEnd();
      }
      if (__isset.affectedAffinity) {
        field.Name = "affectedAffinity";
        field.Type = TType.I32;
        field.ID = 26;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)AffectedAffinity);
        oprot.WriteFieldEnd();
      }
      if (ExprVar != null && __isset.exprVar) {
        field.Name = "exprVar";
        field.Type = TType.String;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ExprVar);
        oprot.WriteFieldEnd();
      }
      if (ExprTarget != null && __isset.exprTarget) {
        field.Name = "exprTarget";
        field.Type = TType.String;
        field.ID = 28;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ExprTarget);
        oprot.WriteFieldEnd();
      }
      if (__isset.exprMin) {
        field.Name = "exprMin";
        field.Type = TType.Double;
        field.ID = 29;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(ExprMin);
        oprot.WriteFieldEnd();
      }
      if (__isset.exprMax) {
        field.Name = "exprMax";
        field.Type = TType.Double;
        field.ID = 30;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(ExprMax);
        oprot.WriteFieldEnd();
      }
      // Without the Stop, Read would carry on into whatever follows this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows Type first, always, then only the flagged, non-null fields in id order. The members
    /// set up outside Read, and randomRoll, are never included.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("SkillEffect(");
      __sb.Append(", Type: ");
      __sb.Append(Type);
      if (Value != null && __isset.value) {
        __sb.Append(", Value: ");
        __sb.Append(Value == null ? "<null>" : Value.ToString());
      }
      if (Turns != null && __isset.turns) {
        __sb.Append(", Turns: ");
        __sb.Append(Turns == null ? "<null>" : Turns.ToString());
      }
      if (Count != null && __isset.count) {
        __sb.Append(", Count: ");
        __sb.Append(Count == null ? "<null>" : Count.ToString());
      }
      if (Duration != null && __isset.duration) {
        __sb.Append(", Duration: ");
        __sb.Append(Duration == null ? "<null>" : Duration.ToString());
      }
      if (Mod != null && __isset.mod) {
        __sb.Append(", Mod: ");
        __sb.Append(Mod == null ? "<null>" : Mod.ToString());
      }
      if (Multiply != null && __isset.multiply) {
        __sb.Append(", Multiply: ");
        __sb.Append(Multiply == null ? "<null>" : Multiply.ToString());
      }
      if (Amount != null && __isset.amount) {
        __sb.Append(", Amount: ");
        __sb.Append(Amount == null ? "<null>" : Amount.ToString());
      }
      if (VsHeroes != null && __isset.vsHeroes) {
        __sb.Append(", VsHeroes: ");
        __sb.Append(VsHeroes == null ? "<null>" : VsHeroes.ToString());
      }
      if (VsEnemies != null && __isset.vsEnemies) {
        __sb.Append(", VsEnemies: ");
        __sb.Append(VsEnemies == null ? "<null>" : VsEnemies.ToString());
      }
      if (Power != null && __isset.power) {
        __sb.Append(", Power: ");
        __sb.Append(Power);
      }
      if (__isset.vsTrigger) {
        __sb.Append(", VsTrigger: ");
        __sb.Append(VsTrigger);
      }
      if (Skill != null && __isset.skill) {
        __sb.Append(", Skill: ");
        __sb.Append(Skill);
      }
      if (Skillids != null && __isset.skillids) {
        __sb.Append(", Skillids: ");
        __sb.Append(Skillids);
      }
      if (WithTypes != null && __isset.withTypes) {
        __sb.Append(", WithTypes: ");
        __sb.Append(WithTypes);
      }
      if (Event != null && __isset.@event) {
        __sb.Append(", Event: ");
        __sb.Append(Event);
      }
      if (Icon != null && __isset.icon) {
        __sb.Append(", Icon: ");
        __sb.Append(Icon);
      }
      if (Sprite != null && __isset.sprite) {
        __sb.Append(", Sprite: ");
        __sb.Append(Sprite);
      }
      if (StatusIcon != null && __isset.statusIcon) {
        __sb.Append(", StatusIcon: ");
        __sb.Append(StatusIcon);
      }
      if (Announce != null && __isset.announce) {
        __sb.Append(", Announce: ");
        __sb.Append(Announce);
      }
      if (Target != null && __isset.target) {
        __sb.Append(", Target: ");
        __sb.Append(Target);
      }
      if (Enemy != null && __isset.enemy) {
        __sb.Append(", Enemy: ");
        __sb.Append(Enemy);
      }
      if (Formation != null && __isset.formation) {
        __sb.Append(", Formation: ");
        __sb.Append(Formation);
      }
      if (__isset.hero) {
        __sb.Append(", Hero: ");
        __sb.Append(Hero);
      }
      if (__isset.sourceAffinity) {
        __sb.Append(", SourceAffinity: ");
        __sb.Append(SourceAffinity);
      }
      if (__isset.affectedAffinity) {
        __sb.Append(", AffectedAffinity: ");
        __sb.Append(AffectedAffinity);
      }
      if (ExprVar != null && __isset.exprVar) {
        __sb.Append(", ExprVar: ");
        __sb.Append(ExprVar);
      }
      if (ExprTarget != null && __isset.exprTarget) {
        __sb.Append(", ExprTarget: ");
        __sb.Append(ExprTarget);
      }
      if (__isset.exprMin) {
        __sb.Append(", ExprMin: ");
        __sb.Append(ExprMin);
      }
      if (__isset.exprMax) {
        __sb.Append(", ExprMax: ");
        __sb.Append(ExprMax);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Type is a plain auto-property, so no flag changes here and every optional field starts
    /// unset.
    /// </summary>
    public SkillEffect(SkillEffectType type) : this() {
      this.Type = type;
    }

    /// <summary>
    /// Set up by the owning skill's Setup (IconAsset, SpriteAsset from Icon and Sprite; WithTypeSet from
    /// WithTypes) or by the battle (StaticTurns); never written by Write.
    /// </summary>
    public Asset IconAsset { get; set; }
    public Asset SpriteAsset { get; set; }
    public BitSet<string> WithTypeSet { get; set; }
    public int StaticTurns { get; set; }

    /// <summary>
    /// The roll of the effect's chance, redone each time a skill queues the effect (Roll); the
    /// battle compares it with Value.
    /// </summary>
    public float randomRoll;

    /// <summary>
    /// UnityEngine.Random.value lies in [0, 1], both ends included. It draws from Unity's shared
    /// random state, so each roll changes the sequence seen by every other caller.
    /// </summary>
    public void Roll() {
      randomRoll = UnityEngine.Random.value;
    }

    /// <summary>
    /// A bare effect of the type, as skills make for their proxy events: its Value is 0, which the
    /// enemy event handler reads as no chance to set off other skills.
    /// </summary>
    public static SkillEffect GetSkillEffect(SkillEffectType type) {
      // Value goes through its setter, so its flag is raised and Write sends this 0.
      return new SkillEffect(type) { Value = new Expression(0) };
    }

  }
}
