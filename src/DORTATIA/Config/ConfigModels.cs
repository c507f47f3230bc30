/*
 * Holds one relic's configuration record. Read fills the id, number and list fields from a Thrift
 * protocol, and Write emits them in the same field-id order; fields 16 to 18 are optional and are
 * written only when they are non-null and marked in __isset. Setup then looks those ids up in a
 * Data instance to get asset, rarity, currency, skill, gear and prefab references, and builds the
 * template dictionary used for search, so the resolved properties stay empty until Setup runs.
 * Level-based values (feed cost, feed xp, power, sell price) come from a linear base-plus-growth
 * formula. LevelMax and the level-curve lookups read the shared ConfigManager.Data, not the Data
 * passed to Setup.
 */
namespace DORTATIA.Config {
  
  	[System.Serializable]
	public class Relic : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase, IConfigSetup, IDataSearchable {

    /// <summary>
    /// Backing fields for the three optional members; they are only assigned through their
    /// properties, so each assignment also sets the matching __isset flag.
    /// </summary>
    private string _gachaBoxRevealFXAssetId;
    private LocalizedString _detailsFooterText;
    private string _detailsFooterPrefabId;

    /// <summary>
    /// Records which optional fields have been assigned. Write and ToString output an optional
    /// field only when its flag is true and its value is non-null, so assigning null through a
    /// property sets the flag but still produces no output.
    /// </summary>
    public Isset __isset;
    
    // ----- CONSTRUCTORS ----- //
    
    public Relic() {
    }

    /// <summary>
    /// Assigns every required field through its property and leaves the three optional fields
    /// unset, so their __isset flags stay false and Write skips them.
    /// </summary>
    public Relic(string relicId, LocalizedString display, string iconAssetId, int displayOrder, int rarityId, string gachaRevealFXAssetId, global::System.Collections.Generic.List<string> skillIds, string gearSituationId, string gearTargetId, global::System.Collections.Generic.List<string> defenderSkillIds, string levelCurveId, int sellBase, double sellGrowth, string sellCurrencyId, int feedXpBase, double feedXpGrowth, int powerBase, double powerGrowth, double powerDisplayMultiplier) : this() {
		  this.RelicId = relicId;
		  this.Display = display;
		  this.IconAssetId = iconAssetId;
		  this.DisplayOrder = displayOrder;
		  this.RarityId = rarityId;
		  this.GachaRevealFXAssetId = gachaRevealFXAssetId;
		  this.SkillIds = skillIds;
		  this.GearSituationId = gearSituationId;
		  this.GearTargetId = gearTargetId;
		  this.DefenderSkillIds = defenderSkillIds;
		  this.LevelCurveId = levelCurveId;
		  this.SellBase = sellBase;
		  this.SellGrowth = sellGrowth;
		  this.SellCurrencyId = sellCurrencyId;
		  this.FeedXpBase = feedXpBase;
		  this.FeedXpGrowth = feedXpGrowth;
		  this.PowerBase = powerBase;
		  this.PowerGrowth = powerGrowth;
		  this.PowerDisplayMultiplier = powerDisplayMultiplier;
    }
    
    
    // ----- PROPERTIES AND HELPERS ----- //

    public Asset IconAsset { get; private set; }
	/// <summary>
	/// Rarity through DetailsFooterPrefab are filled only by Setup from the id fields, and they
	/// hold null or false until Setup has run.
	/// </summary>
	public Rarity Rarity { get; private set; }
	public Skill[] Skills { get; private set; }
	/// <summary>
	/// The Ui arrays keep the order of Skills and DefenderSkills but drop every entry whose
	/// HideInUi is true.
	/// </summary>
	public Skill[] SkillsUi { get; private set; }
	public EnemySkill[] DefenderSkills { get; private set; }
	public EnemySkill[] DefenderSkillsUi { get; private set; }
	public Currency SellCurrency { get; private set; }
	public GearSituation GearSituation { get; private set; }
	public GearTarget GearTarget { get; private set; }
	/// <summary>
	/// True when the gear situation lists DefenderSituationId from Settings; the Pvp flag below
	/// does the same with PvpSettings.
	/// </summary>
	public bool IsGuildWarDefenderRelic { get; private set; }
	public bool IsPvpDefenderRelic { get; private set; }
	/// <summary>
	/// Stays null when DetailsFooterPrefabId is null or empty, because Setup skips the lookup in
	/// that case.
	/// </summary>
	public TemplatePrefab DetailsFooterPrefab { get; private set; }
	/// <summary>
	/// The relic set the relic belongs to (Data.GetConfigRelicSetById); null for a relic of no set.
	/// </summary>
	public string SetId { get; set; }
	/// <summary>
	/// Treats the curve as indexed from level 0, so a curve of 11 entries gives LevelMax 10 and an
	/// empty curve gives -1.
	/// </summary>
	public int LevelMax {
		get {
			global::System.Collections.Generic.List<HeroLevelCurve> curve = ConfigManager.Data.HeroLevelCurves[LevelCurveId];
			return curve.Count - 1;
		}
	}

