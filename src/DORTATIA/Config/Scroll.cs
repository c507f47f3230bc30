/*
 * Holds one scroll's configuration record, reads and writes it with the Thrift protocol, and
 * derives game values from it. Read fills the properties from a stream and throws if any of the
 * twelve required fields is missing. GachaBoxRevealFXAssetId is optional: the Isset flag records
 * whether it was ever assigned. Setup must run after the properties are filled, whether by Read or
 * by the constructor. It turns the id strings into objects looked up in Data, and CanApplyToHero
 * needs the Skills array it fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using DORTATIA;

namespace DORTATIA.Config
{

  [Serializable]
  public partial class Scroll : IConfigSetup, TBase{
    /// <summary>
    /// Backing store for the optional field 16. It goes through a setter so that any assignment
    /// also raises the matching Isset flag.
    /// </summary>
    private string _gachaBoxRevealFXAssetId;

    /// <summary>
    /// Tracks whether the optional gacha box reveal asset id was assigned. Write and ToString
    /// include field 16 only when this flag is set and the value is non-null.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      /// <summary>
      /// Set by the GachaBoxRevealFXAssetId setter, even when the value assigned is null. Nothing
      /// shown ever clears it.
      /// </summary>
      public bool gachaBoxRevealFXAssetId;
    }

    public Scroll() {
    }

    /// <summary>
    /// Fills every required property but not GachaBoxRevealFXAssetId, so an object built here
    /// writes no field 16 unless that property is assigned later. Setup still has to be called
    /// before the resolved objects can be used.
    /// </summary>
    public Scroll(string scrollId, LocalizedString display, string iconAssetId, int displayOrder, int rarityId, string gachaRevealFXAssetId, List<string> skillIds, string gearSituationId, string gearTargetId, int sellBase, string sellCurrencyId, int power, double powerDisplayMultiplier) : this() {
      this.ScrollId = scrollId;
      this.Display = display;
      this.IconAssetId = iconAssetId;
      this.DisplayOrder = displayOrder;
      this.RarityId = rarityId;
      this.GachaRevealFXAssetId = gachaRevealFXAssetId;
      this.SkillIds = skillIds;
      this.GearSituationId = gearSituationId;
      this.GearTargetId = gearTargetId;
      this.SellBase = sellBase;
      this.SellCurrencyId = sellCurrencyId;
      this.Power = power;
      this.PowerDisplayMultiplier = powerDisplayMultiplier;
    }

    /// <summary>
    /// Instance Values
    /// </summary>
    public Asset IconAsset {get; private set;}
    /// <summary>
    /// All resolved skills, in the same order as SkillIds. A duplicated id yields the same skill
    /// twice.
    /// </summary>
    public Skill[] Skills {get; private set;}
    /// <summary>
    /// The subset of Skills whose HideInUi flag is false, kept in the same order.
    /// </summary>
    public Skill[] SkillsUi {get; private set;}
    public Currency SellCurrency {get; private set;}
    public GearSituation GearSituation {get; private set;}
    public GearTarget GearTarget {get; private set;}


    /// <summary>
    /// Scales Power by the multiplier and rounds with Unity's RoundToInt, which sends exact halves
    /// to the even neighbour. For example, Power 150 with multiplier 1.5 gives 225, and Power 5
    /// with 0.5 gives 2.5, which rounds to 2. The multiplier is narrowed to float before the
    /// multiplication.
    /// </summary>
    public int DisplayPower {
      get {
        return UnityEngine.Mathf.RoundToInt(Power * (float)PowerDisplayMultiplier);
      }
    }

    /// <summary>
    /// Returns the raw Power with no multiplier applied, unlike DisplayPower.
    /// </summary>
    public int SkillPower {
      get {
        return Power;
      }
    }

    /// <summary>
    /// The total is a plain product with no cap or minimum. For example, SellBase 40 and amount 3
    /// give 120.
    /// </summary>
    public int SellAtAmount(int amount) {
      return SellBase * amount;
    }

    /// <summary>
    /// Returns true as soon as any one resolved skill accepts the hero's config hero for this
    /// scroll's GearTarget, so the later skills are not checked. An empty Skills array returns
    /// false. Skills and GearTarget are assigned only in Setup, so Setup must run first.
    /// </summary>
    public bool CanApplyToHero(Profile.Hero hero) {
      foreach (Skill skill in Skills) {
        GearTarget target = GearTarget;
        // The true argument and the target are passed unchanged to each skill's own check. Their
        // meaning lies in Skill.CanApplyToHero.
        if (skill.CanApplyToHero(hero.ConfigHero, true, target)) {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Setup
    /// </summary>
    public void Setup(Data data){
      // Each id is looked up in the Data collection of its kind. The properties read here must
      // already hold valid ids when Setup is called.
      IconAsset = data.Assets[this.IconAssetId];
      var skills = new List<Skill>();
      // Builds the list in SkillIds order, so Skills and SkillsUi keep the configured order.
      foreach(string skillId in SkillIds) {
        var skill = data.Skills[skillId];
        skills.Add(skill);
      }
      Skills = skills.ToArray();
      SkillsUi = skills.FindAll(s => !s.HideInUi).ToArray();
      SellCurrency = data.Currencies[this.SellCurrencyId];
      GearSituation = data.GearSituations[this.GearSituationId];
      GearTarget = data.GearTargets[this.GearTargetId];
    }

    /// <summary>
    /// The DataMember indexes match the Thrift field IDs that Read and Write use for the same
    /// properties.
    /// </summary>
    [DataMember(Index = 1)]
    public string ScrollId {get; set;}

    [DataMember(Index = 10)]
    public LocalizedString Display {get; set;}

    [DataMember(Index = 11)]
    public string IconAssetId {get; set;}

    [DataMember(Index = 13)]
    public int DisplayOrder {get; set;}

    [DataMember(Index = 14)]
    public int RarityId {get; set;}

    [DataMember(Index = 15)]
    public string GachaRevealFXAssetId {get; set;}

    /// <summary>
    /// Optional field. Assigning it through this property raises __isset.gachaBoxRevealFXAssetId,
    /// which Read relies on when it decodes field 16.
    /// </summary>
    [DataMember(Index = 16)]
    public string GachaBoxRevealFXAssetId {
      get {
        return this._gachaBoxRevealFXAssetId;
      }
      set {
        __isset.gachaBoxRevealFXAssetId = true;
        this._gachaBoxRevealFXAssetId = value;
      }
    }

    [DataMember(Index = 20)]
    public List<string> SkillIds {get; set;}

    [DataMember(Index = 21)]
    public string GearSituationId {get; set;}

    [DataMember(Index = 22)]
    public string GearTargetId {get; set;}

    [DataMember(Index = 30)]
    public int SellBase {get; set;}

    [DataMember(Index = 31)]
    public string SellCurrencyId {get; set;}

    [DataMember(Index = 40)]
    public int Power {get; set;}

    [DataMember(Index = 41)]
    public double PowerDisplayMultiplier {get; set;}

    /// <summary>
    /// Each local flag records whether one required field arrived with the expected wire type. They
    /// are checked only after the whole struct has been consumed.
    /// </summary>
    public void Read(TProtocol iprot) {
      bool isset_scrollId = false;
      bool isset_display = false;
      bool isset_iconAssetId = false;
      bool isset_displayOrder = false;
      bool isset_rarityId = false;
      bool isset_gachaRevealFXAssetId = false;
      bool isset_skillIds = false;
      bool isset_gearSituationId = false;
      bool isset_gearTargetId = false;
      bool isset_sellBase = false;
      bool isset_sellCurrencyId = false;
      bool isset_power = false;
      bool isset_powerDisplayMultiplier = false;
      TField field;
      iprot.ReadStructBegin();
      // Reads fields in whatever order the stream gives them until the Stop marker. If a field ID
      // appears twice, its later value overwrites the earlier one.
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
              ScrollId = iprot.ReadString();
              isset_scrollId = true;
            } else { 
              // A field with a known ID but the wrong wire type is skipped and not flagged, so it
              // counts as missing in the checks after the loop.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Struct) {
              Display = new LocalizedString();
              Display.Read(iprot);
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              IconAssetId = iprot.ReadString();
              isset_iconAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
              isset_displayOrder = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              RarityId = iprot.ReadI32();
              isset_rarityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.String) {
              GachaRevealFXAssetId = iprot.ReadString();
              isset_gachaRevealFXAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.String) {
              // No local flag is set for this field because it is optional. The property setter
              // raises the Isset flag instead.
              GachaBoxRevealFXAssetId = iprot.ReadString();

            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.List) {
              {
                // Replaces any earlier list. The element count comes from the list header, and an
                // empty list still counts as present.
                SkillIds = new List<string>();
                TList _list2 = iprot.ReadListBegin();
                for( int _i3 = 0; _i3 < _list2.Count; ++_i3)
                {
                  string _elem4;
                  _elem4 = iprot.ReadString();
                  SkillIds.Add(_elem4);
                }
                iprot.ReadListEnd();
              }
              isset_skillIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.String) {
              GearSituationId = iprot.ReadString();
              isset_gearSituationId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.String) {
              GearTargetId = iprot.ReadString();
              isset_gearTargetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.I32) {
              SellBase = iprot.ReadI32();
              isset_sellBase = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.String) {
              SellCurrencyId = iprot.ReadString();
              isset_sellCurrencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.I32) {
              Power = iprot.ReadI32();
              isset_power = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == TType.Double) {
              PowerDisplayMultiplier = iprot.ReadDouble();
              isset_powerDisplayMultiplier = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown field IDs are skipped, so streams carrying extra fields still decode.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Every required field must have been seen. Otherwise INVALID_DATA is thrown after the
      // struct end, leaving the properties read so far already assigned on this object.
      if (!isset_scrollId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_iconAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayOrder)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rarityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_gachaRevealFXAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_skillIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_gearSituationId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_gearTargetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_sellBase)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_sellCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_power)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_powerDisplayMultiplier)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the fields in ascending ID order. The field descriptor is reused, with its name, type
    /// and ID reset before each write.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Scroll");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "scrollId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ScrollId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "iconAssetId";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(IconAssetId);
      oprot.WriteFieldEnd();
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "rarityId";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RarityId);
      oprot.WriteFieldEnd();
      field.Name = "gachaRevealFXAssetId";
      field.Type = TType.String;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GachaRevealFXAssetId);
      oprot.WriteFieldEnd();
      // Field 16 is written only when it was assigned and is non-null, which keeps it optional on
      // the wire to match Read.
      if (GachaBoxRevealFXAssetId != null && __isset.gachaBoxRevealFXAssetId) {
        field.Name = "gachaBoxRevealFXAssetId";
        field.Type = TType.String;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GachaBoxRevealFXAssetId);
        oprot.WriteFieldEnd();
      }
      field.Name = "skillIds";
      field.Type = TType.List;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and count that Read uses to size its loop.
        oprot.WriteListBegin(new TList(TType.String, SkillIds.Count));
        foreach (string _iter5 in SkillIds)
        {
          oprot.WriteString(_iter5);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "gearSituationId";
      field.Type = TType.String;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GearSituationId);
      oprot.WriteFieldEnd();
      field.Name = "gearTargetId";
      field.Type = TType.String;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GearTargetId);
      oprot.WriteFieldEnd();
      field.Name = "sellBase";
      field.Type = TType.I32;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(SellBase);
      oprot.WriteFieldEnd();
      field.Name = "sellCurrencyId";
      field.Type = TType.String;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SellCurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "power";
      field.Type = TType.I32;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Power);
      oprot.WriteFieldEnd();
      field.Name = "powerDisplayMultiplier";
      field.Type = TType.Double;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(PowerDisplayMultiplier);
      oprot.WriteFieldEnd();
      // The Stop marker ends the loop in Read, so it must follow the last field.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a debug string in field order. The optional field appears under the same condition as
    /// in Write.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Scroll(");
      __sb.Append(", ScrollId: ");
      __sb.Append(ScrollId);
      __sb.Append(", Display: ");
      // Display is the only property given an explicit null placeholder. The other strings are
      // appended as they are, which prints nothing for null.
      __sb.Append(Display== null ? "<null>" : Display.ToString());
      __sb.Append(", IconAssetId: ");
      __sb.Append(IconAssetId);
      __sb.Append(", DisplayOrder: ");
      __sb.Append(DisplayOrder);
      __sb.Append(", RarityId: ");
      __sb.Append(RarityId);
      __sb.Append(", GachaRevealFXAssetId: ");
      __sb.Append(GachaRevealFXAssetId);
      if (GachaBoxRevealFXAssetId != null && __isset.gachaBoxRevealFXAssetId) {
        __sb.Append(", GachaBoxRevealFXAssetId: ");
        __sb.Append(GachaBoxRevealFXAssetId);
      }
      __sb.Append(", SkillIds: ");
      // Appending the list calls its ToString, which prints the list's type name rather than the
      // skill ids.
      __sb.Append(SkillIds);
      __sb.Append(", GearSituationId: ");
      __sb.Append(GearSituationId);
      __sb.Append(", GearTargetId: ");
      __sb.Append(GearTargetId);
      __sb.Append(", SellBase: ");
      __sb.Append(SellBase);
      __sb.Append(", SellCurrencyId: ");
      __sb.Append(SellCurrencyId);
      __sb.Append(", Power: ");
      __sb.Append(Power);
      __sb.Append(", PowerDisplayMultiplier: ");
      // Appended with the current culture's number format.
      __sb.Append(PowerDisplayMultiplier);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
