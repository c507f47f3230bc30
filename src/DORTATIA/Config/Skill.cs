/*
 * Holds one skill's configuration record, reads and writes it with the Thrift protocol, and turns
 * it into runtime data. After Read fills the fields, Setup must run against the loaded Data. Setup
 * resolves asset ids to assets, builds the apply-filter hash sets, compiles every effect and
 * trigger expression, and attaches skills not carried by heroes to a mission. Evaluate then checks
 * a BattleHeroSkill against the battle's enemies, heroes and triggers, and CanApplyToHero decides
 * whether the skill reaches a hero. GetFormattedDescription fills description placeholders through
 * the IFormattable ToString. The dispel and counter queries walk the NewSkill and SubSkill tree
 * through ConfigManager.Data.Skills.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;

namespace DORTATIA.Config
{
  /// <summary>
  /// Each optional field keeps a flag in __isset that its property setter raises, and Read, Write
  /// and GeneratedToString consult those flags. Required fields are plain auto-properties: Read
  /// checks that they are present and Write emits them unconditionally.
  /// </summary>
  [Serializable]
  public class Skill : ISkillDescriptor, IFormattable, IConfigSetup, IExpressionContextProvider, TAbstractBase, TBase, IDataSearchable
  {
    /// <summary>
    /// Backing fields of the optional properties. In this class each one is assigned only inside a
    /// setter that also raises the matching __isset flag, so assigning a field directly would leave
    /// the flag false and keep the value out of Write.
    /// </summary>
    private string _localizedDisplay;
    private string _localizedDescription;
    private List<string> _affinityIconAssetIds;
    private List<string> _situationIds;
    private bool _inheritApplyHero;
    private double _power;
    private AffinityID _affinity;
    private string _skillTriggersString;
    private string _skillEffectsString;
    private List<SkillTrigger> _skillTriggers;
    private List<SkillEffect> _skillEffects;
    private string _boardFXAssetId;

    private string _exprTarget;
    /// <summary>
    /// Per-field presence flags; being a struct field, every flag starts false on a new Skill.
    /// </summary>
    public Isset __isset;

    public Skill()
    {
      // Going through the property both stores false and marks the field set, so a Skill made with
      // either constructor writes field 20 even when its data never carried it.
      this.InheritApplyHero = false;
      this.__isset.inheritApplyHero = true;
    }

    /// <summary>
    /// Fills every field that Read treats as required; the optional fields stay unset except
    /// InheritApplyHero, which this() has already set to false.
    /// </summary>
    public Skill(string skillId, bool exclusive, List<string> types, LocalizedString display, List<string> assetIds, LocalizedString description, string iconAssetId, List<AffinityID> applyHeroAffinity, List<int> applyHeroType, List<AffinityID> applyEnemyAffinity, List<int> applyEnemyType, int chargeMax, int chargePerMatch, double chargePerDamage, AffinityID chargeAffinityId, bool hideInUi, List<string> counterTypes) : this()
    {
      this.SkillId = skillId;
      this.Exclusive = exclusive;
      this.Types = types;
      this.Display = display;
      this.AssetIds = assetIds;
      this.Description = description;
      this.IconAssetId = iconAssetId;
      this.ApplyHeroAffinity = applyHeroAffinity;
      this.ApplyHeroType = applyHeroType;
      this.ApplyEnemyAffinity = applyEnemyAffinity;
      this.ApplyEnemyType = applyEnemyType;
      this.ChargeMax = chargeMax;
      this.ChargePerMatch = chargePerMatch;
      this.ChargePerDamage = chargePerDamage;
      this.ChargeAffinityId = chargeAffinityId;
      this.HideInUi = hideInUi;
      this.CounterTypes = counterTypes;
    }

    public List<Asset> Assets { get; private set; }
    /// <summary>
    /// The default icon at index 0, taken from IconAssetId in Setup; it depends on Setup having
    /// built IconAssets.
    /// </summary>
    public Asset IconAsset { get { return IconAssets[0]; } }
    public List<Asset> IconAssets { get; private set; }
    /// <summary>
    /// Index 0 of IconAssets is the default icon, and index n holds the asset for
    /// AffinityIconAssetIds[n - 1], so the affinity's numeric value is used directly as the index.
    /// An affinity past the end of the list, or one whose id was blank and stored as null, falls
    /// back to the default. Example: with two per-affinity ids IconAssets has three entries;
    /// affinity value 2 returns the second per-affinity asset, and value 5 returns the default.
    /// </summary>
    public Asset GetIconAssetForAffinity(AffinityID a){
      if (IconAssets.Count > (int)a){
        var asset = IconAssets[(int)a];
        if (asset != null) return asset;
      }
      return IconAssets[0];
    }
    /// <summary>
    /// Bit set of this skill's Types, taken as a subset of data.SkillTypeSet in Setup.
    /// </summary>
    public BitSet<string> TypeSet { get; private set; }
    /// <summary>
    /// Created lazily by the exprVars getter on first read.
    /// </summary>
    private Dictionary<string, double> _exprVars;
    public bool AffinityIsSet { get { return this.__isset.affinity; } }

    /// <summary>
    /// Maps Expression.Hash to a compiled effect expression; built on the first
    /// GetFormattedDescription call whose text has a placeholder, then reused.
    /// </summary>
    public Dictionary<int, Expression> expressionLookup { get; private set; }

    /// <summary>
    /// Placeholder-name-to-value map that ToString(string, IFormatProvider) looks keys up in; built
    /// once by TemplateDictionaryBuilder from this skill and expressionLookup.
    /// </summary>
    public Dictionary<string, object> templateValues { get; private set; }
    /// <summary>
    /// Static guard so Init's checks run once, on the first Setup of any Skill.
    /// </summary>
    static bool init = false;
    /// <summary>
    /// Matches the leading digits of a placeholder so ToString can expand shorthand such as {2}
    /// into an effect field path.
    /// </summary>
    static Regex effectShorthand = new Regex(@"^(\d+)");
    /// <summary>
    /// Cross-checks the effect-type constants. For each non-deprecated type listed with a default,
    /// it looks through that type's constraints for a field marked IsDefault whose lower-cased name
    /// equals the default's text. Problems are only reported with Debug.LogError: nothing is
    /// thrown, and no state except init changes.
    /// </summary>
    private static void Init()
    {
      if (init) return;
      init = true;

      foreach(var type in ConfigConstants.SkillEffectType_defaults.Keys){
        if (ConfigConstants.SkillEffectType_deprecated.ContainsKey(type)) continue;

        // A type missing from the constraint table logs the same message as one with no default
        // field, then moves on to the next type.
        if (!ConfigConstants.SkillEffect_constraints.ContainsKey(type)){
          Debug.LogError("SkillEffectType " + type + " did not have a default parameter");
          continue;
        }

        var constraints = ConfigConstants.SkillEffect_constraints[type];

        var foundDefault = false;
        // The break on a match leaves only the current constraint's field loop. Later constraints
        // are still scanned, so one with a different default field still logs a mismatch even
        // though foundDefault stays true.
        foreach(var constraint in constraints){
          if (constraint.__isset.Fields && constraint.Fields != null){
            foreach (var field in constraint.Fields){
              if (field.IsDefault){
                // The constraint field's enum name is lower-cased, but the default's text is
                // compared as it stands, so the default entry has to be lower case already to
                // match.
                if (field.Field.ToString().ToLower() != ConfigConstants.SkillEffectType_defaults[type].ToString()){
                  Debug.LogError("SkillEffectType " + type + " had a default parameter mismatch " + field.Field.ToString().ToLower() + " != " + ConfigConstants.SkillEffectType_defaults[type].ToString());
                } else {
                  foundDefault = true;
                  break;
                }
              }
            }
          }

        }
        if (!foundDefault){
          Debug.LogError("SkillEffectType " + type + " did not have a default parameter");
        }
      }
    }

    /// <summary>
    /// Turns the read data into runtime form against the loaded Data. Assets are looked up by id in
    /// data.Assets, expressions are compiled with data.ExpressionVars, and type lists become bit
    /// sets. Evaluate, CanApplyToHero and the icon accessors read the sets and lists built here, so
    /// Setup must run before any of them.
    /// </summary>
    public void Setup(Data data)
    {

      Assets = new List<Asset>();
      foreach(var assetId in AssetIds){
        Assets.Add(data.Assets[assetId]);
      }

      // The default icon goes in first so each per-affinity icon lands at the index equal to its
      // affinity value.
      IconAssets = new List<Asset>();
      IconAssets.Add(data.Assets[IconAssetId]);
      if (__isset.affinityIconAssetIds){
        foreach(var assetId in AffinityIconAssetIds){
          // A blank id still adds an entry (null) so that the icons after it keep their affinity
          // positions.
          if (String.IsNullOrEmpty(assetId)){
            IconAssets.Add(null);
          } else {
            IconAssets.Add(data.Assets[assetId]);
          }
        }
      }

      // The apply filters become hash sets so Evaluate and CanApplyToHero can test membership and
      // overlap; an empty set means that filter is not applied.
      ApplyHeroAffinitySet = new HashSet<AffinityID>(ApplyHeroAffinity);
      ApplyHeroTypeSet = new HashSet<int>(ApplyHeroType);
      ApplyEnemyAffinitySet = new HashSet<AffinityID>(ApplyEnemyAffinity);
      ApplyEnemyTypeSet = new HashSet<int>(ApplyEnemyType);

      TypeSet = data.SkillTypeSet.Subset(this.Types);

      // Runs the constant check before the first effect is compiled; on every later call it
      // returns at once.
      Init();

      // Each absent effect expression gets a default before compiling: 0 for Value, Turns, Amount,
      // VsHeroes and VsEnemies, 1 for Count, Mod and Multiply, and -1 for Duration. After this
      // loop none of these nine fields is null, and each holds the result of Compile.
      foreach(var effect in SkillEffects){
        effect.Value = (effect.Value ?? new Expression(0)).Compile(data.ExpressionVars);
        effect.Turns = (effect.Turns ?? new Expression(0)).Compile(data.ExpressionVars);
        effect.Count = (effect.Count ?? new Expression(1)).Compile(data.ExpressionVars);
        effect.Mod = (effect.Mod ?? new Expression(1)).Compile(data.ExpressionVars);
        effect.Duration = (effect.Duration ?? new Expression(-1)).Compile(data.ExpressionVars);
        effect.Amount = (effect.Amount ?? new Expression(0)).Compile(data.ExpressionVars);
        effect.Multiply = (effect.Multiply ?? new Expression(1)).Compile(data.ExpressionVars);
        effect.VsHeroes = (effect.VsHeroes ?? new Expression(0)).Compile(data.ExpressionVars);
        effect.VsEnemies = (effect.VsEnemies ?? new Expression(0)).Compile(data.ExpressionVars);
        // WithTypeSet is built only for a non-empty WithTypes list; otherwise it keeps whatever
        // value it had.
        if (effect.WithTypes != null && effect.WithTypes.Count > 0){
          effect.WithTypeSet = data.SkillTypeSet.Subset(effect.WithTypes);
        }
        // A missing Power list becomes an empty one, so code that iterates it needs no null check.
        if (effect.Power == null) effect.Power = new List<Expression>();
        foreach (var powerTerm in effect.Power) powerTerm.Compile(data.ExpressionVars);
        // Icon and sprite assets are resolved only for non-empty ids and are left untouched
        // otherwise.
        if (!String.IsNullOrEmpty(effect.Icon)){
          effect.IconAsset = data.Assets[effect.Icon];
        }
        if (!String.IsNullOrEmpty(effect.Sprite)){
          effect.SpriteAsset = data.Assets[effect.Sprite];
        }
      }

      foreach (var trigger in SkillTriggers){
        // A trigger that carries only Value takes its threshold from it; for example, Value 3 with
        // no Threshold yields a compiled constant 3. With neither one set, the threshold defaults
        // to 0.
        if (!trigger.__isset.threshold && trigger.__isset.value){
          trigger.Threshold = new Expression(trigger.Value).Compile(data.ExpressionVars);
        } else {
          trigger.Threshold = (trigger.Threshold ?? new Expression(0)).Compile(data.ExpressionVars);
        }
        if (trigger.Operands != null) foreach (var operand in trigger.Operands) operand.Compile(data.ExpressionVars);
        // An unset LimitToTarget is given an explicit false, so the later LimitToTarget checks in
        // Evaluate see a defined value.
        if (trigger.__isset.limitToTarget == false) {
          trigger.LimitToTarget = false;
        }
      }

      // Skills carried by heroes stop here. The rest are attached to the mission named by their
      // first Mission trigger, and any later Mission triggers play no part in registration.
      if(data.SkillsOnHeroes.Contains(this))
        return;

      foreach(var trigger in SkillTriggers){
        if(trigger.Type == SkillTriggerType.Mission){
          var mission = data.Missions[trigger.Mission];
          mission.AddSkill(this);
          break;
        }
      }
    }

    /// <summary>
    /// Filled in Setup from the matching Apply lists; an empty set means the filter does not apply.
    /// </summary>
    public HashSet<AffinityID> ApplyHeroAffinitySet { get; set; }
    public HashSet<int> ApplyHeroTypeSet { get; set; }
    public HashSet<AffinityID> ApplyEnemyAffinitySet { get; set; }
    public HashSet<int> ApplyEnemyTypeSet { get; set; }

    /// <summary>
    /// Produces the description text for a given power. Each {Name} is rewritten to {0:Name} and
    /// the skill itself is passed as argument 0, so the text after the first colon becomes argument
    /// 0's format string and reaches ToString(string, IFormatProvider). Example: Heals {Power:%}
    /// becomes Heals {0:Power:%}, which asks ToString for Power:%.
    /// </summary>
    public string GetFormattedDescription(double power){
      string format = Description;

      // Text without a brace is returned as it stands, and in that case neither lookup table is
      // built.
      if (!format.Contains("{")) return format;

      // Both tables are built once and cached for later calls. When two effect expressions share a
      // Hash, the one seen last keeps the entry.
      if (expressionLookup == null) {
        expressionLookup = new Dictionary<int, Expression>();

        foreach (var effect in SkillEffects){
          if (effect.Value != null) expressionLookup[effect.Value.Hash] = effect.Value;
          if (effect.Turns != null) expressionLookup[effect.Turns.Hash] = effect.Turns;
          if (effect.Count != null) expressionLookup[effect.Count.Hash] = effect.Count;
          if (effect.Mod != null) expressionLookup[effect.Mod.Hash] = effect.Mod;
          if (effect.Duration != null) expressionLookup[effect.Duration.Hash] = effect.Duration;
          if (effect.Amount != null) expressionLookup[effect.Amount.Hash] = effect.Amount;
          if (effect.Multiply != null) expressionLookup[effect.Multiply.Hash] = effect.Multiply;
          if (effect.VsHeroes != null) expressionLookup[effect.VsHeroes.Hash] = effect.VsHeroes;
          if (effect.VsEnemies != null) expressionLookup[effect.VsEnemies.Hash] = effect.VsEnemies;
        }
      }

      if (templateValues == null) {
        templateValues = TemplateDictionaryBuilder.BuildDictionary(this, expressionLookup);
      }

      // The using block keeps the skill pushed on the shared context only while the string is
      // formatted. exprPOW is set inside it so TryGetValue reports this call's power for POW
      // during formatting.
      using(SharedExpressionContext.Push(this)){
        this.exprPOW = power;
        return String.Format(this as IFormatProvider, format.Replace("{", "{0:"), this);
      }
    }

    /// <summary>
    /// Resolves one placeholder. The format is split at colons: the first part is the key looked up
    /// in templateValues, and the second is an optional numeric format. With % an Expression's
    /// evaluated value is multiplied by 100, so 0.25 is formatted from 25. templateValues must
    /// already exist, which GetFormattedDescription ensures before it calls String.Format.
    /// </summary>
    public string ToString(string format, IFormatProvider formatProvider){
      // A null format, as passed by ToString(), gives the field dump instead of a placeholder
      // value.
      if (format == null) return GeneratedToString();

      /*
        Current formats include:
        {Display}
        {Description}
        {ChargePerMatch} 
        {ChargeMax}
        {Power}
        {Some.Expression}
        {skillEffects[0].value}
	{0} - {6}
      */

      var formatTerms = format.Split(':');
      // Only the first two colon-separated parts are used; any further parts are ignored.
      var originalFormat = formatTerms[0];

      var again = false;

      // The loop runs at most twice, because a rewritten key starts with skillEffects and the
      // digit pattern no longer matches it. Example: 2 becomes skillEffects[2], gets .value
      // appended because it ends in ], and is looked up again; 2.turns becomes
      // skillEffects[2].turns with no suffix.
      do {
        again = false;

        if (templateValues.ContainsKey(originalFormat)){
          
          if (formatTerms.Length > 1){
            var val = templateValues[originalFormat];
            if (formatTerms[1] == "%") {
              // An Expression contributes its evaluated value, and any other value is formatted as
              // it is.
              if (val is Expression){
                return Util.Format("{0:+M#,###.##}%", (val as Expression).evaluated * 100d);
              } else {
                return Util.Format("{0:%}", val);
              }
            } else {
              if (val is Expression){
                return Util.Format("{0:" + formatTerms[1] + "}", (val as Expression).evaluated);
              } else {
                return Util.Format("{0:" + formatTerms[1] + "}", val);
              }
            }
          } else {
            // With no format part, the stored value's own ToString is used.
            return templateValues[originalFormat].ToString();
          }
        } else if (effectShorthand.IsMatch(originalFormat)){
          originalFormat = effectShorthand.Replace(originalFormat, @"skillEffects[$1]");
          if (originalFormat[originalFormat.Length-1] == ']') originalFormat += ".value";
          again = true;
        }

      } while (again);

      // A key that resolves to nothing but starts with a backslash is returned as a literal
      // placeholder without the backslash, so \Foo gives {Foo}. Any other unknown key is logged
      // and returned in braces.
      if (format.StartsWith("\\")) return "{" + format.Substring(1) + "}";

      Debug.LogError("Unknown skill format field:" + format);
      return "{" + format + "}";
    }

    public IExpressionContextProvider parentSource { get { return null; } }
    public ExprVarType providerType { get { return ExprVarType.Skill; } }

    /// <summary>
    /// Created empty on first access and kept for the skill's lifetime; nothing in this class adds
    /// entries to it.
    /// </summary>
    public Dictionary<string, double> exprVars {
      get {
        if (_exprVars == null) _exprVars = new Dictionary<string, double>();
        return _exprVars;
      }
    }

    /// <summary>
    /// Last power passed to GetFormattedDescription; it stays set after formatting ends.
    /// </summary>
    private double exprPOW { get; set; }

    /// <summary>
    /// Answers only POW, returning the power stored by GetFormattedDescription, which is 0 before
    /// any call. Any other key reports false and sets value to 0.
    /// </summary>
    public bool TryGetValue(ExprOp key, out double value){
      if (key == ExprOp.POW) {
        value = exprPOW;
        return true;
      }

      value = 0;
      return false;
    }

    /* Determine if the skill passes all SkillTriggers */
    public bool Evaluate(ExpressionContext ctx, Battle battle, BattleHeroSkill skill, SkillTriggerType skillEvent = SkillTriggerType.Always, double value = 0, AffinityID affinity = 0, string eventname = "", IExpressionContextProvider vs = null){

      // Runs in three stages: the apply filters against the battle, then every trigger in order,
      // then the Random triggers. Enemy filters come from the BattleHeroSkill's skill field, and
      // hero filters from the BattleHeroSkill's own sets. A side's filters count as met once one
      // combatant passes all of that side's active filters. Both flags for a side are cleared
      // together, so a single enemy must match both affinity and type.
      var checkEnemyAffinity = skill.skill.ApplyEnemyAffinitySet.Count > 0;
      var checkEnemyType = skill.skill.ApplyEnemyTypeSet.Count > 0;

      var checkHeroAffinity = skill.ApplyHeroAffinitySet.Count > 0;
      var checkHeroType = skill.ApplyHeroTypeSet.Count > 0;

      /* Determine if we have an altered check */
      if (battle != null && battle.currentWave != null){

        foreach(var enemy in battle.currentWave.enemies){
          if (checkEnemyAffinity && !skill.skill.ApplyEnemyAffinitySet.Contains(enemy.enemy.AffinityId)) continue;
          if (checkEnemyType && !skill.skill.ApplyEnemyTypeSet.Overlaps(enemy.enemy.HeroTypeIdsSet)) continue;

          /* If we made it this far then the enemy was compatible. */
          checkEnemyAffinity = false;
          checkEnemyType = false;
          break;
        }
      }

      if (battle != null){

        foreach(var hero in battle.teamHeroes){
          // Team slots without a profile hero are skipped and cannot satisfy the hero filters. A
          // null battle leaves any active hero filter unmet.
          if (hero.profileHero == null) continue;
          if (checkHeroAffinity && !skill.ApplyHeroAffinitySet.Contains(hero.AffinityId)) continue;
          if (checkHeroType && !skill.ApplyHeroTypeSet.Overlaps(hero.profileHero.ConfigHero.HeroTypeIdsSet)) continue;
          checkHeroAffinity = false;
          checkHeroType = false;
          break;
        }
      }
      if (checkEnemyAffinity || checkEnemyType) return false;
      if (checkHeroAffinity || checkHeroType) return false;

      // First pass: every trigger must hold. The first switch checks the trigger's own condition.
      // A UI trigger skips the second switch through continue, and Random is checked only in the
      // final pass.
      foreach(var trigger in SkillTriggers){

        switch(trigger.Type){
          case SkillTriggerType.Always: break;
          // OnCompare converts both operands, compiled in Setup, to double and applies the
          // comparison; a comparison type not listed here passes.
          case SkillTriggerType.OnCompare:
            switch(trigger.Compare){
              case ComparisonType.eq:
                if ((double)trigger.Operands[0] != (double)trigger.Operands[1]) return false;
                break;
              case ComparisonType.lt:
                if(!((double)trigger.Operands[0] < (double)trigger.Operands[1])) return false;
                break;
              case ComparisonType.lte:
                if(!((double)trigger.Operands[0] <= (double)trigger.Operands[1])) return false;
                break;
              case ComparisonType.gt:
                if(!((double)trigger.Operands[0] > (double)trigger.Operands[1])) return false;
                break;
              case ComparisonType.gte:
                if(!((double)trigger.Operands[0] >= (double)trigger.Operands[1])) return false;
                break;
              case ComparisonType.ne:
                if((double)trigger.Operands[0] == (double)trigger.Operands[1]) return false;
                break;
            }
            break;

          case SkillTriggerType.UI: continue;
          case SkillTriggerType.Random: break;
          // GemCount fails when the battle has no board. Otherwise it counts gems for this skill
          // and affinity and compares the count with the compiled threshold using trigger.Compare.
          case SkillTriggerType.GemCount:
            if (battle.matchBoard == null) return false;
            var count = battle.matchBoard.CountGems(skill, (int)trigger.Value, skill.GetSkillAffinity(trigger.Affinity), trigger.Condition ?? "", trigger.LimitToTarget);
            if (!trigger.Threshold.CompareFrom(trigger.Compare, count)) return false;
            break;
          case SkillTriggerType.Mission:
            // The battle's mission id must equal the one the trigger names.
            if (battle.mission.MissionId != trigger.Mission) return false;
            break;
          case SkillTriggerType.Leadership:
            // Passes for a skill owner that is either the leader or a helper.
            if (!battle.IsLeader(skill.owner) && !battle.IsHelper(skill.owner)) return false;
            break;

          // These cases cast the threshold to float and compare. For example, TurnCountLess with
          // threshold 3 passes on turn counts 0 to 2 and fails from 3 on.
          case SkillTriggerType.ChargePercentGreaterEqual:
            if (skill.chargePercent < (float)trigger.Threshold) return false;
            break;
          case SkillTriggerType.TurnCountGreaterEqual:
            if (skill.turnCount < (float)trigger.Threshold) return false;
            break;
          case SkillTriggerType.TurnCountLess:
            if (skill.turnCount >= (float)trigger.Threshold) return false;
            break;
          case SkillTriggerType.HealthPercentLess:
            if (battle.currentTeamHealthPercent >= (float)trigger.Threshold) return false;
            break;
          // Only enemies with health above 0 are counted. With threshold 2 and enemies at 10, 0
          // and 5 health, two are alive, so EnemyCountGreaterEqual passes and EnemyCountLess
          // fails.
          case SkillTriggerType.EnemyCountGreaterEqual:
            if (battle.currentWave.enemies.Where(enemy => enemy.currentHealthPoints > 0).Count() < (float)trigger.Threshold) return false;
            break;
          case SkillTriggerType.EnemyCountLess:
            if (battle.currentWave.enemies.Where(enemy => enemy.currentHealthPoints > 0).Count() >= (float)trigger.Threshold) return false;
            break;
          case SkillTriggerType.HeroExists:
            // Existence tests are delegated to the battle, which receives the whole trigger.
            if (!battle.HeroExists(trigger)) return false;
            break;
          case SkillTriggerType.EnemyExists:
            if (!battle.EnemyExists(trigger)) return false;
            break;

          // With LimitToTarget the query is narrowed to this BattleHeroSkill; otherwise null is
          // passed.
          case SkillTriggerType.IfStatus:
            if(!battle.ActiveStatus(trigger.Condition, (int)trigger.Threshold, trigger.LimitToTarget ? skill : null))
              return false;
            break;
          case SkillTriggerType.IfEnemySkill:
            if(!battle.ActiveEnemySkill(trigger.Skill, (int)trigger.Threshold, trigger.LimitToTarget ? skill : null))
              return false;
            break;

          case SkillTriggerType.IfHeroSkill:
            if(!battle.ActiveHeroSkill(trigger.Skill, (int)trigger.Threshold, trigger.LimitToTarget ? skill : null))
              return false;
            break;

          // Every other type is an event trigger. It holds only when skillEvent names that same
          // type, or when skillEvent is OnInstance and the trigger has OnInstance set. With the
          // default skillEvent of Always, every such trigger fails.
          default:  // All other events
            if(skillEvent != trigger.Type){
              if(!(skillEvent == SkillTriggerType.OnInstance && trigger.OnInstance)){
                return false;
              }
            }
            break;
        }

        // Second switch: event triggers that passed add checks on the event's details.
        switch(trigger.Type){
          // HeroTap with a non-zero Value also needs the skill to find a target in the battle.
          case SkillTriggerType.HeroTap:
            if (trigger.Value != 0 && skill.FindTarget(battle) == null) return false;
            break;
          case SkillTriggerType.Match:
            // A trigger affinity that resolves to Neutral accepts a match of any affinity. The
            // match size in value is checked only when it is non-zero: with trigger Value 4, a
            // size of 3 fails and 5 passes.
            if (skill.GetSkillAffinity(trigger.Affinity) != AffinityID.Neutral && skill.GetSkillAffinity(trigger.Affinity) != affinity) return false;
            if ((int)value != 0 && (int)value < (int)trigger.Value) return false;
            break;
          case SkillTriggerType.EnemyBirth:
            if (!skill.CanTargetEnemy(vs as BattleEnemy)) return false;
            break;
          case SkillTriggerType.EnemyDeath:
            if (!skill.CanTargetEnemy(vs as BattleEnemy, true)) return false;
            break;
          // EggHatch needs the event name to equal Condition and the value to equal Value. Compare
          // eq then requires the last skill target to share this skill's root, ne requires a
          // different root, and any other comparison skips the root test.
          case SkillTriggerType.EggHatch:
            if (eventname != trigger.Condition) return false;
            if (value != trigger.Value) return false;
            if (trigger.Compare == ComparisonType.eq) {
              if (skill.lastSkillTarget.GetRoot() != skill.GetRoot()) return false;
            } else if (trigger.Compare == ComparisonType.ne) {
              if (skill.lastSkillTarget.GetRoot() == skill.GetRoot()) return false;
            }
            break;
          // The four skill-event types ask the last enemy or hero target whether it emits an
          // activation for trigger.Skill, passing this BattleHeroSkill and LimitToTarget.
          case SkillTriggerType.EnemySkill:
            if (!skill.lastEnemySkillTarget.EmitsActivationTrigger(skill, trigger.Skill, trigger.LimitToTarget)) return false;
            break;
          case SkillTriggerType.HeroSkill:
            if (!skill.lastSkillTarget.EmitsActivationTrigger(skill, trigger.Skill, trigger.LimitToTarget)) return false;
            break;
          case SkillTriggerType.EnemySkillActivated:
            if (!skill.lastEnemySkillTarget.EmitsActivationTrigger(skill, trigger.Skill, trigger.LimitToTarget)) return false;
            break;
          case SkillTriggerType.HeroSkillActivated:
            if (!skill.lastSkillTarget.EmitsActivationTrigger(skill, trigger.Skill, trigger.LimitToTarget)) return false;
            break;

          // A negative threshold switches these damage and heal triggers off for this evaluation.
          case SkillTriggerType.EnemyDamaged:
            if ((double)trigger.Threshold < 0) return false;
            break;
          case SkillTriggerType.PlayerHeal:
            if ((int)trigger.Threshold < 0) return false;
            break;

          case SkillTriggerType.PlayerDamaged:
            if ((int)trigger.Threshold < 0) return false;
            break;

        }
      }

      // Random triggers are rolled only after every other check has passed, so a skill that has
      // already failed makes no roll. Each Random trigger rolls on its own and passes when the
      // roll is at most its threshold: 0.3 passes about 30% of the time, and 1 always passes.
      foreach(var trigger in SkillTriggers){
        switch(trigger.Type){
          default: break;

          case SkillTriggerType.Random:
            if(UnityEngine.Random.Range(0f, 1f) > (float)trigger.Threshold) return false;
            break;
        }
      }

      return true;
    }

    /// <summary>
    /// Decides whether the skill reaches the given hero. When InheritApplyHero is set and a gear
    /// target is given, the gear's single affinity or hero type restricts the hero, with Neutral
    /// and type 0 meaning no restriction. Otherwise the skill's own apply sets restrict it, with
    /// empty sets meaning no restriction. Past the filter, the hero qualifies if any effect accepts
    /// it under ValidateHeroEffect, so a skill without effects never applies.
    /// </summary>
    public bool CanApplyToHero(Hero hero, bool targetSelf, GearTarget gearTarget = null){
      if (InheritApplyHero && gearTarget != null) {
        // Use Gear Target
        if(gearTarget.Type == GearTargetType.Affinity && gearTarget.AffinityId != AffinityID.Neutral && gearTarget.AffinityId != hero.AffinityId) {
          return false;
        } else if(gearTarget.Type == GearTargetType.HeroType && gearTarget.HeroTypeId != 0 && !hero.HeroTypeIdsSet.Contains(gearTarget.HeroTypeId)) {
          return false;
        }
      } else {
        // Use Skill Target
        if(ApplyHeroAffinitySet.Count > 0 && !ApplyHeroAffinitySet.Contains(hero.AffinityId)) {
          return false;
        }
        if(ApplyHeroTypeSet.Count > 0 && !ApplyHeroTypeSet.Overlaps(hero.HeroTypeIdsSet)) {
          return false;
        }
      }

      foreach(var effect in SkillEffects){
        if (ValidateHeroEffect(effect, hero, targetSelf)) return true;
      }

      return false;
    }
    /// <summary>
    /// Self effect types need targetSelf. The team-wide, strike, ignore-defense, dispel, blind,
    /// modifier and event types pass for any hero, as does any type not listed. The two health
    /// modifiers pass for the hero itself, or when the skill has any hero affinity or type filter
    /// in its raw lists.
    /// </summary>
    private bool ValidateHeroEffect(SkillEffect effect, Hero hero, bool targetSelf = false){

      switch(effect.Type){
        case SkillEffectType.BaseSelfFlat: return targetSelf;
        case SkillEffectType.BaseSelfPercent: return targetSelf;

        case SkillEffectType.BaseTeamFlat: return true;
        case SkillEffectType.BaseTeamPercent: return true;

        /* Critical skills can also effect themselves */
        case SkillEffectType.CriticalSelfFlat: return targetSelf;
        case SkillEffectType.CriticalSelfPercent: return targetSelf;

        case SkillEffectType.CriticalTeamFlat: return true;
        case SkillEffectType.CriticalTeamPercent: return true;

        /* Team up skills can also effect themselves */
        case SkillEffectType.TeamUpSelfFlat: return targetSelf;
        case SkillEffectType.TeamUpSelfPercent: return targetSelf;

        case SkillEffectType.TeamUpTeamFlat: return true;
        case SkillEffectType.TeamUpTeamPercent: return true;

        /* All skills can also effect themselves */
        case SkillEffectType.AllSelfFlat: return targetSelf;
        case SkillEffectType.AllSelfPercent: return targetSelf;

        case SkillEffectType.AllTeamFlat: return true;
        case SkillEffectType.AllTeamPercent: return true;

        /* Multi strike can also effect themselves */
        case SkillEffectType.MultiStrike: return true;

        /* Ignore damage */
        case SkillEffectType.IgnoreDefenseFlat: return true;
        case SkillEffectType.IgnoreDefensePercent: return true;

        case SkillEffectType.Event: return true;

        case SkillEffectType.DispelEnemySkills: return true;
        case SkillEffectType.DispelPlayerSkills: return true;

        case SkillEffectType.Blind: return true;

        case SkillEffectType.ModifyHeroesRecoveryPercent: return true;
        case SkillEffectType.ModifyAffinityMultiplier: return true;

        case SkillEffectType.ModifyHeroesHealth:
        case SkillEffectType.ModifyHealthTotalPercent:
          if (targetSelf) return true;
          if (ApplyHeroType.Count > 0 || ApplyHeroAffinity.Count > 0) return true;
          return false;

        case SkillEffectType.ModifyDropRate: return true;

        default: return true;
      }
    }

    /// <summary>
    /// Collects the skill types this skill dispels, following NewSkill and SubSkill effects into
    /// the skills they name. Both sets are shared across the whole recursion: runningList gathers
    /// the results and walkedSkills holds every visited SkillId. A skill reached twice, or a cycle
    /// such as A naming B naming A, is therefore walked only once. Skill ids are resolved through
    /// ConfigManager.Data.Skills.
    /// </summary>
    public HashSet<string> GetDispelTypes(HashSet<string> runningList = null, HashSet<string> walkedSkills = null){

      if (runningList == null) runningList = new HashSet<string>();
      if (walkedSkills == null) walkedSkills = new HashSet<string>();
      walkedSkills.Add(this.SkillId);

      foreach (var effect in SkillEffects){
        if (effect.Type == SkillEffectType.DispelEnemySkills || effect.Type == SkillEffectType.DispelTarget){
          runningList.Add(effect.Skill);

        } else if ((effect.Type == SkillEffectType.NewSkill || effect.Type == SkillEffectType.SubSkill)){
          foreach (var skillid in effect.Skillids){
            if (walkedSkills.Contains(skillid)) continue;
            var skill = ConfigManager.Data.Skills[skillid];
            skill.GetDispelTypes(runningList, walkedSkills);
          }
        }
      }

      return runningList;
    }

    /// <summary>
    /// Same walk as GetDispelTypes, but it stops at the first dispel effect whose Skill equals
    /// type, so branches after that one are never visited.
    /// </summary>
    public bool HasDispelType(string type, HashSet<string> walkedSkills = null){

      if (walkedSkills == null) walkedSkills = new HashSet<string>();
      walkedSkills.Add(this.SkillId);

      foreach (var effect in SkillEffects){
        if (effect.Type == SkillEffectType.DispelEnemySkills || effect.Type == SkillEffectType.DispelTarget){
          if (effect.Skill == type) return true;

        } else if ((effect.Type == SkillEffectType.NewSkill || effect.Type == SkillEffectType.SubSkill)){
          foreach (var skillid in effect.Skillids){
            if (walkedSkills.Contains(skillid)) continue;
            var skill = ConfigManager.Data.Skills[skillid];
            if (skill.HasDispelType(type, walkedSkills)) return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// True when some trigger waits on an enemy skill type that appears in enemySkillTypes and this
    /// skill's tree can dispel that type. The dispel test starts a fresh walk. The recursion into
    /// sub-skills shares walkedSkills, so each sub-skill's own triggers are checked against that
    /// sub-skill's tree.
    /// </summary>
    public bool HasHardCounter(HashSet<string> enemySkillTypes, HashSet<string> walkedSkills = null){
      if (walkedSkills == null) walkedSkills = new HashSet<string>();
      walkedSkills.Add(this.SkillId);

      foreach (var trigger in SkillTriggers){
        if (trigger.Type == SkillTriggerType.EnemySkill || trigger.Type == SkillTriggerType.IfEnemySkill || trigger.Type == SkillTriggerType.EnemySkillActivated){
          if (enemySkillTypes.Contains(trigger.Skill)){
            if (HasDispelType(trigger.Skill)) return true;
          }
        }
      }

      foreach (var effect in SkillEffects){
        if ((effect.Type == SkillEffectType.NewSkill || effect.Type == SkillEffectType.SubSkill)){
          foreach (var skillid in effect.Skillids){
            if (walkedSkills.Contains(skillid)) continue;
            var skill = ConfigManager.Data.Skills[skillid];
            if (skill.HasHardCounter(enemySkillTypes, walkedSkills)) return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Adds search terms to the caller's set: the lower-cased effect type name, the effect's Skill
    /// as given, each sub-skill id lower-cased, and each of the skill's own types lower-cased.
    /// Example: a type Heal adds type:heal.
    /// </summary>
    public void AddTerms(ref HashSet<string> matchingTerms){

        foreach (var effect in SkillEffects){
          matchingTerms.Add("effect:" + effect.Type.ToString().ToLower());
          if (!String.IsNullOrEmpty(effect.Skill)) matchingTerms.Add("type:" + effect.Skill);
          if (effect.Type == SkillEffectType.SubSkill || effect.Type == SkillEffectType.NewSkill){
            foreach (var skillid in effect.Skillids) matchingTerms.Add("subskill:" + skillid.ToLower());
          }
        }

        foreach(var type in Types){
          matchingTerms.Add("type:" + type.ToLower());
        }
    }

    /// <summary>
    /// DataMember indexes match the Thrift field ids used by Read and Write.
    /// </summary>
    [DataMember(Index = 1)]
    public string SkillId { get; set; }

    [DataMember(Index = 3)]
    public bool Exclusive { get; set; }

    [DataMember(Index = 4)]
    public List<string> Types { get; set; }

    [DataMember(Index = 10)]
    public string LocalizedDisplay {
      get { return _localizedDisplay; }
      set {
        __isset.localizedDisplay = true;
        _localizedDisplay = value;
      }
    }

    [DataMember(Index = 12)]
    public LocalizedString Display { get; set; }

    [DataMember(Index = 17)]
    public List<string> AssetIds { get; set; }

    [DataMember(Index = 13)]
    public string LocalizedDescription {
      get { return _localizedDescription; }
      set {
        __isset.localizedDescription = true;
        _localizedDescription = value;
      }
    }

    [DataMember(Index = 16)]
    public LocalizedString Description { get; set; }

    [DataMember(Index = 14)]
    public string IconAssetId { get; set; }

    /// <summary>
    /// Setting this marks it set, which makes Setup append per-affinity icons after the default
    /// one.
    /// </summary>
    [DataMember(Index = 18)]
    public List<string> AffinityIconAssetIds {
      get { return _affinityIconAssetIds; }
      set {
        __isset.affinityIconAssetIds = true;
        _affinityIconAssetIds = value;
      }
    }

    [DataMember(Index = 19)]
    public List<string> SituationIds {
      get { return _situationIds; }
      set {
        __isset.situationIds = true;
        _situationIds = value;
      }
    }

    /// <summary>
    /// Switches CanApplyToHero to the gear target's filter whenever a gear target is given.
    /// </summary>
    [DataMember(Index = 20)]
    public bool InheritApplyHero {
      get { return _inheritApplyHero; }
      set {
        __isset.inheritApplyHero = true;
        _inheritApplyHero = value;
      }
    }

    [DataMember(Index = 21)]
    public List<AffinityID> ApplyHeroAffinity { get; set; }

    [DataMember(Index = 22)]
    public List<int> ApplyHeroType { get; set; }

    [DataMember(Index = 23)]
    public List<AffinityID> ApplyEnemyAffinity { get; set; }

    [DataMember(Index = 24)]
    public List<int> ApplyEnemyType { get; set; }

    [DataMember(Index = 30)]
    public int ChargeMax { get; set; }

    [DataMember(Index = 31)]
    public int ChargePerMatch { get; set; }

    [DataMember(Index = 33)]
    public double ChargePerDamage { get; set; }

    [DataMember(Index = 34)]
    public AffinityID ChargeAffinityId { get; set; }

    /// <summary>
    /// Optional; Write emits it whenever it was assigned, since a double has no null to test.
    /// </summary>
    [DataMember(Index = 40)]
    public double Power {
      get { return _power; }
      set {
        __isset.power = true;
        _power = value;
      }
    }

    /// <summary>
    /// Assignment raises the flag reported by AffinityIsSet.
    /// </summary>
    [DataMember(Index = 41)]
    public AffinityID Affinity {
      get { return _affinity; }
      set {
        __isset.affinity = true;
        _affinity = value;
      }
    }

    [DataMember(Index = 70)]
    public string SkillTriggersString {
      get { return _skillTriggersString; }
      set {
        __isset.skillTriggersString = true;
        _skillTriggersString = value;
      }
    }

    [DataMember(Index = 71)]
    public string SkillEffectsString {
      get { return _skillEffectsString; }
      set {
        __isset.skillEffectsString = true;
        _skillEffectsString = value;
      }
    }

    [DataMember(Index = 72)]
    public List<SkillTrigger> SkillTriggers {
      get { return _skillTriggers; }
      set {
        __isset.skillTriggers = true;
        _skillTriggers = value;
      }
    }

    [DataMember(Index = 73)]
    public List<SkillEffect> SkillEffects {
      get { return _skillEffects; }
      set {
        __isset.skillEffects = true;
        _skillEffects = value;
      }
    }

    [DataMember(Index = 80)]
    public bool HideInUi { get; set; }

    [DataMember(Index = 81)]
    public List<string> CounterTypes { get; set; }

    [DataMember(Index = 15)]
    public string BoardFXAssetId {
      get { return _boardFXAssetId; }
      set {
        __isset.boardFXAssetId = true;
        _boardFXAssetId = value;
      }
    }

    /// <summary>
    /// Reads a Thrift list header, then exactly the count of strings it announces, then closes the
    /// list.
    /// </summary>
    private static List<string> ReadStringList(TProtocol iprot){
      var list = new List<string>();
      TList header = iprot.ReadListBegin();
      for (int index = 0; index < header.Count; index++){
        list.Add(iprot.ReadString());
      }
      iprot.ReadListEnd();
      return list;
    }

    private static List<int> ReadIntList(TProtocol iprot){
      var list = new List<int>();
      TList header = iprot.ReadListBegin();
      for (int index = 0; index < header.Count; index++){
        list.Add(iprot.ReadI32());
      }
      iprot.ReadListEnd();
      return list;
    }

    /// <summary>
    /// Affinity ids travel as i32 values and are cast back to AffinityID.
    /// </summary>
    private static List<AffinityID> ReadAffinityList(TProtocol iprot){
      var list = new List<AffinityID>();
      TList header = iprot.ReadListBegin();
      for (int index = 0; index < header.Count; index++){
        list.Add((AffinityID)iprot.ReadI32());
      }
      iprot.ReadListEnd();
      return list;
    }

    /// <summary>
    /// The expression variable target the skill's variable effects bind to (see SkillEffectHandler).
    /// </summary>
    [DataMember(Index = 82)]
    public string ExprTarget {
      get {
        return _exprTarget;
      }
      set {
        __isset.exprTarget = true;
        this._exprTarget = value;
      }
    }

    /// <summary>
    /// Reads fields in any order until Stop. A field whose wire type does not match is skipped
    /// rather than read, which leaves its has-flag false, and unknown ids are skipped too. Optional
    /// fields go through their property setters and so raise __isset. The seventeen required fields
    /// are tracked in local flags, and if any is missing a TProtocolException with INVALID_DATA is
    /// thrown after the whole struct has been consumed.
    /// </summary>
    public void Read(TProtocol iprot){
      bool hasSkillId = false;
      bool hasExclusive = false;
      bool hasTypes = false;
      bool hasDisplay = false;
      bool hasAssetIds = false;
      bool hasDescription = false;
      bool hasIconAssetId = false;
      bool hasApplyHeroAffinity = false;
      bool hasApplyHeroType = false;
      bool hasApplyEnemyAffinity = false;
      bool hasApplyEnemyType = false;
      bool hasChargeMax = false;
      bool hasChargePerMatch = false;
      bool hasChargePerDamage = false;
      bool hasChargeAffinityId = false;
      bool hasHideInUi = false;
      bool hasCounterTypes = false;

      iprot.ReadStructBegin();
      while (true){
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) break;

        switch (field.ID){
          case 1:
            if (field.Type == TType.String){
              SkillId = iprot.ReadString();
              hasSkillId = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool){
              Exclusive = iprot.ReadBool();
              hasExclusive = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List){
              Types = ReadStringList(iprot);
              hasTypes = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String){
              LocalizedDisplay = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Struct){
              Display = new LocalizedString();
              Display.Read(iprot);
              hasDisplay = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.List){
              AssetIds = ReadStringList(iprot);
              hasAssetIds = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String){
              LocalizedDescription = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Struct){
              Description = new LocalizedString();
              Description.Read(iprot);
              hasDescription = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String){
              IconAssetId = iprot.ReadString();
              hasIconAssetId = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.List){
              AffinityIconAssetIds = ReadStringList(iprot);
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.List){
              SituationIds = ReadStringList(iprot);
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Bool){
              InheritApplyHero = iprot.ReadBool();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.List){
              ApplyHeroAffinity = ReadAffinityList(iprot);
              hasApplyHeroAffinity = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.List){
              ApplyHeroType = ReadIntList(iprot);
              hasApplyHeroType = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.List){
              ApplyEnemyAffinity = ReadAffinityList(iprot);
              hasApplyEnemyAffinity = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.List){
              ApplyEnemyType = ReadIntList(iprot);
              hasApplyEnemyType = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.I32){
              ChargeMax = iprot.ReadI32();
              hasChargeMax = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.I32){
              ChargePerMatch = iprot.ReadI32();
              hasChargePerMatch = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == TType.Double){
              ChargePerDamage = iprot.ReadDouble();
              hasChargePerDamage = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            if (field.Type == TType.I32){
              ChargeAffinityId = (AffinityID)iprot.ReadI32();
              hasChargeAffinityId = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.Double){
              Power = iprot.ReadDouble();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == TType.I32){
              this.Affinity = (AffinityID)iprot.ReadI32();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 70:
            if (field.Type == TType.String){
              SkillTriggersString = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 71:
            if (field.Type == TType.String){
              SkillEffectsString = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 72:
            if (field.Type == TType.List){
              // Each trigger reads its own struct, and the new list replaces any earlier value.
              SkillTriggers = new List<SkillTrigger>();
              TList triggerList = iprot.ReadListBegin();
              for (int index = 0; index < triggerList.Count; index++){
                var trigger = new SkillTrigger();
                trigger.Read(iprot);
                SkillTriggers.Add(trigger);
              }
              iprot.ReadListEnd();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 73:
            if (field.Type == TType.List){
              SkillEffects = new List<SkillEffect>();
              TList effectList = iprot.ReadListBegin();
              for (int index = 0; index < effectList.Count; index++){
                var effect = new SkillEffect();
                effect.Read(iprot);
                SkillEffects.Add(effect);
              }
              iprot.ReadListEnd();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 80:
            if (field.Type == TType.Bool){
              HideInUi = iprot.ReadBool();
              hasHideInUi = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 81:
            if (field.Type == TType.List){
              CounterTypes = ReadStringList(iprot);
              hasCounterTypes = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.String){
              BoardFXAssetId = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 82:
            if (field.Type == TType.String) {
              ExprTarget = iprot.ReadString();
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

      // Checked only after ReadStructEnd, so the protocol is already past this struct when the
      // exception is thrown.
      if (!hasSkillId || !hasExclusive || !hasTypes || !hasDisplay || !hasAssetIds || !hasDescription || !hasIconAssetId
          || !hasApplyHeroAffinity || !hasApplyHeroType || !hasApplyEnemyAffinity || !hasApplyEnemyType
          || !hasChargeMax || !hasChargePerMatch || !hasChargePerDamage || !hasChargeAffinityId
          || !hasHideInUi || !hasCounterTypes){
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
    }

    /// <summary>
    /// Mirror of the list readers: the element type and count go in the header, then the items
    /// follow.
    /// </summary>
    private static void WriteStringList(TProtocol oprot, List<string> list){
      oprot.WriteListBegin(new TList(TType.String, list.Count));
      foreach (var item in list) oprot.WriteString(item);
      oprot.WriteListEnd();
    }

    private static void WriteIntList(TProtocol oprot, List<int> list){
      oprot.WriteListBegin(new TList(TType.I32, list.Count));
      foreach (var item in list) oprot.WriteI32(item);
      oprot.WriteListEnd();
    }

    private static void WriteAffinityList(TProtocol oprot, List<AffinityID> list){
      oprot.WriteListBegin(new TList(TType.I32, list.Count));
      foreach (var item in list) oprot.WriteI32((int)item);
      oprot.WriteListEnd();
    }

    /// <summary>
    /// Writes fields in ascending id order. Required fields are always written. Optional reference
    /// fields need both a non-null value and their __isset flag, while InheritApplyHero, Power and
    /// Affinity need only the flag.
    /// </summary>
    public void Write(TProtocol oprot){
      oprot.WriteStructBegin(new TStruct("Skill"));

      oprot.WriteFieldBegin(new TField("skillId", TType.String, 1));
      oprot.WriteString(SkillId);
      oprot.WriteFieldEnd();

      oprot.WriteFieldBegin(new TField("exclusive", TType.Bool, 3));
      oprot.WriteBool(Exclusive);
      oprot.WriteFieldEnd();

      oprot.WriteFieldBegin(new TField("types", TType.List, 4));
      WriteStringList(oprot, Types);
      oprot.WriteFieldEnd();

      if (LocalizedDisplay != null && __isset.localizedDisplay){
        oprot.WriteFieldBegin(new TField("localizedDisplay", TType.String, 10));
        oprot.WriteString(LocalizedDisplay);
        oprot.WriteFieldEnd();
      }

      // Display and Description are required structs, each written through its own Write.
      oprot.WriteFieldBegin(new TField("display", TType.Struct, 12));
      Display.Write(oprot);
      oprot.WriteFieldEnd();

      if (LocalizedDescription != null && __isset.localizedDescription){
        oprot.WriteFieldBegin(new TField("localizedDescription", TType.String, 13));
        oprot.WriteString(LocalizedDescription);
        oprot.WriteFieldEnd();
      }

      oprot.WriteFieldBegin(new TField("iconAssetId", TType.String, 14));
      oprot.WriteString(IconAssetId);
      oprot.WriteFieldEnd();

      if (BoardFXAssetId != null && __isset.boardFXAssetId){
        oprot.WriteFieldBegin(new TField("boardFXAssetId", TType.String, 15));
        oprot.WriteString(BoardFXAssetId);
        oprot.WriteFieldEnd();
      }

      oprot.WriteFieldBegin(new TField("description", TType.Struct, 16));
      Description.Write(oprot);
      oprot.WriteFieldEnd();

      oprot.WriteFieldBegin(new TField("assetIds", TType.List, 17));
      WriteStringList(oprot, AssetIds);
      oprot.WriteFieldEnd();

      if (AffinityIconAssetIds != null && __isset.affinityIconAssetIds){
        oprot.WriteFieldBegin(new TField("affinityIconAssetIds", TType.List, 18));
        WriteStringList(oprot, AffinityIconAssetIds);
        oprot.WriteFieldEnd();
      }

      if (SituationIds != null && __isset.situationIds){
        oprot.WriteFieldBegin(new TField("situationIds", TType.List, 19));
        WriteStringList(oprot, SituationIds);
        oprot.WriteFieldEnd();
      }

      if (__isset.inheritApplyHero){
        oprot.WriteFieldBegin(new TField("inheritApplyHero", TType.Bool, 20));
        oprot.WriteBool(InheritApplyHero);
        oprot.WriteFieldEnd();
      }

      oprot.WriteFieldBegin(new TField("applyHeroAffinity", TType.List, 21));
      WriteAffinityList(oprot, ApplyHeroAffinity);
      oprot.WriteFieldEnd();

      oprot.WriteFieldBegin(new TField("applyHeroType", TType.List, 22));
      WriteIntList(oprot, ApplyHeroType);
      oprot.WriteFieldEnd();

      oprot.WriteFieldBegin(new TField("applyEnemyAffinity", TType.List, 23));
      WriteAffinityList(oprot, ApplyEnemyAffinity);
      oprot.WriteFieldEnd();

      oprot.WriteFieldBegin(new TField("applyEnemyType", TType.List, 24));
      WriteIntList(oprot, ApplyEnemyType);
      oprot.WriteFieldEnd();

      oprot.WriteFieldBegin(new TField("chargeMax", TType.I32, 30));
      oprot.WriteI32(ChargeMax);
      oprot.WriteFieldEnd();

      oprot.WriteFieldBegin(new TField("chargePerMatch", TType.I32, 31));
      oprot.WriteI32(ChargePerMatch);
      oprot.WriteFieldEnd();

      oprot.WriteFieldBegin(new TField("chargePerDamage", TType.Double, 33));
      oprot.WriteDouble(ChargePerDamage);
      oprot.WriteFieldEnd();

      oprot.WriteFieldBegin(new TField("chargeAffinityId", TType.I32, 34));
      oprot.WriteI32((int)ChargeAffinityId);
      oprot.WriteFieldEnd();

      if (__isset.power){
        oprot.WriteFieldBegin(new TField("power", TType.Double, 40));
        oprot.WriteDouble(Power);
        oprot.WriteFieldEnd();
      }

      if (__isset.affinity){
        oprot.WriteFieldBegin(new TField("affinity", TType.I32, 41));
        oprot.WriteI32((int)this.Affinity);
        oprot.WriteFieldEnd();
      }

      if (SkillTriggersString != null && __isset.skillTriggersString){
        oprot.WriteFieldBegin(new TField("skillTriggersString", TType.String, 70));
        oprot.WriteString(SkillTriggersString);
        oprot.WriteFieldEnd();
      }

      if (SkillEffectsString != null && __isset.skillEffectsString){
        oprot.WriteFieldBegin(new TField("skillEffectsString", TType.String, 71));
        oprot.WriteString(SkillEffectsString);
        oprot.WriteFieldEnd();
      }

      // Triggers and effects are written as lists of structs, each element through its own Write.
      if (SkillTriggers != null && __isset.skillTriggers){
        oprot.WriteFieldBegin(new TField("skillTriggers", TType.List, 72));
        oprot.WriteListBegin(new TList(TType.Struct, SkillTriggers.Count));
        foreach (var trigger in SkillTriggers) trigger.Write(oprot);
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }

      if (SkillEffects != null && __isset.skillEffects){
        oprot.WriteFieldBegin(new TField("skillEffects", TType.List, 73));
        oprot.WriteListBegin(new TList(TType.Struct, SkillEffects.Count));
        foreach (var effect in SkillEffects) effect.Write(oprot);
        oprot.WriteListEnd();
        oprot.WriteFieldEnd();
      }

      oprot.WriteFieldBegin(new TField("hideInUi", TType.Bool, 80));
      oprot.WriteBool(HideInUi);
      oprot.WriteFieldEnd();

      oprot.WriteFieldBegin(new TField("counterTypes", TType.List, 81));
      WriteStringList(oprot, CounterTypes);
      oprot.WriteFieldEnd();

      if (ExprTarget != null && __isset.exprTarget){
        oprot.WriteFieldBegin(new TField("exprTarget", TType.String, 82));
        oprot.WriteString(ExprTarget);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the struct for Read's field loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Formatting with no format string falls through to GeneratedToString.
    /// </summary>
    public override string ToString(){
      return ToString(null, null);
    }

    /// <summary>
    /// Debug dump of the fields; an optional field appears only when its __isset flag is raised
    /// and, for reference types, its value is non-null.
    /// </summary>
    public string GeneratedToString(){
      var sb = new StringBuilder("Skill(");
      sb.Append(", SkillId: ").Append(SkillId);
      sb.Append(", Exclusive: ").Append(Exclusive);
      sb.Append(", Types: ").Append((object)Types);
      if (LocalizedDisplay != null && __isset.localizedDisplay){
        sb.Append(", LocalizedDisplay: ").Append(LocalizedDisplay);
      }
      sb.Append(", Display: ").Append(Display == null ? "<null>" : Display.ToString());
      sb.Append(", AssetIds: ").Append((object)AssetIds);
      if (LocalizedDescription != null && __isset.localizedDescription){
        sb.Append(", LocalizedDescription: ").Append(LocalizedDescription);
      }
      sb.Append(", Description: ").Append(Description == null ? "<null>" : Description.ToString());
      sb.Append(", IconAssetId: ").Append(IconAssetId);
      if (AffinityIconAssetIds != null && __isset.affinityIconAssetIds){
        sb.Append(", AffinityIconAssetIds: ").Append((object)AffinityIconAssetIds);
      }
      if (SituationIds != null && __isset.situationIds){
        sb.Append(", SituationIds: ").Append((object)SituationIds);
      }
      if (__isset.inheritApplyHero){
        sb.Append(", InheritApplyHero: ").Append(InheritApplyHero);
      }
      sb.Append(", ApplyHeroAffinity: ").Append((object)ApplyHeroAffinity);
      sb.Append(", ApplyHeroType: ").Append((object)ApplyHeroType);
      sb.Append(", ApplyEnemyAffinity: ").Append((object)ApplyEnemyAffinity);
      sb.Append(", ApplyEnemyType: ").Append((object)ApplyEnemyType);
      sb.Append(", ChargeMax: ").Append(ChargeMax);
      sb.Append(", ChargePerMatch: ").Append(ChargePerMatch);
      sb.Append(", ChargePerDamage: ").Append(ChargePerDamage);
      sb.Append(", ChargeAffinityId: ").Append((object)ChargeAffinityId);
      if (__isset.power){
        sb.Append(", Power: ").Append(Power);
      }
      if (__isset.affinity){
        sb.Append(", Affinity: ").Append((object)this.Affinity);
      }
      if (SkillTriggersString != null && __isset.skillTriggersString){
        sb.Append(", SkillTriggersString: ").Append(SkillTriggersString);
      }
      if (SkillEffectsString != null && __isset.skillEffectsString){
        sb.Append(", SkillEffectsString: ").Append(SkillEffectsString);
      }
      if (SkillTriggers != null && __isset.skillTriggers){
        sb.Append(", SkillTriggers: ").Append((object)SkillTriggers);
      }
      if (SkillEffects != null && __isset.skillEffects){
        sb.Append(", SkillEffects: ").Append((object)SkillEffects);
      }
      sb.Append(", HideInUi: ").Append(HideInUi);
      sb.Append(", CounterTypes: ").Append((object)CounterTypes);
      if (BoardFXAssetId != null && __isset.boardFXAssetId){
        sb.Append(", BoardFXAssetId: ").Append(BoardFXAssetId);
      }
      sb.Append(")");
      return sb.ToString();
    }

    /// <summary>
    /// One flag per optional field, raised by its property setter; nothing in this class clears a
    /// flag once raised.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool exprTarget;
      public bool localizedDisplay;
      public bool localizedDescription;
      public bool affinityIconAssetIds;
      public bool situationIds;
      public bool inheritApplyHero;
      public bool power;
      public bool affinity;
      public bool skillTriggersString;
      public bool skillEffectsString;
      public bool skillTriggers;
      public bool skillEffects;
      public bool boardFXAssetId;
    }
  }
}