	/// <summary>
	/// Delegates to the shared ConfigManager.Data rather than the Data given to Setup, so it needs
	/// ConfigManager.Data loaded but does not depend on Setup.
	/// </summary>
	public HeroLevelCurve LevelCurveAt(int level) {
		return ConfigManager.Data.HeroLevelCurveAt(LevelCurveId, level);
	}

	/// <summary>
	/// Returns the Xp stored on the curve entry for toLevel.
	/// </summary>
	public int XpRequired(int toLevel) {
		return LevelCurveAt(toLevel).Xp;
	}

	/// <summary>
	/// Takes the linear value, multiplies it by the global RelicFusionCostMultiplier, then rounds
	/// up to a multiple of 5. With FeedXpBase 10, FeedXpGrowth 3, level 4 and multiplier 1.5, the
	/// raw 22 becomes 33; 33 / 5 = 6.6, the ceiling is 7, and the result is 35. Unlike the other
	/// stat helpers, this value is not clamped at zero.
	/// </summary>
	public int FeedCostAtLevel(int level) {
		double cost = StatAtLevel(FeedXpBase, FeedXpGrowth, level);
		cost *= ConfigManager.Data.Settings.RelicFusionCostMultiplier;
		// Round up to nearest multiple of 5
		int roundedCost = (int) (Util.Ceil(cost / 5) * 5);
		return roundedCost;
	}

	/// <summary>
	/// Uses the same base and growth as FeedCostAtLevel but with no multiplier and no rounding to
	/// 5, so base 10, growth 3 and level 4 give 22.
	/// </summary>
	public int FeedXpAtLevel(int level) {
		return (int) StatAtLevelFloorInt(FeedXpBase, FeedXpGrowth, level);
	}

	/// <summary>
	/// Returns long as StatAtLevelFloorInt produces it; the feed and sell helpers narrow the same
	/// result to int.
	/// </summary>
	public long PowerAtLevel(int level) {
		return StatAtLevelFloorInt(PowerBase, PowerGrowth, level);
	}

	public int SellAtLevel(int level) {
		return (int) StatAtLevelFloorInt(SellBase, SellGrowth, level);
	}

	/// <summary>
	/// Takes Util.Floor of the linear value and keeps the larger of that and 0. For example, base
	/// 5, growth -3 and level 4 give -7, which is returned as 0.
	/// </summary>
	private long StatAtLevelFloorInt(int baseValue, double growthValue, int level) {
		double rawResult = StatAtLevel(baseValue, growthValue, level);
		long roundedResult = Util.Max(0, Util.Floor(rawResult));
		return roundedResult;
	}

	/// <summary>
	/// Plain linear growth with no level offset: level 0 yields baseValue exactly, and each level
	/// adds growthValue. Base 100, growth 12.5 and level 8 give 200.
	/// </summary>
	private double StatAtLevel(int baseValue, double growthValue, int level) {
		double result = (growthValue * level + baseValue);
		return result;
	}
	// ----- CONFIG SETUP ----- //

