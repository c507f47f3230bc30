/*
 * Holds one hero's configuration, reads it from and writes it to a Thrift protocol stream, links
 * its ids to other config records, and computes level-based stats from it. Read fills the
 * server-data properties and throws if any required field is missing. Setup(Data) must run after
 * that: it resolves each id (rarity, assets, level curve, skills, currency, PvP type, awakening
 * curves, event skill listings) through the Data tables and caches the results in the client-only
 * properties. The skill enumerations, icon lookups and stat helpers all read those cached values.
 * Event-dependent members recheck UnlockUtils.GetEventInfo on every call, so their results can
 * change while the game runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;

namespace DORTATIA.Config
{
	/// <summary>
	/// These are the _data fields sent from the server.
	/// </summary>
	[Serializable]
	public class Hero : IConfigSetup, TAbstractBase, TBase, IDataSearchable {
		public static string SystemHeroId;

		/// <summary>
		/// Backing fields for the three optional server fields; their property setters also raise
		/// the matching __isset flag.
		/// </summary>
		private string _localizedDisplay;
		private string _localizedDescription;
		private string _gachaBoxRevealFXAssetId;

		/// <summary>
		/// Flags for the optional fields; Write and ToString include an optional field only when
		/// its flag is set and its value is non-null. Being a struct, every flag starts false.
		/// </summary>
		public Isset __isset;

		/// <summary>
		/// Used before Read, which fills every property from the stream.
		/// </summary>
		public Hero() {
		}

		/// <summary>
		/// Assigns every required server field through its property; the three optional fields are
		/// not parameters, so their __isset flags stay false and Write omits them. Client-only
		/// properties stay unset until Setup runs.
		/// </summary>
		public Hero(string heroId, LocalizedString display, LocalizedString description, string fxAssetId, string gachaRevealFXAssetId, int sequenceId, DORTATIA.Config.AffinityID affinityId, int rarityId, List<int> heroTypeIds, int maxRarityId, string leaderSkillId, string activeSkillId, List<string> additionalSkillIds, int attackBase, double attackGrowth, int healthBase, double healthGrowth, int recoveryBase, double recoveryGrowth, string heroLevelCurveId, int sellBase, double sellGrowth, int feedXpBase, double feedXpGrowth, int affinityXpBase, double affinityXpGrowth, string sellCurrencyId, string fortunesFavorFusionConfig, bool hideInUi, string awakeningCurveId, int awakeningMaxLevel, List<string> awakeningAlternateHeroIds, string heroPvpTypeId, List<string> defenderSkillIds, List<string> counterSkillIds) : this() {
			HeroId = heroId;
			Display = display;
			Description = description;
			FxAssetId = fxAssetId;
			GachaRevealFXAssetId = gachaRevealFXAssetId;
			SequenceId = sequenceId;
			AffinityId = affinityId;
			RarityId = rarityId;
			HeroTypeIds = heroTypeIds;
			MaxRarityId = maxRarityId;
			LeaderSkillId = leaderSkillId;
			ActiveSkillId = activeSkillId;
			AdditionalSkillIds = additionalSkillIds;
			AttackBase = attackBase;
			AttackGrowth = attackGrowth;
			HealthBase = healthBase;
			HealthGrowth = healthGrowth;
			RecoveryBase = recoveryBase;
			RecoveryGrowth = recoveryGrowth;
			HeroLevelCurveId = heroLevelCurveId;
			SellBase = sellBase;
			SellGrowth = sellGrowth;
			FeedXpBase = feedXpBase;
			FeedXpGrowth = feedXpGrowth;
			AffinityXpBase = affinityXpBase;
			AffinityXpGrowth = affinityXpGrowth;
			SellCurrencyId = sellCurrencyId;
			FortunesFavorFusionConfig = fortunesFavorFusionConfig;
			HideInUi = hideInUi;
			AwakeningCurveId = awakeningCurveId;
			AwakeningMaxLevel = awakeningMaxLevel;
			AwakeningAlternateHeroIds = awakeningAlternateHeroIds;
			HeroPvpTypeId = heroPvpTypeId;
			DefenderSkillIds = defenderSkillIds;
			CounterSkillIds = counterSkillIds;
		}

		#region Client Only Variables
		/// <summary>
		/// Client-only properties are filled by Setup from Data lookups and are null until then.
		/// </summary>
		public Rarity Rarity { get; private set; }
		public HeroAsset HeroAsset { get; private set; }
		public Asset PortraitAsset { get; private set; }
		public HeroType[] HeroTypes { get; private set; }
		/// <summary>
		/// Set form of HeroTypeIds built in Setup for membership checks; duplicate ids in the list
		/// collapse to one entry.
		/// </summary>
		public HashSet<int> HeroTypeIdsSet { get; set; }
		public Skill[] AdditionalSkills { get; private set; }
		public Skill[] CounterSkills { get; private set; }
		/// <summary>
		/// Union of the CounterTypes of every counter skill, rebuilt on each Setup.
		/// </summary>
		public HashSet<String> CounterTypes { get; private set; }
		public EnemySkill[] DefenderSkills { get; private set; }
		/// <summary>
		/// Union of each defender skill's Types plus the Types of any skills those defender skills
		/// spawn through NewSkill effects.
		/// </summary>
		public HashSet<String> DefenderSkillCounterTypes { get; private set; }
		public Skill LeaderSkill { get; private set; }
		public Skill ActiveSkill { get; private set; }
		public Currency SellCurrency { get; private set; }
		public HeroPvpType HeroPvpType { get; private set; }
		public List<HeroLevelCurve> LevelCurve { get; private set; }
		/// <summary>
		/// Levels index the curve directly from zero, so a curve of 100 entries gives LevelMax 99;
		/// this throws if read before Setup has assigned LevelCurve.
		/// </summary>
		public int LevelMax { get { return LevelCurve.Count - 1; } }
		
		/// <summary>
		/// The override is only considered when useOverride is true, the hero has event listings,
		/// and at least one listing has a leader icon override. Listings are scanned in order, and
		/// the first one whose event is active decides the result: it returns that listing's
		/// override if it has one, or otherwise breaks and falls back to LeaderSkill.IconAsset,
		/// even when a later active listing has an override.
		/// </summary>
		public Asset CurrentLeaderSkillIconAsset(bool useOverride)
		{
			if (heroEventSkillsList != null && hasLeaderSkillOverrideAsset && useOverride)
			{
				foreach(var skills in heroEventSkillsList)
				{
					var eventInfo = UnlockUtils.GetEventInfo(skills.EventIds, skills.EventPhases, false);
					if(eventInfo != null){
						if(!string.IsNullOrEmpty(skills.LeaderIconOverride)){
							return ConfigManager.Data.Assets[skills.LeaderIconOverride];
						}
						break;
					}
				}
			}
			return this.LeaderSkill.IconAsset;
		}
		
		/// <summary>
		/// Same first-active-listing rule as CurrentLeaderSkillIconAsset, but the fallback picks
		/// the active skill's icon for this hero's affinity instead of a single fixed icon.
		/// </summary>
		public Asset CurrentActiveSkillIconAsset(bool useOverride)
		{
			if (heroEventSkillsList != null && hasActiveSkillOverrideAsset && useOverride)
			{
				foreach(var skills in heroEventSkillsList)
				{
					var eventInfo = UnlockUtils.GetEventInfo(skills.EventIds, skills.EventPhases, false);
					if(eventInfo != null){
						if(!string.IsNullOrEmpty(skills.ActiveIconOverride)){
							return ConfigManager.Data.Assets[skills.ActiveIconOverride];
						}
						break;
					}
				}
			}

			return this.ActiveSkill.GetIconAssetForAffinity(this.AffinityId);
		}
		
		/// <summary>
		/// Unlike the icon lookups, this gathers the skills of every listing whose event is active,
		/// not just the first one. It builds a new array on each call and returns an empty array
		/// when the hero has no event listings.
		/// </summary>
		public Skill[] EventSkills
		{
			get
			{
				if(heroEventSkillsList != null)
				{
					List<Skill> returnList = new List<Skill>();
					foreach(var skills in heroEventSkillsList)
					{
						var eventInfo = UnlockUtils.GetEventInfo(skills.EventIds, skills.EventPhases, false);
						if(eventInfo != null){
							returnList.AddRange(skills.Skills);
						}
					}
					return returnList.ToArray();
				}
				return new Skill[0];
			}
		}
		
		/// <summary>
		/// Resolves each event skill type id of every active listing through
		/// ConfigManager.Data.EventSkillTypes. Duplicates across listings are kept, and the result
		/// is empty when no listing is active.
		/// </summary>
		public EventSkillType[] EventSkillTypes
		{
			get
			{
				List<EventSkillType> returnList = new List<EventSkillType>();
				if(heroEventSkillsList != null)
				{
					foreach(var skills in heroEventSkillsList)
					{
						var eventInfo = UnlockUtils.GetEventInfo(skills.EventIds, skills.EventPhases, false);
						if(eventInfo != null){
							foreach(string t in skills.EventSkillTypeIds)
							{
								returnList.Add(ConfigManager.Data.EventSkillTypes[t]);
							}
						}
					}
				}
				return returnList.ToArray();
			}
		}

		/// <summary>
		/// Lazy iterator, yielding in this order: leader skill, active skill, counter skills,
		/// additional skills, then the skills of active event listings. Event activity is checked
		/// during enumeration, so two enumerations can differ. Defender skills are not included,
		/// and the counter and additional arrays must have been built by Setup.
		/// </summary>
		public IEnumerable<Skill> AllSkills {
			get{
				yield return LeaderSkill;
				yield return ActiveSkill;
				foreach (var skill in CounterSkills) {
					yield return skill; 
				}
				foreach (var skill in AdditionalSkills) {
					yield return skill; 
				}
				if (heroEventSkillsList != null) {
					foreach (var skills in heroEventSkillsList) {
						var eventInfo = UnlockUtils.GetEventInfo(skills.EventIds, skills.EventPhases, false);
						if (eventInfo != null) {
							foreach (var skill in skills.Skills) {
								yield return skill;
							}
						}
					}
				}
			}
		}
		
		//Same as AllSkills, but doesn't include LeaderSkill
		public IEnumerable<Skill> AllFilteredSkills {
			get{
				// Yields in the same order as AllSkills after the leader skill, and rechecks event
				// activity on each enumeration in the same way.
				yield return ActiveSkill;
				foreach (var skill in CounterSkills) {
					yield return skill; 
				}
				foreach (var skill in AdditionalSkills) {
					yield return skill; 
				}
				if (heroEventSkillsList != null) {
					foreach (var skills in heroEventSkillsList) {
						var eventInfo = UnlockUtils.GetEventInfo(skills.EventIds, skills.EventPhases, false);
						if (eventInfo != null) {
							foreach (var skill in skills.Skills) {
								yield return skill;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Indexed by awakeningLevel - 1 in StatAtLevel, so entry 0 holds the multiplier for
		/// awakening level 1.
		/// </summary>
		public List<AwakeningCurve> awakeningCurves { get; private set; }

		
		/// <summary>
		/// Stays null when Data has no listing for this HeroId; every event member checks for null
		/// before scanning.
		/// </summary>
		private List<HeroEventSkills> heroEventSkillsList;
		/// <summary>
		/// Set in Setup when any listing, active or not, carries a non-empty override, so the icon
		/// methods can skip the scan entirely otherwise.
		/// </summary>
		private bool hasLeaderSkillOverrideAsset;
		private bool hasActiveSkillOverrideAsset;
		
		#endregion

		/// <summary>
		/// Must run after the server fields are filled and after every referenced Data table is
		/// loaded, because each id is looked up directly by the Data indexers. Each call rebuilds
		/// the cached arrays and sets, and appends the additional skills to data.SkillsOnHeroes
		/// again.
		/// </summary>
		public void Setup(Data data){
			this.Rarity = data.Rarities[RarityId];
			this.HeroAsset = data.HeroAssets[HeroId];
			// Uses the same HeroId key as HeroAsset, but looks it up in the general Assets table.
			PortraitAsset = data.Assets[HeroId];
			LevelCurve = data.HeroLevelCurves[HeroLevelCurveId];
			
			// HeroTypes keeps the order of HeroTypeIds, one entry per id.
			HeroTypes = new HeroType[HeroTypeIds.Count];
			for (int i = 0; i < HeroTypes.Length; i++)
			{
				HeroTypes[i] = data.HeroTypes[HeroTypeIds[i]];
			}

			HeroTypeIdsSet = new HashSet<int>(this.HeroTypeIds);

			LeaderSkill = data.Skills[LeaderSkillId];
			ActiveSkill = data.Skills[ActiveSkillId];
			HeroPvpType = data.HeroPvpTypes[HeroPvpTypeId];
			
			AdditionalSkills = new Skill[AdditionalSkillIds.Count];
			for (int i = 0; i < AdditionalSkillIds.Count; i++)
			{
				AdditionalSkills[i] = data.Skills[AdditionalSkillIds[i]];
			}
			
			DefenderSkills = new EnemySkill[DefenderSkillIds.Count];
			for (int i = 0; i < DefenderSkillIds.Count; i++)
			{
				DefenderSkills[i] = data.EnemySkills[DefenderSkillIds[i]];
			}
	
			// Counter types are gathered in the same pass that resolves the counter skills.
			CounterTypes = new HashSet<string>();
			CounterSkills = new Skill[CounterSkillIds.Count];
			for (int i = 0; i < CounterSkillIds.Count; i++)
			{
				var counterSkill = data.Skills[CounterSkillIds[i]];
				CounterSkills[i] = counterSkill;
				foreach(var counterType in counterSkill.CounterTypes){
					CounterTypes.Add(counterType);
				}
			}

			// Looked up without a presence check, so AwakeningCurveId must exist in
			// data.AwakeningCurves even for heroes that are never awakened.
			awakeningCurves = data.AwakeningCurves[AwakeningCurveId];

			//Set skill icons for event skills specifically
			if(data.HeroEventSkills.ContainsKey(this.HeroId)){
				heroEventSkillsList = (List<HeroEventSkills>)data.HeroEventSkills[this.HeroId]; //There can be more than one listing. Need to break that list down at look through each HeroEventSkills individually to see if it's the active set
				// The flags only ever go from false to true here, and event activity is not
				// checked at this point; that check happens on each icon request.
				foreach(var skills in heroEventSkillsList)
				{
					if(!string.IsNullOrEmpty(skills.LeaderIconOverride)){
						this.hasLeaderSkillOverrideAsset = true;
					}
					if(!string.IsNullOrEmpty(skills.ActiveIconOverride)){
						this.hasActiveSkillOverrideAsset = true;
					}
				}
			}
			
			// Each type is added once even when several defender skills share it.
			DefenderSkillCounterTypes = new HashSet<string>();
			foreach(EnemySkill skill in DefenderSkills)
			{
				foreach(var type in skill.Types)
				{
					DefenderSkillCounterTypes.Add(type);
				}
				// A defender skill with null SkillEffects is treated as having no effects.
				foreach(var effect in skill.SkillEffects ?? new List<SkillEffect>())
				{
					// Only NewSkill effects contribute; the spawned skills' own effects are not
					// followed, so the search goes one level deep.
					if(effect.Type != SkillEffectType.NewSkill) continue;
					foreach(var innerSkillId in effect.Skillids){
						var innerSkill = data.EnemySkills[innerSkillId];
						foreach(var innerType in innerSkill.Types){
							DefenderSkillCounterTypes.Add(innerType);	
						}
					}
				}
			}

			// Resolved last; a missing currency id fails after all the other links above have been
			// set.
			SellCurrency = data.Currencies[this.SellCurrencyId];

			//Add skills to pool of skills that heroes will use
			foreach(var skill in AdditionalSkills)
			{
				// Only additional skills go into this shared pool; the leader, active, counter and
				// defender skills are not added.
				data.SkillsOnHeroes.Add(skill);
			}
		}
		
		#region Convenience methods
		/// <summary>
		/// Clamps the level into the curve's range: level -3 reads index 0, and on a 51-entry curve
		/// level 80 reads index 50. An empty curve still clamps to 0 and then fails on the index.
		/// </summary>
		public HeroLevelCurve HeroLevelCurveAt(int level)
		{
			level = Mathf.Max(0, Mathf.Min(LevelCurve.Count - 1, level));
			return LevelCurve[level];
		}

		/// <summary>
		/// Inherits the clamp, so any level above LevelMax returns the last entry's Xp.
		/// </summary>
		public int XpRequired(int toLevel)
		{
			return HeroLevelCurveAt(toLevel).Xp;
		}

		/// <summary>
		/// The attack, health and recovery helpers all go through the floored path, and these three
		/// are the only helpers that pass an awakening level.
		/// </summary>
		public long AttackAtLevel(int level, int awakeningLevel)
		{
			return StatAtLevelFloorInt(AttackBase, AttackGrowth, level, awakeningLevel);
		}
		public long HealthAtLevel(int level, int awakeningLevel)
		{
			return StatAtLevelFloorInt(HealthBase, HealthGrowth, level, awakeningLevel);
		}
		public long RecoveryAtLevel(int level, int awakeningLevel)
		{
			return StatAtLevelFloorInt(RecoveryBase, RecoveryGrowth, level, awakeningLevel);
		}

		/// <summary>
		/// Uses the unfloored stat, scales it by the fusion cost multiplier and rounds up to a
		/// multiple of 5. With base 100, growth 12.5 and level 3 the stat is 137.5; a multiplier of
		/// 1 gives 27.5 fifths, ceiled to 28, so 140. Unlike the floored helpers, negatives are not
		/// clamped to zero.
		/// </summary>
		public int FeedCostAtLevel(int level)
		{
			double value = StatAtLevel(FeedXpBase, FeedXpGrowth, level, 0) * ConfigManager.Data.Settings.HeroFusionCostMultiplier;
			// Round up to nearest 5
			int result = (int)(Util.Ceil(value / 5) * 5);
			return result;
		}
		
		/// <summary>
		/// Passes awakening level 0, so no awakening multiplier applies; the floored long is cast
		/// to int.
		/// </summary>
		public int FeedXpAtLevel(int level)
		{
			return (int)StatAtLevelFloorInt(FeedXpBase, FeedXpGrowth, level, 0);
		}
		
		public int AffinityXpAtLevel(int level)
		{
			return (int)StatAtLevelFloorInt(AffinityXpBase, AffinityXpGrowth, level, 0);
		}
		public int SellAtLevel(int level)
		{
			return (int)StatAtLevelFloorInt(SellBase, SellGrowth, level, 0);
		}

		/// <summary>
		/// Floors, then clamps at zero: 41.9 becomes 41, and -3.2 floors to -4 and then becomes 0.
		/// </summary>
		private long StatAtLevelFloorInt(int baseValue, double growthValue, int level, int awakeningLevel)
		{
			double value = StatAtLevel(baseValue, growthValue, level, awakeningLevel);
			
			// This is done to ensure that server and client always arrive at a floored integer value in
			// itentical manners in order to avoid inconsistent floating point rounding behavior.
			long floorValue = Util.Max(0, Util.Floor(value));
			return floorValue;
		}
		
		/// <summary>
		/// Linear growth: growth times level plus base, with no clamp on level. With base 500,
		/// growth 20 and level 10 the value is 700. Awakening level 2 with a StatMultiplier of 0.1
		/// scales it by 1.1, giving 770. An awakening level above the curve list's count throws
		/// when indexing the list.
		/// </summary>
		private double StatAtLevel(int baseValue, double growthValue, int level, int awakeningLevel)
		{
			double value = growthValue * level + baseValue;
			
			if(awakeningLevel >= 1)
			{
				double statMultiplier = 1 + awakeningCurves[awakeningLevel - 1].StatMultiplier;
				value *= statMultiplier;
			}
			
			return value;
		}

		/// <summary>
		/// Adds one lowercased "skill:" term for each leader, active, counter and additional skill;
		/// the set absorbs duplicates. Event and defender skills are not added, and the skill
		/// properties must have been set by Setup.
		/// </summary>
		public void AddTerms(ref HashSet<string> matchingTerms){
			matchingTerms.Add("skill:"+LeaderSkill.SkillId.ToLower());
			matchingTerms.Add("skill:"+ActiveSkill.SkillId.ToLower());
			foreach (var counterSkill in CounterSkills) {
				matchingTerms.Add("skill:"+counterSkill.SkillId.ToLower());
			}
			foreach (var additionalSkill in AdditionalSkills) {
				matchingTerms.Add("skill:"+additionalSkill.SkillId.ToLower());
			}
		}

		#endregion

		#region Server Data
		/// <summary>
		/// Each DataMember index equals the Thrift field ID that Read dispatches on and Write
		/// emits.
		/// </summary>
		[DataMemberAttribute(Index = 1)]
		public string HeroId { get; set; }

		/// <summary>
		/// Read assigns through this setter, so the flag is raised only when field 10 actually
		/// appears in the stream.
		/// </summary>
		[DataMemberAttribute(Index = 10)]
		public string LocalizedDisplay {
			get { return _localizedDisplay; }
			set {
				__isset.localizedDisplay = true;
				_localizedDisplay = value;
			}
		}

		/// <summary>
		/// Required struct field; Write calls Display.Write directly, so it must be non-null.
		/// </summary>
		[DataMemberAttribute(Index = 15)]
		public LocalizedString Display { get; set; }

		[DataMemberAttribute(Index = 11)]
		public string LocalizedDescription {
			get { return _localizedDescription; }
			set {
				__isset.localizedDescription = true;
				_localizedDescription = value;
			}
		}

		[DataMemberAttribute(Index = 16)]
		public LocalizedString Description { get; set; }

		[DataMemberAttribute(Index = 12)]
		public string FxAssetId { get; set; }

		[DataMemberAttribute(Index = 13)]
		public string GachaRevealFXAssetId { get; set; }

		/// <summary>
		/// Optional field 28; it is absent from the required check in Read and is written only when
		/// set.
		/// </summary>
		[DataMemberAttribute(Index = 28)]
		public string GachaBoxRevealFXAssetId {
			get { return _gachaBoxRevealFXAssetId; }
			set {
				__isset.gachaBoxRevealFXAssetId = true;
				_gachaBoxRevealFXAssetId = value;
			}
		}

		[DataMemberAttribute(Index = 14)]
		public int SequenceId { get; set; }

		/// <summary>
		/// Read casts the wire i32 straight to the enum, so numbers without a named member pass
		/// through as unnamed enum values.
		/// </summary>
		[DataMemberAttribute(Index = 20)]
		public DORTATIA.Config.AffinityID AffinityId { get; set; }

		[DataMemberAttribute(Index = 21)]
		public int RarityId { get; set; }

		[DataMemberAttribute(Index = 22)]
		public List<int> HeroTypeIds { get; set; }

		[DataMemberAttribute(Index = 24)]
		public int MaxRarityId { get; set; }

		[DataMemberAttribute(Index = 25)]
		public string LeaderSkillId { get; set; }

		[DataMemberAttribute(Index = 26)]
		public string ActiveSkillId { get; set; }

		[DataMemberAttribute(Index = 27)]
		public List<string> AdditionalSkillIds { get; set; }

		[DataMemberAttribute(Index = 30)]
		public int AttackBase { get; set; }

		[DataMemberAttribute(Index = 31)]
		public double AttackGrowth { get; set; }

		[DataMemberAttribute(Index = 32)]
		public int HealthBase { get; set; }

		[DataMemberAttribute(Index = 33)]
		public double HealthGrowth { get; set; }

		[DataMemberAttribute(Index = 34)]
		public int RecoveryBase { get; set; }

		[DataMemberAttribute(Index = 35)]
		public double RecoveryGrowth { get; set; }

		[DataMemberAttribute(Index = 40)]
		public string HeroLevelCurveId { get; set; }

		[DataMemberAttribute(Index = 41)]
		public int SellBase { get; set; }

		[DataMemberAttribute(Index = 42)]
		public double SellGrowth { get; set; }

		[DataMemberAttribute(Index = 43)]
		public int FeedXpBase { get; set; }

		[DataMemberAttribute(Index = 44)]
		public double FeedXpGrowth { get; set; }

		[DataMemberAttribute(Index = 45)]
		public int AffinityXpBase { get; set; }

		[DataMemberAttribute(Index = 46)]
		public double AffinityXpGrowth { get; set; }

		[DataMemberAttribute(Index = 47)]
		public string SellCurrencyId { get; set; }

		[DataMemberAttribute(Index = 51)]
		public string FortunesFavorFusionConfig { get; set; }

		[DataMemberAttribute(Index = 60)]
		public bool HideInUi { get; set; }

		[DataMemberAttribute(Index = 61)]
		public string AwakeningCurveId { get; set; }

		[DataMemberAttribute(Index = 62)]
		public int AwakeningMaxLevel { get; set; }

		[DataMemberAttribute(Index = 63)]
		public List<string> AwakeningAlternateHeroIds { get; set; }

		[DataMemberAttribute(Index = 70)]
		public string HeroPvpTypeId { get; set; }

		[DataMemberAttribute(Index = 71)]
		public List<string> DefenderSkillIds { get; set; }

		[DataMemberAttribute(Index = 72)]
		public List<string> CounterSkillIds { get; set; }
		#endregion

		#region Serialization
		/// <summary>
		/// Reads the list header and then Count strings; the element type in the header is not
		/// checked.
		/// </summary>
		private static List<string> ReadStringList(TProtocol iprot)
		{
			List<string> result = new List<string>();
			TList list = iprot.ReadListBegin();
			for (int i = 0; i < list.Count; i++)
			{
				result.Add(iprot.ReadString());
			}
			iprot.ReadListEnd();
			return result;
		}

		/// <summary>
		/// Loops over fields until a Stop marker, dispatching on field ID. An unknown ID, or a
		/// known ID with the wrong wire type, is skipped, and a repeated ID overwrites the earlier
		/// value. After the struct ends, every required field must have been seen, otherwise a
		/// TProtocolException with INVALID_DATA is thrown. Optional fields 10, 11 and 28 have no
		/// local flag here; their setters raise __isset instead.
		/// </summary>
		public void Read(TProtocol iprot)
		{
			// Local flags record which required fields arrived during this read; they are
			// independent of __isset.
			bool isset_heroId = false;
			bool isset_display = false;
			bool isset_description = false;
			bool isset_fxAssetId = false;
			bool isset_gachaRevealFXAssetId = false;
			bool isset_sequenceId = false;
			bool isset_affinityId = false;
			bool isset_rarityId = false;
			bool isset_heroTypeIds = false;
			bool isset_maxRarityId = false;
			bool isset_leaderSkillId = false;
			bool isset_activeSkillId = false;
			bool isset_additionalSkillIds = false;
			bool isset_attackBase = false;
			bool isset_attackGrowth = false;
			bool isset_healthBase = false;
			bool isset_healthGrowth = false;
			bool isset_recoveryBase = false;
			bool isset_recoveryGrowth = false;
			bool isset_heroLevelCurveId = false;
			bool isset_sellBase = false;
			bool isset_sellGrowth = false;
			bool isset_feedXpBase = false;
			bool isset_feedXpGrowth = false;
			bool isset_affinityXpBase = false;
			bool isset_affinityXpGrowth = false;
			bool isset_sellCurrencyId = false;
			bool isset_fortunesFavorFusionConfig = false;
			bool isset_hideInUi = false;
			bool isset_awakeningCurveId = false;
			bool isset_awakeningMaxLevel = false;
			bool isset_awakeningAlternateHeroIds = false;
			bool isset_heroPvpTypeId = false;
			bool isset_defenderSkillIds = false;
			bool isset_counterSkillIds = false;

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
						// A field whose ID matches but whose wire type does not is skipped and
						// counts as absent, which makes the final required check throw.
						if (field.Type == TType.String) {
							HeroId = iprot.ReadString();
							isset_heroId = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 10:
						if (field.Type == TType.String) {
							LocalizedDisplay = iprot.ReadString();
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 15:
						if (field.Type == TType.Struct) {
							// A fresh LocalizedString reads its own nested struct from the same
							// protocol.
							Display = new LocalizedString();
							Display.Read(iprot);
							isset_display = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 11:
						if (field.Type == TType.String) {
							LocalizedDescription = iprot.ReadString();
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 16:
						if (field.Type == TType.Struct) {
							Description = new LocalizedString();
							Description.Read(iprot);
							isset_description = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 12:
						if (field.Type == TType.String) {
							FxAssetId = iprot.ReadString();
							isset_fxAssetId = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 13:
						if (field.Type == TType.String) {
							GachaRevealFXAssetId = iprot.ReadString();
							isset_gachaRevealFXAssetId = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 28:
						if (field.Type == TType.String) {
							GachaBoxRevealFXAssetId = iprot.ReadString();
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 14:
						if (field.Type == TType.I32) {
							SequenceId = iprot.ReadI32();
							isset_sequenceId = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 20:
						if (field.Type == TType.I32) {
							AffinityId = (DORTATIA.Config.AffinityID)iprot.ReadI32();
							isset_affinityId = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 21:
						if (field.Type == TType.I32) {
							RarityId = iprot.ReadI32();
							isset_rarityId = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 22:
						if (field.Type == TType.List) {
							// Read inline as i32 elements rather than through ReadStringList, and
							// replaces any earlier list.
							HeroTypeIds = new List<int>();
							TList typeList = iprot.ReadListBegin();
							for (int i = 0; i < typeList.Count; i++) {
								HeroTypeIds.Add(iprot.ReadI32());
							}
							iprot.ReadListEnd();
							isset_heroTypeIds = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 24:
						if (field.Type == TType.I32) {
							MaxRarityId = iprot.ReadI32();
							isset_maxRarityId = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 25:
						if (field.Type == TType.String) {
							LeaderSkillId = iprot.ReadString();
							isset_leaderSkillId = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 26:
						if (field.Type == TType.String) {
							ActiveSkillId = iprot.ReadString();
							isset_activeSkillId = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 27:
						if (field.Type == TType.List) {
							AdditionalSkillIds = ReadStringList(iprot);
							isset_additionalSkillIds = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 30:
						if (field.Type == TType.I32) {
							AttackBase = iprot.ReadI32();
							isset_attackBase = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 31:
						if (field.Type == TType.Double) {
							AttackGrowth = iprot.ReadDouble();
							isset_attackGrowth = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 32:
						if (field.Type == TType.I32) {
							HealthBase = iprot.ReadI32();
							isset_healthBase = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 33:
						if (field.Type == TType.Double) {
							HealthGrowth = iprot.ReadDouble();
							isset_healthGrowth = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 34:
						if (field.Type == TType.I32) {
							RecoveryBase = iprot.ReadI32();
							isset_recoveryBase = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 35:
						if (field.Type == TType.Double) {
							RecoveryGrowth = iprot.ReadDouble();
							isset_recoveryGrowth = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 40:
						if (field.Type == TType.String) {
							HeroLevelCurveId = iprot.ReadString();
							isset_heroLevelCurveId = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 41:
						if (field.Type == TType.I32) {
							SellBase = iprot.ReadI32();
							isset_sellBase = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 42:
						if (field.Type == TType.Double) {
							SellGrowth = iprot.ReadDouble();
							isset_sellGrowth = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 43:
						if (field.Type == TType.I32) {
							FeedXpBase = iprot.ReadI32();
							isset_feedXpBase = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 44:
						if (field.Type == TType.Double) {
							FeedXpGrowth = iprot.ReadDouble();
							isset_feedXpGrowth = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 45:
						if (field.Type == TType.I32) {
							AffinityXpBase = iprot.ReadI32();
							isset_affinityXpBase = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 46:
						if (field.Type == TType.Double) {
							AffinityXpGrowth = iprot.ReadDouble();
							isset_affinityXpGrowth = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 47:
						if (field.Type == TType.String) {
							SellCurrencyId = iprot.ReadString();
							isset_sellCurrencyId = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 51:
						if (field.Type == TType.String) {
							FortunesFavorFusionConfig = iprot.ReadString();
							isset_fortunesFavorFusionConfig = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 60:
						if (field.Type == TType.Bool) {
							HideInUi = iprot.ReadBool();
							isset_hideInUi = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 61:
						if (field.Type == TType.String) {
							AwakeningCurveId = iprot.ReadString();
							isset_awakeningCurveId = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 62:
						if (field.Type == TType.I32) {
							AwakeningMaxLevel = iprot.ReadI32();
							isset_awakeningMaxLevel = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 63:
						if (field.Type == TType.List) {
							AwakeningAlternateHeroIds = ReadStringList(iprot);
							isset_awakeningAlternateHeroIds = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 70:
						if (field.Type == TType.String) {
							HeroPvpTypeId = iprot.ReadString();
							isset_heroPvpTypeId = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 71:
						if (field.Type == TType.List) {
							DefenderSkillIds = ReadStringList(iprot);
							isset_defenderSkillIds = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					case 72:
						if (field.Type == TType.List) {
							CounterSkillIds = ReadStringList(iprot);
							isset_counterSkillIds = true;
						} else {
							TProtocolUtil.Skip(iprot, field.Type);
						}
						break;
					default:
						TProtocolUtil.Skip(iprot, field.Type);
						break;
				}
				// Called after every field, including skipped ones, to keep the protocol
				// positioned correctly.
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();

			// The order of the flags does not matter: any false entry throws, and the exception
			// does not name the missing field.
			bool[] requiredFields = {
				isset_heroId, isset_display, isset_description, isset_fxAssetId, isset_gachaRevealFXAssetId,
				isset_sequenceId, isset_affinityId, isset_rarityId, isset_heroTypeIds, isset_maxRarityId,
				isset_leaderSkillId, isset_activeSkillId, isset_additionalSkillIds, isset_attackBase, isset_attackGrowth,
				isset_healthBase, isset_healthGrowth, isset_recoveryBase, isset_recoveryGrowth, isset_heroLevelCurveId,
				isset_sellBase, isset_sellGrowth, isset_feedXpBase, isset_feedXpGrowth, isset_affinityXpBase,
				isset_affinityXpGrowth, isset_sellCurrencyId, isset_fortunesFavorFusionConfig, isset_hideInUi, isset_awakeningCurveId,
				isset_awakeningMaxLevel, isset_awakeningAlternateHeroIds, isset_heroPvpTypeId, isset_defenderSkillIds, isset_counterSkillIds
			};
			foreach (bool isSet in requiredFields)
			{
				if (!isSet) {
					throw new TProtocolException(TProtocolException.INVALID_DATA);
				}
			}
		}

		/// <summary>
		/// Writes a header typed String with the list's count, then each element; a null list
		/// throws when its Count is read.
		/// </summary>
		private static void WriteStringList(TProtocol oprot, List<string> values)
		{
			oprot.WriteListBegin(new TList(TType.String, values.Count));
			foreach (string value in values)
			{
				oprot.WriteString(value);
			}
			oprot.WriteListEnd();
		}

		/// <summary>
		/// Writes fields in ascending ID order, with every required field written unconditionally,
		/// so a null required string, struct or list fails here. Optional fields 10, 11 and 28 are
		/// written only when non-null and flagged in __isset.
		/// </summary>
		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("Hero");
			oprot.WriteStructBegin(struc);
			// One TField is reused; its Name, Type and ID are overwritten before each
			// WriteFieldBegin.
			TField field = new TField();

			field.Name = "heroId";
			field.Type = TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(HeroId);
			oprot.WriteFieldEnd();

			if (LocalizedDisplay != null && __isset.localizedDisplay) {
				field.Name = "localizedDisplay";
				field.Type = TType.String;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(LocalizedDisplay);
				oprot.WriteFieldEnd();
			}

			if (LocalizedDescription != null && __isset.localizedDescription) {
				field.Name = "localizedDescription";
				field.Type = TType.String;
				field.ID = 11;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(LocalizedDescription);
				oprot.WriteFieldEnd();
			}

			field.Name = "fxAssetId";
			field.Type = TType.String;
			field.ID = 12;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(FxAssetId);
			oprot.WriteFieldEnd();

			field.Name = "gachaRevealFXAssetId";
			field.Type = TType.String;
			field.ID = 13;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(GachaRevealFXAssetId);
			oprot.WriteFieldEnd();

			field.Name = "sequenceId";
			field.Type = TType.I32;
			field.ID = 14;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(SequenceId);
			oprot.WriteFieldEnd();

			field.Name = "display";
			field.Type = TType.Struct;
			field.ID = 15;
			oprot.WriteFieldBegin(field);
			Display.Write(oprot);
			oprot.WriteFieldEnd();

			field.Name = "description";
			field.Type = TType.Struct;
			field.ID = 16;
			oprot.WriteFieldBegin(field);
			Description.Write(oprot);
			oprot.WriteFieldEnd();

			field.Name = "affinityId";
			field.Type = TType.I32;
			field.ID = 20;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32((int)AffinityId);
			oprot.WriteFieldEnd();

			field.Name = "rarityId";
			field.Type = TType.I32;
			field.ID = 21;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(RarityId);
			oprot.WriteFieldEnd();

			field.Name = "heroTypeIds";
			field.Type = TType.List;
			field.ID = 22;
			oprot.WriteFieldBegin(field);
			// The element count in the header must match the number of values written after it.
			oprot.WriteListBegin(new TList(TType.I32, HeroTypeIds.Count));
			foreach (int heroTypeId in HeroTypeIds) {
				oprot.WriteI32(heroTypeId);
			}
			oprot.WriteListEnd();
			oprot.WriteFieldEnd();

			field.Name = "maxRarityId";
			field.Type = TType.I32;
			field.ID = 24;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(MaxRarityId);
			oprot.WriteFieldEnd();

			field.Name = "leaderSkillId";
			field.Type = TType.String;
			field.ID = 25;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(LeaderSkillId);
			oprot.WriteFieldEnd();

			field.Name = "activeSkillId";
			field.Type = TType.String;
			field.ID = 26;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(ActiveSkillId);
			oprot.WriteFieldEnd();

			field.Name = "additionalSkillIds";
			field.Type = TType.List;
			field.ID = 27;
			oprot.WriteFieldBegin(field);
			WriteStringList(oprot, AdditionalSkillIds);
			oprot.WriteFieldEnd();

			if (GachaBoxRevealFXAssetId != null && __isset.gachaBoxRevealFXAssetId) {
				field.Name = "gachaBoxRevealFXAssetId";
				field.Type = TType.String;
				field.ID = 28;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(GachaBoxRevealFXAssetId);
				oprot.WriteFieldEnd();
			}

			field.Name = "attackBase";
			field.Type = TType.I32;
			field.ID = 30;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(AttackBase);
			oprot.WriteFieldEnd();

			field.Name = "attackGrowth";
			field.Type = TType.Double;
			field.ID = 31;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(AttackGrowth);
			oprot.WriteFieldEnd();

			field.Name = "healthBase";
			field.Type = TType.I32;
			field.ID = 32;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(HealthBase);
			oprot.WriteFieldEnd();

			field.Name = "healthGrowth";
			field.Type = TType.Double;
			field.ID = 33;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(HealthGrowth);
			oprot.WriteFieldEnd();

			field.Name = "recoveryBase";
			field.Type = TType.I32;
			field.ID = 34;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(RecoveryBase);
			oprot.WriteFieldEnd();

			field.Name = "recoveryGrowth";
			field.Type = TType.Double;
			field.ID = 35;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(RecoveryGrowth);
			oprot.WriteFieldEnd();

			field.Name = "heroLevelCurveId";
			field.Type = TType.String;
			field.ID = 40;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(HeroLevelCurveId);
			oprot.WriteFieldEnd();

			field.Name = "sellBase";
			field.Type = TType.I32;
			field.ID = 41;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(SellBase);
			oprot.WriteFieldEnd();

			field.Name = "sellGrowth";
			field.Type = TType.Double;
			field.ID = 42;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(SellGrowth);
			oprot.WriteFieldEnd();

			field.Name = "feedXpBase";
			field.Type = TType.I32;
			field.ID = 43;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(FeedXpBase);
			oprot.WriteFieldEnd();

			field.Name = "feedXpGrowth";
			field.Type = TType.Double;
			field.ID = 44;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(FeedXpGrowth);
			oprot.WriteFieldEnd();

			field.Name = "affinityXpBase";
			field.Type = TType.I32;
			field.ID = 45;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(AffinityXpBase);
			oprot.WriteFieldEnd();

			field.Name = "affinityXpGrowth";
			field.Type = TType.Double;
			field.ID = 46;
			oprot.WriteFieldBegin(field);
			oprot.WriteDouble(AffinityXpGrowth);
			oprot.WriteFieldEnd();

			field.Name = "sellCurrencyId";
			field.Type = TType.String;
			field.ID = 47;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(SellCurrencyId);
			oprot.WriteFieldEnd();

			field.Name = "fortunesFavorFusionConfig";
			field.Type = TType.String;
			field.ID = 51;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(FortunesFavorFusionConfig);
			oprot.WriteFieldEnd();

			field.Name = "hideInUi";
			field.Type = TType.Bool;
			field.ID = 60;
			oprot.WriteFieldBegin(field);
			oprot.WriteBool(HideInUi);
			oprot.WriteFieldEnd();

			field.Name = "awakeningCurveId";
			field.Type = TType.String;
			field.ID = 61;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(AwakeningCurveId);
			oprot.WriteFieldEnd();

			field.Name = "awakeningMaxLevel";
			field.Type = TType.I32;
			field.ID = 62;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(AwakeningMaxLevel);
			oprot.WriteFieldEnd();

			field.Name = "awakeningAlternateHeroIds";
			field.Type = TType.List;
			field.ID = 63;
			oprot.WriteFieldBegin(field);
			WriteStringList(oprot, AwakeningAlternateHeroIds);
			oprot.WriteFieldEnd();

			field.Name = "heroPvpTypeId";
			field.Type = TType.String;
			field.ID = 70;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(HeroPvpTypeId);
			oprot.WriteFieldEnd();

			field.Name = "defenderSkillIds";
			field.Type = TType.List;
			field.ID = 71;
			oprot.WriteFieldBegin(field);
			WriteStringList(oprot, DefenderSkillIds);
			oprot.WriteFieldEnd();

			field.Name = "counterSkillIds";
			field.Type = TType.List;
			field.ID = 72;
			oprot.WriteFieldBegin(field);
			WriteStringList(oprot, CounterSkillIds);
			oprot.WriteFieldEnd();

			// The Stop marker ends the struct; it is what the Read loop breaks on.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Optional fields appear only when non-null and flagged, while Display and Description
		/// print "&lt;null&gt;" when missing instead of throwing.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder("Hero(");
			sb.Append(", HeroId: ").Append(HeroId);
			if (LocalizedDisplay != null && __isset.localizedDisplay) {
				sb.Append(", LocalizedDisplay: ").Append(LocalizedDisplay);
			}
			sb.Append(", Display: ").Append(Display == null ? "<null>" : Display.ToString());
			if (LocalizedDescription != null && __isset.localizedDescription) {
				sb.Append(", LocalizedDescription: ").Append(LocalizedDescription);
			}
			sb.Append(", Description: ").Append(Description == null ? "<null>" : Description.ToString());
			sb.Append(", FxAssetId: ").Append(FxAssetId);
			sb.Append(", GachaRevealFXAssetId: ").Append(GachaRevealFXAssetId);
			if (GachaBoxRevealFXAssetId != null && __isset.gachaBoxRevealFXAssetId) {
				sb.Append(", GachaBoxRevealFXAssetId: ").Append(GachaBoxRevealFXAssetId);
			}
			sb.Append(", SequenceId: ").Append(SequenceId);
			sb.Append(", AffinityId: ").Append(AffinityId);
			sb.Append(", RarityId: ").Append(RarityId);
			sb.Append(", HeroTypeIds: ").Append(HeroTypeIds);
			sb.Append(", MaxRarityId: ").Append(MaxRarityId);
			sb.Append(", LeaderSkillId: ").Append(LeaderSkillId);
			sb.Append(", ActiveSkillId: ").Append(ActiveSkillId);
			sb.Append(", AdditionalSkillIds: ").Append(AdditionalSkillIds);
			sb.Append(", AttackBase: ").Append(AttackBase);
			sb.Append(", AttackGrowth: ").Append(AttackGrowth);
			sb.Append(", HealthBase: ").Append(HealthBase);
			sb.Append(", HealthGrowth: ").Append(HealthGrowth);
			sb.Append(", RecoveryBase: ").Append(RecoveryBase);
			sb.Append(", RecoveryGrowth: ").Append(RecoveryGrowth);
			sb.Append(", HeroLevelCurveId: ").Append(HeroLevelCurveId);
			sb.Append(", SellBase: ").Append(SellBase);
			sb.Append(", SellGrowth: ").Append(SellGrowth);
			sb.Append(", FeedXpBase: ").Append(FeedXpBase);
			sb.Append(", FeedXpGrowth: ").Append(FeedXpGrowth);
			sb.Append(", AffinityXpBase: ").Append(AffinityXpBase);
			sb.Append(", AffinityXpGrowth: ").Append(AffinityXpGrowth);
			sb.Append(", SellCurrencyId: ").Append(SellCurrencyId);
			sb.Append(", FortunesFavorFusionConfig: ").Append(FortunesFavorFusionConfig);
			sb.Append(", HideInUi: ").Append(HideInUi);
			sb.Append(", AwakeningCurveId: ").Append(AwakeningCurveId);
			sb.Append(", AwakeningMaxLevel: ").Append(AwakeningMaxLevel);
			sb.Append(", AwakeningAlternateHeroIds: ").Append(AwakeningAlternateHeroIds);
			sb.Append(", HeroPvpTypeId: ").Append(HeroPvpTypeId);
			sb.Append(", DefenderSkillIds: ").Append(DefenderSkillIds);
			sb.Append(", CounterSkillIds: ").Append(CounterSkillIds);
			sb.Append(")");
			return sb.ToString();
		}

		/// <summary>
		/// Nested flag struct stored by value in Hero; marked Serializable like its containing
		/// class.
		/// </summary>
		[Serializable]
		public struct Isset {
			public bool localizedDisplay;
			public bool localizedDescription;
			public bool gachaBoxRevealFXAssetId;
		}
		#endregion
	}

}
