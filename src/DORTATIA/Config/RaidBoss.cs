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
  /// A raid boss: its art, skills, lifespan, objectives and rewards.
  /// </summary>
  [Serializable]
  public partial class RaidBoss : IConfigSetup, TAbstractBase, TBase
  {
    private LocalizedString _display;
    private string _heroAssetId;
    private string _heroBackgroundAssetId;
    private int _initialTurn;
    private int _lifespanSeconds;
    private string _derivedAttackCurrency;
    private List<string> _skillIds;
    private List<string> _objectiveIds;
    private List<string> _rewardIds;
    private List<TemplatePrefetch> _templatePrefetch;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool display;
      public bool heroAssetId;
      public bool heroBackgroundAssetId;
      public bool initialTurn;
      public bool lifespanSeconds;
      public bool derivedAttackCurrency;
      public bool skillIds;
      public bool objectiveIds;
      public bool rewardIds;
      public bool templatePrefetch;
    }

    public RaidBoss() {
    }

    [DataMember(Index = 1)]
    public string RaidBossId { get; set; }

    [DataMember(Index = 2)]
    public LocalizedString Display {
      get {
        return _display;
      }
      set {
        __isset.display = true;
        this._display = value;
      }
    }

    [DataMember(Index = 3)]
    public string HeroAssetId {
      get {
        return _heroAssetId;
      }
      set {
        __isset.heroAssetId = true;
        this._heroAssetId = value;
      }
    }

    [DataMember(Index = 4)]
    public string HeroBackgroundAssetId {
      get {
        return _heroBackgroundAssetId;
      }
      set {
        __isset.heroBackgroundAssetId = true;
        this._heroBackgroundAssetId = value;
      }
    }

    [DataMember(Index = 5)]
    public int InitialTurn {
      get {
        return _initialTurn;
      }
      set {
        __isset.initialTurn = true;
        this._initialTurn = value;
      }
    }

    [DataMember(Index = 6)]
    public int LifespanSeconds {
      get {
        return _lifespanSeconds;
      }
      set {
        __isset.lifespanSeconds = true;
        this._lifespanSeconds = value;
      }
    }

    [DataMember(Index = 7)]
    public string DerivedAttackCurrency {
      get {
        return _derivedAttackCurrency;
      }
      set {
        __isset.derivedAttackCurrency = true;
        this._derivedAttackCurrency = value;
      }
    }

    [DataMember(Index = 8)]
    public List<string> SkillIds {
      get {
        return _skillIds;
      }
      set {
        __isset.skillIds = true;
        this._skillIds = value;
      }
    }

    [DataMember(Index = 9)]
    public List<string> ObjectiveIds {
      get {
        return _objectiveIds;
      }
      set {
        __isset.objectiveIds = true;
        this._objectiveIds = value;
      }
    }

    [DataMember(Index = 10)]
    public List<string> RewardIds {
      get {
        return _rewardIds;
      }
      set {
        __isset.rewardIds = true;
        this._rewardIds = value;
      }
    }

    [DataMember(Index = 11)]
    public List<TemplatePrefetch> TemplatePrefetch {
      get {
        return _templatePrefetch;
      }
      set {
        __isset.templatePrefetch = true;
        this._templatePrefetch = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      bool isset_raidBossId = false;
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
              RaidBossId = iprot.ReadString();
              isset_raidBossId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Display = new LocalizedString();
              Display.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              HeroAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              HeroBackgroundAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              InitialTurn = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              LifespanSeconds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              DerivedAttackCurrency = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.List) {
              {
                SkillIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  SkillIds.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.List) {
              {
                ObjectiveIds = new List<string>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  string _elem6;
                  _elem6 = iprot.ReadString();
                  ObjectiveIds.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List) {
              {
                RewardIds = new List<string>();
                TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  string _elem9;
                  _elem9 = iprot.ReadString();
                  RewardIds.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                TemplatePrefetch = new List<TemplatePrefetch>();
                TList _list10 = iprot.ReadListBegin();
                for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
                {
                  TemplatePrefetch _elem12;
                  _elem12 = new TemplatePrefetch();
                  _elem12.Read(iprot);
                  TemplatePrefetch.Add(_elem12);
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
      if (!isset_raidBossId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaidBoss");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "raidBossId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RaidBossId);
      oprot.WriteFieldEnd();
      if (Display != null && __isset.display) {
        field.Name = "display";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Display.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (HeroAssetId != null && __isset.heroAssetId) {
        field.Name = "heroAssetId";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(HeroAssetId);
        oprot.WriteFieldEnd();
      }
      if (HeroBackgroundAssetId != null && __isset.heroBackgroundAssetId) {
        field.Name = "heroBackgroundAssetId";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(HeroBackgroundAssetId);
        oprot.WriteFieldEnd();
      }
      if (__isset.initialTurn) {
        field.Name = "initialTurn";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InitialTurn);
        oprot.WriteFieldEnd();
      }
      if (__isset.lifespanSeconds) {
        field.Name = "lifespanSeconds";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LifespanSeconds);
        oprot.WriteFieldEnd();
      }
      if (DerivedAttackCurrency != null && __isset.derivedAttackCurrency) {
        field.Name = "derivedAttackCurrency";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DerivedAttackCurrency);
        oprot.WriteFieldEnd();
      }
      if (SkillIds != null && __isset.skillIds) {
        field.Name = "skillIds";
        field.Type = TType.List;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, SkillIds.Count));
          foreach (string _iter13 in SkillIds)
          {
            oprot.WriteString(_iter13);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ObjectiveIds != null && __isset.objectiveIds) {
        field.Name = "objectiveIds";
        field.Type = TType.List;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, ObjectiveIds.Count));
          foreach (string _iter14 in ObjectiveIds)
          {
            oprot.WriteString(_iter14);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (RewardIds != null && __isset.rewardIds) {
        field.Name = "rewardIds";
        field.Type = TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, RewardIds.Count));
          foreach (string _iter15 in RewardIds)
          {
            oprot.WriteString(_iter15);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        field.Name = "templatePrefetch";
        field.Type = TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter16 in TemplatePrefetch)
          {
            _iter16.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RaidBoss(");
      __sb.Append(", RaidBossId: ");
      __sb.Append(RaidBossId);
      if (Display != null && __isset.display) {
        __sb.Append(", Display: ");
        __sb.Append(Display == null ? "<null>" : Display.ToString());
      }
      if (HeroAssetId != null && __isset.heroAssetId) {
        __sb.Append(", HeroAssetId: ");
        __sb.Append(HeroAssetId);
      }
      if (HeroBackgroundAssetId != null && __isset.heroBackgroundAssetId) {
        __sb.Append(", HeroBackgroundAssetId: ");
        __sb.Append(HeroBackgroundAssetId);
      }
      if (__isset.initialTurn) {
        __sb.Append(", InitialTurn: ");
        __sb.Append(InitialTurn);
      }
      if (__isset.lifespanSeconds) {
        __sb.Append(", LifespanSeconds: ");
        __sb.Append(LifespanSeconds);
      }
      if (DerivedAttackCurrency != null && __isset.derivedAttackCurrency) {
        __sb.Append(", DerivedAttackCurrency: ");
        __sb.Append(DerivedAttackCurrency);
      }
      if (SkillIds != null && __isset.skillIds) {
        __sb.Append(", SkillIds: ");
        __sb.Append(SkillIds);
      }
      if (ObjectiveIds != null && __isset.objectiveIds) {
        __sb.Append(", ObjectiveIds: ");
        __sb.Append(ObjectiveIds);
      }
      if (RewardIds != null && __isset.rewardIds) {
        __sb.Append(", RewardIds: ");
        __sb.Append(RewardIds);
      }
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        __sb.Append(", TemplatePrefetch: ");
        __sb.Append(TemplatePrefetch);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// A raid boss refers to its skills, objectives and rewards by id only.
    /// </summary>
    public void Setup(Data data) {
    }

  }
}