	public void Setup(Data data) {
		// cosmetic
		IconAsset = data.Assets[IconAssetId];
		// Each lookup indexes a Data table directly by id, so IconAssetId, RarityId,
		// SellCurrencyId, GearSituationId, GearTargetId and every listed skill id must exist
		// there. The footer prefab is the only reference that is looked up conditionally.
		Rarity = data.Rarities[RarityId];
		SellCurrency = data.Currencies[SellCurrencyId];

		if (!string.IsNullOrEmpty(DetailsFooterPrefabId)) {
			DetailsFooterPrefab = data.TemplatePrefabs[DetailsFooterPrefabId];
		}

		// Skills keeps the order of SkillIds, duplicates included, and one table entry per id. A
		// successful Read guarantees that SkillIds is present.
		global::System.Collections.Generic.List<Skill> skills = new System.Collections.Generic.List<Skill>();
		foreach (string skillId in SkillIds) {
			Skill skill = data.Skills[skillId];
			skills.Add(skill);
		}
		Skills = skills.ToArray();
		SkillsUi = skills.FindAll(delegate(Skill s) { return !s.HideInUi; }).ToArray();

		// Unlike AddTerms, this loop has no fallback for a null DefenderSkillIds.
		global::System.Collections.Generic.List<EnemySkill> defenderSkills = new System.Collections.Generic.List<EnemySkill>();
		foreach (string defenderSkillId in DefenderSkillIds) {
			EnemySkill defenderSkill = data.EnemySkills[defenderSkillId];
			defenderSkills.Add(defenderSkill);
		}
		DefenderSkills = defenderSkills.ToArray();
		DefenderSkillsUi = defenderSkills.FindAll(delegate(EnemySkill d) { return !d.HideInUi; }).ToArray();

		GearSituation = data.GearSituations[GearSituationId];
		GearTarget = data.GearTargets[GearTargetId];
		// Both flags read GearSituation, so they must stay after its assignment just above.
		IsGuildWarDefenderRelic = GearSituation.SituationIds.Contains(data.Settings.DefenderSituationId);
		IsPvpDefenderRelic = GearSituation.SituationIds.Contains(data.PvpSettings.DefenderSituationId);

		// search
		templateValues = TemplateDictionaryBuilder.BuildDictionary(this, null);
	}
	/// <summary>
	/// Built by Setup from TemplateDictionaryBuilder for this relic and stays null until Setup
	/// runs.
	/// </summary>
	public global::System.Collections.Generic.Dictionary<string, object> templateValues { get; set; }
	/// <summary>
	/// Adds lower-cased, prefixed search terms; a skill id "Fire_01" adds "skill:fire_01". The
	/// HashSet drops duplicates. A null DefenderSkillIds is treated as empty here, while SkillIds
	/// has no such fallback.
	/// </summary>
	public void AddTerms(ref global::System.Collections.Generic.HashSet<string> matchingTerms) {
		foreach (string skillId in SkillIds) {
			matchingTerms.Add("skill:" + skillId.ToLower());
		}
		foreach (string defenderSkillId in DefenderSkillIds ?? new global::System.Collections.Generic.List<string>()) {
			matchingTerms.Add("defender:" + defenderSkillId.ToLower());
		}
	}

	// ----- DATA MEMBERS ----- //

	[DataMember(Index = 1)]
	public string RelicId { get; set; }

	/// <summary>
	/// Each DataMember Index matches the Thrift field id used in Read and Write; for example,
	/// Display is 10 in all three places. The ids have gaps, so a new field needs the same id in
	/// the attribute, in the Read switch and in the Write call.
	/// </summary>
	[DataMember(Index = 10)]
	public LocalizedString Display { get; set; }

	[DataMember(Index = 11)]
	public string IconAssetId { get; set; }

	[DataMember(Index = 13)]
	public int DisplayOrder { get; set; }

	[DataMember(Index = 14)]
	public int RarityId { get; set; }

	[DataMember(Index = 15)]
	public string GachaRevealFXAssetId { get; set; }

	/// <summary>
	/// Optional field: the setter sets the __isset flag, so Read sets that flag only when field 16
	/// arrives as a string.
	/// </summary>
	[DataMember(Index = 16)]
	public string GachaBoxRevealFXAssetId {
		get { return _gachaBoxRevealFXAssetId; }
		set {
			__isset.gachaBoxRevealFXAssetId = true;
			_gachaBoxRevealFXAssetId = value;
		}
	}

	[DataMember(Index = 17)]
	public LocalizedString DetailsFooterText {
		get { return _detailsFooterText; }
		set {
			__isset.detailsFooterText = true;
			_detailsFooterText = value;
		}
	}

	[DataMember(Index = 18)]
	public string DetailsFooterPrefabId {
		get { return _detailsFooterPrefabId; }
		set {
			__isset.detailsFooterPrefabId = true;
			_detailsFooterPrefabId = value;
		}
	}

	[DataMember(Index = 20)]
	public global::System.Collections.Generic.List<string> SkillIds { get; set; }

	[DataMember(Index = 21)]
	public string GearSituationId { get; set; }

	[DataMember(Index = 22)]
	public string GearTargetId { get; set; }

	[DataMember(Index = 23)]
	public global::System.Collections.Generic.List<string> DefenderSkillIds { get; set; }

	[DataMember(Index = 30)]
	public string LevelCurveId { get; set; }

	[DataMember(Index = 31)]
	public int SellBase { get; set; }

	[DataMember(Index = 32)]
	public double SellGrowth { get; set; }

	[DataMember(Index = 33)]
	public string SellCurrencyId { get; set; }

	[DataMember(Index = 34)]
	public int FeedXpBase { get; set; }

	[DataMember(Index = 35)]
	public double FeedXpGrowth { get; set; }

	[DataMember(Index = 40)]
	public int PowerBase { get; set; }

	[DataMember(Index = 41)]
	public double PowerGrowth { get; set; }

	[DataMember(Index = 42)]
	public double PowerDisplayMultiplier { get; set; }

	// ----- SERIALIZATION ----- //

	public void Read(Thrift.Protocol.TProtocol iprot) {
		// One flag per required field. The optional fields 16 to 18 have no flag here, because
		// their setters already record assignment in __isset.
		bool hasRelicId = false;
		bool hasDisplay = false;
		bool hasIconAssetId = false;
		bool hasDisplayOrder = false;
		bool hasRarityId = false;
		bool hasGachaRevealFXAssetId = false;
		bool hasSkillIds = false;
		bool hasGearSituationId = false;
		bool hasGearTargetId = false;
		bool hasDefenderSkillIds = false;
		bool hasLevelCurveId = false;
		bool hasSellBase = false;
		bool hasSellGrowth = false;
		bool hasSellCurrencyId = false;
		bool hasFeedXpBase = false;
		bool hasFeedXpGrowth = false;
		bool hasPowerBase = false;
		bool hasPowerGrowth = false;
		bool hasPowerDisplayMultiplier = false;

		iprot.ReadStructBegin();
		while (true) {
			Thrift.Protocol.TField field = iprot.ReadFieldBegin();
			// The Stop marker written by WriteFieldStop ends the struct, and it is the only exit
			// from this loop.
			if (field.Type == Thrift.Protocol.TType.Stop) {
				break;
			}
			bool handled = true;
			switch (field.ID) {
				case 1:
					// handled takes the result of the type check, so a known id that arrives with
					// the wrong wire type is skipped like an unknown id instead of being read with
					// the wrong method.
					if (handled = field.Type == Thrift.Protocol.TType.String) {
						RelicId = iprot.ReadString();
						hasRelicId = true;
					}
					break;
				case 10:
					// A fresh LocalizedString reads its own nested struct from the same protocol.
					if (handled = field.Type == Thrift.Protocol.TType.Struct) {
						Display = new LocalizedString();
						Display.Read(iprot);
						hasDisplay = true;
					}
					break;
				case 11:
					if (handled = field.Type == Thrift.Protocol.TType.String) {
						IconAssetId = iprot.ReadString();
						hasIconAssetId = true;
					}
					break;
				case 13:
					if (handled = field.Type == Thrift.Protocol.TType.I32) {
						DisplayOrder = iprot.ReadI32();
						hasDisplayOrder = true;
					}
					break;
				case 14:
					if (handled = field.Type == Thrift.Protocol.TType.I32) {
						RarityId = iprot.ReadI32();
						hasRarityId = true;
					}
					break;
				case 15:
					if (handled = field.Type == Thrift.Protocol.TType.String) {
						GachaRevealFXAssetId = iprot.ReadString();
						hasGachaRevealFXAssetId = true;
					}
					break;
				case 16:
					if (handled = field.Type == Thrift.Protocol.TType.String) {
						GachaBoxRevealFXAssetId = iprot.ReadString();
					}
					break;
				case 17:
					if (handled = field.Type == Thrift.Protocol.TType.Struct) {
						DetailsFooterText = new LocalizedString();
						DetailsFooterText.Read(iprot);
					}
					break;
				case 18:
					if (handled = field.Type == Thrift.Protocol.TType.String) {
						DetailsFooterPrefabId = iprot.ReadString();
					}
					break;
				case 20:
					if (handled = field.Type == Thrift.Protocol.TType.List) {
						SkillIds = ReadStringList(iprot);
						hasSkillIds = true;
					}
					break;
				case 21:
					if (handled = field.Type == Thrift.Protocol.TType.String) {
						GearSituationId = iprot.ReadString();
						hasGearSituationId = true;
					}
					break;
				case 22:
					if (handled = field.Type == Thrift.Protocol.TType.String) {
						GearTargetId = iprot.ReadString();
						hasGearTargetId = true;
					}
					break;
				case 23:
					if (handled = field.Type == Thrift.Protocol.TType.List) {
						DefenderSkillIds = ReadStringList(iprot);
						hasDefenderSkillIds = true;
					}
					break;
				case 30:
					if (handled = field.Type == Thrift.Protocol.TType.String) {
						LevelCurveId = iprot.ReadString();
						hasLevelCurveId = true;
					}
					break;
				case 31:
					if (handled = field.Type == Thrift.Protocol.TType.I32) {
						SellBase = iprot.ReadI32();
						hasSellBase = true;
					}
					break;
				case 32:
					if (handled = field.Type == Thrift.Protocol.TType.Double) {
						SellGrowth = iprot.ReadDouble();
						hasSellGrowth = true;
					}
					break;
				case 33:
					if (handled = field.Type == Thrift.Protocol.TType.String) {
						SellCurrencyId = iprot.ReadString();
						hasSellCurrencyId = true;
					}
					break;
				case 34:
					if (handled = field.Type == Thrift.Protocol.TType.I32) {
						FeedXpBase = iprot.ReadI32();
						hasFeedXpBase = true;
					}
					break;
				case 35:
					if (handled = field.Type == Thrift.Protocol.TType.Double) {
						FeedXpGrowth = iprot.ReadDouble();
						hasFeedXpGrowth = true;
					}
					break;
				case 40:
					if (handled = field.Type == Thrift.Protocol.TType.I32) {
						PowerBase = iprot.ReadI32();
						hasPowerBase = true;
					}
					break;
				case 41:
					if (handled = field.Type == Thrift.Protocol.TType.Double) {
						PowerGrowth = iprot.ReadDouble();
						hasPowerGrowth = true;
					}
					break;
				case 42:
					if (handled = field.Type == Thrift.Protocol.TType.Double) {
						PowerDisplayMultiplier = iprot.ReadDouble();
						hasPowerDisplayMultiplier = true;
					}
					break;
				// Unknown field ids are skipped, so records that carry extra fields still load.
				default:
					handled = false;
					break;
			}
			if (!handled) {
				Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
			}
			// ReadFieldEnd is called for every field, whether it was handled or skipped.
			iprot.ReadFieldEnd();
		}
		iprot.ReadStructEnd();

		// Once the whole struct has been read, if any of the 19 required fields is missing or
		// arrived only with a wrong type, INVALID_DATA is raised. Properties read before the throw
		// stay assigned on this object.
		if (!hasRelicId || !hasDisplay || !hasIconAssetId || !hasDisplayOrder || !hasRarityId
			|| !hasGachaRevealFXAssetId || !hasSkillIds || !hasGearSituationId || !hasGearTargetId
			|| !hasDefenderSkillIds || !hasLevelCurveId || !hasSellBase || !hasSellGrowth
			|| !hasSellCurrencyId || !hasFeedXpBase || !hasFeedXpGrowth || !hasPowerBase
			|| !hasPowerGrowth || !hasPowerDisplayMultiplier) {
			throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
		}
	}

	/// <summary>
	/// Reads exactly the Count from the list header, so an empty list gives an empty, non-null
	/// List.
	/// </summary>
	private static global::System.Collections.Generic.List<string> ReadStringList(Thrift.Protocol.TProtocol iprot) {
		global::System.Collections.Generic.List<string> values = new global::System.Collections.Generic.List<string>();
		Thrift.Protocol.TList list = iprot.ReadListBegin();
		for (int index = 0; index < list.Count; index++) {
			values.Add(iprot.ReadString());
		}
		iprot.ReadListEnd();
		return values;
	}

	/// <summary>
	/// Required fields are written without null checks, so all of them must be set before Write is
	/// called, as a successful Read ensures.
	/// </summary>
	public void Write(Thrift.Protocol.TProtocol oprot) {
		oprot.WriteStructBegin(new Thrift.Protocol.TStruct("Relic"));
		// One TField is reused for every field; BeginField overwrites its name, type and id before
		// each WriteFieldBegin.
		Thrift.Protocol.TField field = new Thrift.Protocol.TField();

		BeginField(oprot, ref field, "relicId", Thrift.Protocol.TType.String, 1);
		oprot.WriteString(RelicId);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "display", Thrift.Protocol.TType.Struct, 10);
		Display.Write(oprot);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "iconAssetId", Thrift.Protocol.TType.String, 11);
		oprot.WriteString(IconAssetId);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "displayOrder", Thrift.Protocol.TType.I32, 13);
		oprot.WriteI32(DisplayOrder);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "rarityId", Thrift.Protocol.TType.I32, 14);
		oprot.WriteI32(RarityId);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "gachaRevealFXAssetId", Thrift.Protocol.TType.String, 15);
		oprot.WriteString(GachaRevealFXAssetId);
		oprot.WriteFieldEnd();

		// Each optional field is written only when it has been assigned and is non-null, which
		// matches the flags Read sets through the setters.
		if (GachaBoxRevealFXAssetId != null && __isset.gachaBoxRevealFXAssetId) {
			BeginField(oprot, ref field, "gachaBoxRevealFXAssetId", Thrift.Protocol.TType.String, 16);
			oprot.WriteString(GachaBoxRevealFXAssetId);
			oprot.WriteFieldEnd();
		}
		if (DetailsFooterText != null && __isset.detailsFooterText) {
			BeginField(oprot, ref field, "detailsFooterText", Thrift.Protocol.TType.Struct, 17);
			DetailsFooterText.Write(oprot);
			oprot.WriteFieldEnd();
		}
		if (DetailsFooterPrefabId != null && __isset.detailsFooterPrefabId) {
			BeginField(oprot, ref field, "detailsFooterPrefabId", Thrift.Protocol.TType.String, 18);
			oprot.WriteString(DetailsFooterPrefabId);
			oprot.WriteFieldEnd();
		}

		BeginField(oprot, ref field, "skillIds", Thrift.Protocol.TType.List, 20);
		WriteStringList(oprot, SkillIds);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "gearSituationId", Thrift.Protocol.TType.String, 21);
		oprot.WriteString(GearSituationId);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "gearTargetId", Thrift.Protocol.TType.String, 22);
		oprot.WriteString(GearTargetId);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "defenderSkillIds", Thrift.Protocol.TType.List, 23);
		WriteStringList(oprot, DefenderSkillIds);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "levelCurveId", Thrift.Protocol.TType.String, 30);
		oprot.WriteString(LevelCurveId);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "sellBase", Thrift.Protocol.TType.I32, 31);
		oprot.WriteI32(SellBase);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "sellGrowth", Thrift.Protocol.TType.Double, 32);
		oprot.WriteDouble(SellGrowth);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "sellCurrencyId", Thrift.Protocol.TType.String, 33);
		oprot.WriteString(SellCurrencyId);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "feedXpBase", Thrift.Protocol.TType.I32, 34);
		oprot.WriteI32(FeedXpBase);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "feedXpGrowth", Thrift.Protocol.TType.Double, 35);
		oprot.WriteDouble(FeedXpGrowth);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "powerBase", Thrift.Protocol.TType.I32, 40);
		oprot.WriteI32(PowerBase);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "powerGrowth", Thrift.Protocol.TType.Double, 41);
		oprot.WriteDouble(PowerGrowth);
		oprot.WriteFieldEnd();

		BeginField(oprot, ref field, "powerDisplayMultiplier", Thrift.Protocol.TType.Double, 42);
		oprot.WriteDouble(PowerDisplayMultiplier);
		oprot.WriteFieldEnd();

		// The stop marker is what ends the Read loop when the record is read back.
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// field is passed by ref, so the caller's single TField is updated in place before it is
	/// written.
	/// </summary>
	private static void BeginField(Thrift.Protocol.TProtocol oprot, ref Thrift.Protocol.TField field, string name, Thrift.Protocol.TType type, short id) {
		field.Name = name;
		field.Type = type;
		field.ID = id;
		oprot.WriteFieldBegin(field);
	}

	/// <summary>
	/// The header carries the String element type and the count, and the values follow; Read's
	/// ReadStringList expects this exact layout.
	/// </summary>
	private static void WriteStringList(Thrift.Protocol.TProtocol oprot, global::System.Collections.Generic.List<string> values) {
		oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, values.Count));
		foreach (string value in values) {
			oprot.WriteString(value);
		}
		oprot.WriteListEnd();
	}

	/// <summary>
	/// Every entry, the first one included, is prefixed with a comma, so the text starts "Relic(,
	/// RelicId:". The lists are appended as objects, so they print through List's own ToString.
	/// </summary>
	public override string ToString() {
		global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder("Relic(");
		builder.Append(", RelicId: ").Append(RelicId);
		builder.Append(", Display: ").Append(Display == null ? "<null>" : Display.ToString());
		builder.Append(", IconAssetId: ").Append(IconAssetId);
		builder.Append(", DisplayOrder: ").Append(DisplayOrder);
		builder.Append(", RarityId: ").Append(RarityId);
		builder.Append(", GachaRevealFXAssetId: ").Append(GachaRevealFXAssetId);
		if (GachaBoxRevealFXAssetId != null && __isset.gachaBoxRevealFXAssetId) {
			builder.Append(", GachaBoxRevealFXAssetId: ").Append(GachaBoxRevealFXAssetId);
		}
		if (DetailsFooterText != null && __isset.detailsFooterText) {
			builder.Append(", DetailsFooterText: ").Append(DetailsFooterText.ToString());
		}
		if (DetailsFooterPrefabId != null && __isset.detailsFooterPrefabId) {
			builder.Append(", DetailsFooterPrefabId: ").Append(DetailsFooterPrefabId);
		}
		builder.Append(", SkillIds: ").Append((object) SkillIds);
		builder.Append(", GearSituationId: ").Append(GearSituationId);
		builder.Append(", GearTargetId: ").Append(GearTargetId);
		builder.Append(", DefenderSkillIds: ").Append((object) DefenderSkillIds);
		builder.Append(", LevelCurveId: ").Append(LevelCurveId);
		builder.Append(", SellBase: ").Append(SellBase);
		builder.Append(", SellGrowth: ").Append(SellGrowth);
		builder.Append(", SellCurrencyId: ").Append(SellCurrencyId);
		builder.Append(", FeedXpBase: ").Append(FeedXpBase);
		builder.Append(", FeedXpGrowth: ").Append(FeedXpGrowth);
		builder.Append(", PowerBase: ").Append(PowerBase);
		builder.Append(", PowerGrowth: ").Append(PowerGrowth);
		builder.Append(", PowerDisplayMultiplier: ").Append(PowerDisplayMultiplier);
		builder.Append(")");
		return builder.ToString();
	}

	/// <summary>
	/// Being a struct field, __isset starts with every flag false in a new Relic, and only the
	/// optional properties' setters set a flag to true.
	/// </summary>
	[System.Serializable]
	public struct Isset {
		public bool gachaBoxRevealFXAssetId;
		public bool detailsFooterText;
		public bool detailsFooterPrefabId;
	}
  }
}
