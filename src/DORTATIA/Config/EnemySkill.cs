/*
 * Holds one enemy skill's configuration record. It reads and writes itself with Thrift, links
 * itself to loaded game data, decides during battle whether its triggers fire, and renders its
 * description text. Read fills the fields and rejects records that lack any required one. Setup
 * then resolves asset ids, compiles every effect and trigger expression against the data's
 * variables, collects type names across nested sub-skills and registers the skill with a mission.
 * Evaluate and GetFormattedDescription depend on that setup. The Isset flags record which optional
 * fields were given and decide what Write and ToString emit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Thrift.Protocol;
using System.Text.RegularExpressions;
using UnityEngine;

namespace DORTATIA.Config
{

	/// <summary>
	/// Serves both as a Thrift struct and as the context that skill expressions evaluate against.
	/// Most derived members stay null until Setup runs.
	/// </summary>
	[Serializable]
	public class EnemySkill : ISkillDescriptor,
	   IFormattable, IConfigSetup, IExpressionContextProvider, TBase, IDataSearchable
	{
		/// <summary>
		/// Every type name of this skill and of all skills reachable through its NewSkill or
		/// SubSkill effects, filled by Setup. Unlike Types, it spans the whole nested tree.
		/// </summary>
		public HashSet<string> TypesHash;

		/// <summary>
		/// Backing fields for optional Thrift fields. Their property setters also raise the
		/// matching Isset flag, so assigning even a default value marks the field as present.
		/// </summary>
		private bool _exclusive;
		private string _localizedDisplay;
		private string _localizedDescription;
		private List<string> _affinityIconAssetIds;
		private double _power;
		private AffinityID _affinity;
		private string _skillTriggersString;
		private string _skillEffectsString;
		private List<EnemySkillTrigger> _skillTriggers;
		private List<SkillEffect> _skillEffects;
		private string _boardFXAssetId;

		private string _exprTarget;
		/// <summary>
		/// Presence flags for optional fields. Assigning a property records it here, and Write and
		/// ToString skip fields whose flag is false.
		/// </summary>
		public Isset __isset;

		public EnemySkill()
		{
		}

		/// <summary>
		/// Takes only the required fields and leaves every optional one unset, so Write omits them.
		/// Setup must still run before the skill is used in battle or for text.
		/// </summary>
		public EnemySkill(string enemySkillId, List<string> types, LocalizedString display, List<string> assetIds,
			LocalizedString description, string iconAssetId, List<AffinityID> applyHeroAffinity, List<int> applyHeroType,
			List<AffinityID> applyEnemyAffinity, List<int> applyEnemyType, bool hideInUi) : this()
		{
			EnemySkillId = enemySkillId;
			Types = types;
			Display = display;
			AssetIds = assetIds;
			Description = description;
			IconAssetId = iconAssetId;
			ApplyHeroAffinity = applyHeroAffinity;
			ApplyHeroType = applyHeroType;
			ApplyEnemyAffinity = applyEnemyAffinity;
			ApplyEnemyType = applyEnemyType;
			HideInUi = hideInUi;
		}

		/// <summary>
		/// Maps an expression's Hash to the effect expression. GetFormattedDescription builds it
		/// once, on the first call whose description needs templating, and reuses it afterward, so
		/// effects changed later are not picked up.
		/// </summary>
		public Dictionary<int, Expression> expressionLookup { get; private set; }

		/// <summary>
		/// Placeholder names mapped to the values used by ToString(format, provider). It is null
		/// until GetFormattedDescription builds it, and ToString with a format reads it without
		/// checking.
		/// </summary>
		public Dictionary<string, object> templateValues { get; private set; }

		/// <summary>
		/// Assets resolved from AssetIds in Setup, in the same order.
		/// </summary>
		public List<Asset> Assets { get; private set; }



		/// <summary>
		/// The base icon, which Setup always places at index 0 of IconAssets. It may be null when
		/// IconAssetId is empty.
		/// </summary>
		public Asset IconAsset
		{
			get { return IconAssets[0]; }
		}

		/// <summary>
		/// Index 0 holds the base icon and index k holds the asset of AffinityIconAssetIds[k-1], so
		/// the list is addressed directly by affinity value.
		/// </summary>
		public List<Asset> IconAssets { get; private set; }

		/// <summary>
		/// Uses the affinity's integer value as the index. It falls back to the base icon when the
		/// index is past the end or the slot is null. Example: with three affinity ids the list has
		/// four slots, so affinity 2 yields the second affinity icon and affinity 5 yields the base
		/// icon.
		/// </summary>
		public Asset GetIconAssetForAffinity(AffinityID a)
		{
			if (IconAssets.Count > (int)a)
			{
				var m = IconAssets[(int)a];
				if (m != null)
					return m;
			}
			return IconAssets[0];
		}

		/// <summary>
		/// Subset of data.SkillTypeSet covering this skill's Types, set in Setup.
		/// </summary>
		public BitSet<string> TypeSet { get; private set; }

		/// <summary>
		/// True only when Affinity was assigned, because its setter raises the flag. This lets
		/// callers tell an explicit affinity from the enum's default.
		/// </summary>
		public bool AffinityIsSet
		{
			get { return __isset.affinity; }
		}

		/// <summary>
		/// Links the record to loaded data, and the order of steps matters. Null trigger and effect
		/// lists are replaced first, so the later loops and the sub-skill walk can iterate them.
		/// Expressions are compiled here so that Evaluate and the description text can use them.
		/// </summary>
		public void Setup(Data data)
		{

			// Slot 0 is always filled, with null for an empty id, so the affinity slots keep their
			// offset of one.
			IconAssets = new List<Asset>();
			if (string.IsNullOrEmpty(IconAssetId))
				IconAssets.Add(null);
			else
				IconAssets.Add(data.Assets[IconAssetId]);

			// The flag is raised by the property setter, including when Read assigns the list.
			if (__isset.affinityIconAssetIds)
				foreach (var assetId in AffinityIconAssetIds)
				{
					if (string.IsNullOrEmpty(assetId))
						IconAssets.Add(null);
					else
						IconAssets.Add(data.Assets[assetId]);
				}


			// Empty lists stand in for absent ones, so Evaluate, AddTerms and the loops below can
			// iterate without null checks.
			if (SkillTriggers == null)
				SkillTriggers = new List<EnemySkillTrigger>();
			if (SkillEffects == null)
				SkillEffects = new List<SkillEffect>();
			// AssetIds must be non-null here, which Read guarantees by requiring the field.
			Assets = new List<Asset>();
			foreach (var a in AssetIds)
				Assets.Add(data.Assets[a]);

			// Lookup sets built from the required Apply lists. Read guarantees those lists were
			// present, and HashSet's constructor throws on a null source.
			ApplyHeroAffinitySet = new HashSet<AffinityID>(ApplyHeroAffinity);
			ApplyHeroTypeSet = new HashSet<int>(ApplyHeroType);
			ApplyEnemyAffinitySet = new HashSet<AffinityID>(ApplyEnemyAffinity);
			ApplyEnemyTypeSet = new HashSet<int>(ApplyEnemyType);

			TypeSet = data.SkillTypeSet.Subset(Types);

			// Breadth-first walk over this skill and every skill named by its NewSkill or SubSkill
			// effects, collecting all their Types. The seen check stops a cycle from looping. For
			// A naming B and B naming A: A is dequeued and marked, then B is queued and marked,
			// and A is not queued again.
			TypesHash = new HashSet<string>();
			{
				var q = new Queue<EnemySkill>();
				var seen = new HashSet<string>();
				q.Enqueue(this);
				while (q.Count > 0)
				{
					var s = q.Dequeue();
					seen.Add(s.EnemySkillId);
					foreach (var type in s.Types)
					{
						TypesHash.Add(type);
					}
					// Skills reached here may not have been set up yet, so a null effect list
					// counts as empty.
					foreach (var b in s.SkillEffects ?? new List<SkillEffect>())
					{
						if (b.Type == SkillEffectType.NewSkill
							|| b.Type == SkillEffectType.SubSkill)
						{
							foreach (var id in b.Skillids)
							{
								if (!seen.Contains(id))
								{
									// Looked up by id in data.EnemySkills, so the referenced skill
									// must already be present there.
									q.Enqueue(data.EnemySkills[id]);
								}
							}
						}
					}
				}
			}

			// Compile expression values.
			foreach (var effect in SkillEffects)
			{
				// Absent expressions get defaults before compiling: 0 for Value, Turns, Amount,
				// VsHeroes and VsEnemies, 1 for Count, Mod and Multiply, and -1 for Duration. Each
				// compiled result replaces the field, so later reads find a compiled expression.
				effect.Value = (effect.Value ?? new Expression(0d)).Compile(data.ExpressionVars);
				effect.Turns = (effect.Turns ?? new Expression(0d)).Compile(data.ExpressionVars);
				effect.Count = (effect.Count ?? new Expression(1d)).Compile(data.ExpressionVars);
				effect.Mod = (effect.Mod ?? new Expression(1d)).Compile(data.ExpressionVars);
				effect.Duration = (effect.Duration ?? new Expression(-1d)).Compile(data.ExpressionVars);
				effect.Amount = (effect.Amount ?? new Expression(0d)).Compile(data.ExpressionVars);
				effect.Multiply = (effect.Multiply ?? new Expression(1d)).Compile(data.ExpressionVars);
				effect.VsHeroes = (effect.VsHeroes ?? new Expression(0d)).Compile(data.ExpressionVars);
				effect.VsEnemies = (effect.VsEnemies ?? new Expression(0d)).Compile(data.ExpressionVars);

				// WithTypeSet is built only for a non-empty list and otherwise keeps whatever it
				// held.
				if (effect.WithTypes != null && effect.WithTypes.Count > 0)
				{
					effect.WithTypeSet = data.SkillTypeSet.Subset(effect.WithTypes);
				}

				// Power entries are compiled in place, and the result of Compile is not stored for
				// them.
				if (effect.Power == null)
				{
					effect.Power = new List<Expression>();
				}
				foreach (var expr in effect.Power)
				{
					expr.Compile(data.ExpressionVars);
				}
				// Icon and sprite assets are resolved only when an id is given.
				if (!string.IsNullOrEmpty(effect.Icon))
				{
					effect.IconAsset = data.Assets[effect.Icon];
				}
				if (!string.IsNullOrEmpty(effect.Sprite))
				{
					effect.SpriteAsset = data.Assets[effect.Sprite];
				}
			}
			foreach (var st in SkillTriggers)
			{
				// A trigger that gives a plain value but no threshold uses that value as its
				// threshold. For example, value 5 with no threshold yields a compiled expression
				// of 5. Otherwise a missing threshold defaults to 0.
				if (!st.__isset.threshold && st.__isset.value)
				{
					st.Threshold = new Expression(st.Value).Compile(data.ExpressionVars);
				}
				else
				{
					st.Threshold = (st.Threshold ?? new Expression(0d)).Compile(data.ExpressionVars);
				}

				// Operands are optional, and each one present is compiled in place.
				if (st.Operands != null)
				{
					foreach (var expr in st.Operands)
					{
						expr.Compile(data.ExpressionVars);
					}
				}
				// An unset LimitToTarget becomes an explicit false, so the battle checks read a
				// defined value.
				if (!st.__isset.limitToTarget)
					st.LimitToTarget = false;
			}
			// Prepare skills on enemies.
			if (!data.SkillsOnEnemies.Contains(this))
				foreach (var trigger in SkillTriggers)
				{
					// Only the first Mission trigger registers the skill with its mission, because
					// the break stops further registrations. Skills already in
					// data.SkillsOnEnemies skip this step entirely.
					if (trigger.Type == EnemySkillTriggerType.Mission)
					{
						var mission = data.Missions[trigger.Mission];
						mission.AddEnemySkill(this);
						break;
					}
				}
		}


		/// <summary>
		/// Built in Setup from the Apply lists for fast membership tests.
		/// </summary>
		public HashSet<AffinityID> ApplyHeroAffinitySet { get; set; }
		public HashSet<int> ApplyHeroTypeSet { get; set; }
		public HashSet<AffinityID> ApplyEnemyAffinitySet { get; set; }
		public HashSet<int> ApplyEnemyTypeSet { get; set; }

        /// <summary>
        /// Matches a leading run of digits in a format key, which ToString expands into an effect
        /// reference.
        /// </summary>
        static Regex effectShorthand = new Regex(@"^(\d+)");

        /// <summary>
        /// Returns a formatted description of the effect string.
        /// </summary>
        /// <param name="power">A specific value for OP_POW.</param>
        public string GetFormattedDescription(double power)
		{
			// Description is cast to string. Text without any brace needs no templating and is
			// returned as is, before the lookups are built.
			var f = (string)Description;
			if (!f.Contains("{")) {
				return f;
			}
			
			// Map all effect types.
			if (expressionLookup == null)
			{
				// Keyed by each expression's Hash, so when two expressions share a hash the last
				// one stored wins.
				expressionLookup = new Dictionary<int, Expression>();
				foreach (var ef in SkillEffects)
				{
					if (ef.Value != null)
						expressionLookup[ef.Value.Hash] = ef.Value;
					if (ef.Turns != null)
						expressionLookup[ef.Turns.Hash] = ef.Turns;
					if (ef.Count != null)
						expressionLookup[ef.Count.Hash] = ef.Count;
					if (ef.Mod != null)
						expressionLookup[ef.Mod.Hash] = ef.Mod;
					if (ef.Duration != null)
						expressionLookup[ef.Duration.Hash] = ef.Duration;
					if (ef.Amount != null)
						expressionLookup[ef.Amount.Hash] = ef.Amount;
					if (ef.Multiply != null)
						expressionLookup[ef.Multiply.Hash] = ef.Multiply;
					if (ef.VsHeroes != null)
						expressionLookup[ef.VsHeroes.Hash] = ef.VsHeroes;
					if (ef.VsEnemies != null)
						expressionLookup[ef.VsEnemies.Hash] = ef.VsEnemies;
				}
			}
			// Built once and cached, and later calls reuse it.
			if (templateValues == null)
			{	templateValues = TemplateDictionaryBuilder.BuildDictionary(this, expressionLookup);
			}
			
			// The skill is pushed as the shared expression context while formatting runs, so
			// expressions evaluated during string.Format resolve POW through TryGetValue.
			using (SharedExpressionContext.Push(this))
			{
				// Set inside the pushed scope, so every placeholder in this call sees the same
				// power.
				exprPOW = power;
				// Every '{' becomes '{0:', turning each placeholder into a format string for
				// argument 0, which is this skill. Example: 'Deals {damage:%} damage' becomes
				// 'Deals {0:damage:%} damage', and string.Format hands 'damage:%' to
				// ToString(format, provider).
				return string.Format(this as IFormatProvider, f.Replace("{", "{0:"), this);
			}
		}



		/// <summary>
		/// Resolves one placeholder key. The text before the first ':' is the key, and the text
		/// after it, if any, is the number format.
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			// A null format falls back to the debug ToString.
			if (format == null)
				return ToString();
			
			var fa = format.Split(':');
			// A key without ':' leaves only one entry in fa, so no format spec is applied.
			var f = fa[0];
	
			
			{
				do {
					// With the spec '%', an Expression's evaluated value is scaled by 100 and
					// shown with a percent sign, so 0.25 shows as 25 followed by the sign. Other
					// values use the standard percent format. Any other spec is applied as a
					// numeric format to the evaluated value or the raw value.
					if (templateValues.ContainsKey(f)) {
						if (fa.Length > 1) {
							var v = templateValues[f];
							if (fa[1] == "%") {
								if (v is Expression) {
									return Util.Format("{0:+M#,###.##}%", (v as Expression).evaluated * 100);
								}
								return Util.Format("{0:%}", v);								
							}
							if (v is Expression) {
								return Util.Format("{0:"+fa[1]+"}", (v as Expression).evaluated);								
							}
							return Util.Format("{0:"+fa[1]+"}", v);
						}
						// With no spec, the raw value's own ToString is used.
						return templateValues[f].ToString();
					}
						
					// A key starting with digits is rewritten to an effect reference and looked up
					// again. '0' becomes 'skillEffects[0]' and then 'skillEffects[0].value', while
					// '1.turns' becomes 'skillEffects[1].turns'. The rewritten key starts with a
					// letter, so the regex no longer matches and the loop ends on the next pass.
					if (effectShorthand.IsMatch(f))
					{
						f = effectShorthand.Replace(f, "skillEffects[$1]");
						if (f[f.Length - 1] == ']')
						{
							f = f + ".value";
						}
						continue;
					}
					break;
				} while (true);
				// A key with a leading backslash is emitted as literal braces around the remaining
				// text, so a backslash followed by x yields {x}.
				if (format.StartsWith("\\"))
				{
					return '{'+format.Substring(1)+'}';
				}
			}
			// Unknown keys are logged and echoed back inside braces, so the rest of the text still
			// renders.
			Debug.LogError("Unknown skill format field:"+format);
			return '{'+format+'}';
		}

		#region IExpressionContextProvider implementation


		/// <summary>
		/// Null marks this skill as a root context with no parent to consult.
		/// </summary>
		public IExpressionContextProvider parentSource
		{
			get
			{
				return null;
			}
		}

		public ExprVarType providerType
		{
			get
			{
				return ExprVarType.Skill;
			}
		}

		Dictionary<string, double> _exprVars;
		/// <summary>
		/// Created on first access and kept for the skill's lifetime.
		/// </summary>
		public Dictionary<string, double> exprVars
		{
			get
			{
				if (_exprVars == null)
					_exprVars = new Dictionary<string, double>();
				return _exprVars;
			}
		}

		/// <summary>
		/// The power supplied by the latest GetFormattedDescription call, which it keeps afterward.
		/// </summary>
		double exprPOW { get; set; }

		/// <summary>
		/// Answers only the POW operand, with the stored power. Every other operand reports false
		/// with value 0.
		/// </summary>
		public bool TryGetValue(ExprOp key, out double value)
		{
			if (key == ExprOp.POW)
			{
				value = exprPOW;
				return true;
			}
			value = 0;
			return false;
		}

		/// <summary>
		/// Returns true only when every trigger passes, and an empty trigger list passes. The first
		/// switch checks battle-state conditions and, in its default branch, checks that event
		/// triggers match skillEvent. The second switch applies extra checks per event type. Random
		/// triggers are rolled only after all the others have passed.
		/// </summary>
		public bool Evaluate(ExpressionContext ctx, Battle battle, BattleEnemySkill skill,
			EnemySkillTriggerType skillEvent = EnemySkillTriggerType.Always, double value = 0,
		              AffinityID affinity = AffinityID.Neutral, string eventname = "", IExpressionContextProvider vs = null)
		{
			foreach (var st in SkillTriggers)
			{
				switch (st.Type)
				{
					case EnemySkillTriggerType.Always:
						break;
					// Compares two compiled operands, so the trigger needs at least two. eq and ne
					// compare their double values, and the other comparisons use Expression's own
					// operators.
					case EnemySkillTriggerType.OnCompare:
						switch (st.Compare) {
						case ComparisonType.eq:
							if ((double)st.Operands[0] != (double)st.Operands[1])
								return false;
							break;
						case ComparisonType.lt:
							if (!(st.Operands[0] < st.Operands[1]))
								return false;
							break;
						case ComparisonType.lte:
							if (!(st.Operands[0] <= st.Operands[1]))
								return false;
							break;
						case ComparisonType.gt:
							if (!(st.Operands[0] > st.Operands[1]))
								return false;							
							break;
						case ComparisonType.gte:
							if (!(st.Operands[0] >= st.Operands[1]))
								return false;							
							break;
						case ComparisonType.ne:
							if ((double)st.Operands[0] == (double)st.Operands[1])
								return false;							
							break;
						}
						break;
					case EnemySkillTriggerType.UI:
						break;
					case EnemySkillTriggerType.Random:
						// Handled after the loop
						break;
					// Without a board the trigger fails. Otherwise gems are counted using the
					// trigger's Value truncated to int and its affinity resolved through the
					// skill, with an absent condition counting as empty text. The count is then
					// tested against Threshold using the trigger's comparison.
					case EnemySkillTriggerType.GemCount:

					if (battle.matchBoard == null)
							return false;
							
						int count = battle.matchBoard.CountGems(skill, (int)st.Value, skill.GetSkillAffinity(st.Affinity), st.Condition ?? "", st.LimitToTarget);
						if (!st.Threshold.CompareFrom(st.Compare, count))
							return false;
						break;
					case EnemySkillTriggerType.TurnCountGreaterEqual:
						if (!(skill.turnCount >= st.Threshold))
							return false;
						break;
					case EnemySkillTriggerType.TurnCountLess:
						if (!(skill.turnCount < st.Threshold))
							return false;
						break;
					case EnemySkillTriggerType.HealthPercentLess:
						if (!(skill.owner.percentHealth < st.Threshold))
							return false;
						break;
					case EnemySkillTriggerType.EnemyCountGreaterEqual:
						// Counts only enemies of the current wave with health above 0.
						if (!( battle.currentWave.enemies.Where( enemy => enemy.currentHealthPoints > 0).Count() >= st.Threshold))
							return false;
						break;
					case EnemySkillTriggerType.EnemyCountLess:
						if (!( battle.currentWave.enemies.Where( enemy => enemy.currentHealthPoints > 0).Count() < st.Threshold))
							return false;
						break;
					case EnemySkillTriggerType.HeroExists:
							if (!battle.HeroExists(st))
								return false;
							break;
					case EnemySkillTriggerType.EnemyExists:
							if (!battle.EnemyExists(st))
								return false;
							break;
					// Threshold is truncated to int here. With LimitToTarget the check is scoped
					// to this battle skill; otherwise null is passed.
					case EnemySkillTriggerType.IfStatus:
						if (!battle.ActiveStatus(st.Condition, (int)st.Threshold, st.LimitToTarget ? skill : null))
							return false;
						break;
					case EnemySkillTriggerType.IfEnemySkill:
						if (!battle.ActiveEnemySkill(st.Skill, (int)st.Threshold, st.LimitToTarget ? skill : null))
							return false;
						break;
					case EnemySkillTriggerType.IfHeroSkill:
						if (!battle.ActiveHeroSkill(st.Skill, (int)st.Threshold, st.LimitToTarget ? skill : null))
							return false;
						break;
					// Types without a case above, including every event type handled in the second
					// switch, must equal skillEvent. The one exception is an OnInstance event,
					// which also accepts triggers whose OnInstance flag is set.
					default:
						if (st.Type != skillEvent) {
							// you can use EnemySkillTriggerType.OnInstance trigger type to match any trigger types that are marked with
							// an additional OnInstance = true property
							if (skillEvent != EnemySkillTriggerType.OnInstance || !st.OnInstance)
								return false;
						}
						break;

				}

				// Second pass over the same trigger. The types handled here have already passed
				// the event match in the default branch above.
				switch (st.Type)
				{
					// A Neutral resolved affinity accepts any match affinity. A value of 0 skips
					// the size check; otherwise the value must reach the trigger's Value. Example:
					// Value 4 fails for value 3 and passes for 0 or 5.
					case EnemySkillTriggerType.Match:
						if (skill.GetSkillAffinity(st.Affinity) != AffinityID.Neutral
							&& skill.GetSkillAffinity(st.Affinity) != affinity)
							return false;
						if ((int)value != 0 && (int)value < (int)st.Value)
							return false;
						break;
					// The subject must be the owner or, for an instance skill, the enemy it
					// targets.
					case EnemySkillTriggerType.SelfBirth:
						if (skill.owner != vs && (!skill.IsInstance || skill.enemyTarget != vs))
							return false;
						break;
					case EnemySkillTriggerType.SelfDeath:
						if (skill.owner != vs && (!skill.IsInstance || skill.enemyTarget != vs))
							return false;
						break;
					// Fires only while the owner is alive and the dying enemy is a comrade it can
					// target. A vs that isn't a BattleEnemy is passed as null.
					case EnemySkillTriggerType.EnemyDeath:
						if (skill.owner.currentHealthPoints <= 0 || !skill.CanTargetComrade(vs as BattleEnemy))
							return false;
						break;
					// Enemy-skill triggers inspect lastEnemySkillTarget, and hero-skill triggers
					// inspect lastSkillTarget.
					case EnemySkillTriggerType.EnemySkill:
						if (!skill.lastEnemySkillTarget.EmitsActivationTrigger(skill, st.Skill, st.LimitToTarget))
							return false;
						break;
					case EnemySkillTriggerType.HeroSkill:
						if (!skill.lastSkillTarget.EmitsActivationTrigger(skill, st.Skill, st.LimitToTarget))
							return false;
						break;
					case EnemySkillTriggerType.EnemySkillActivated:
						if (!skill.lastEnemySkillTarget.EmitsActivationTrigger(skill, st.Skill, st.LimitToTarget))
							return false;
					break;
					case EnemySkillTriggerType.HeroSkillActivated:
						if (!skill.lastSkillTarget.EmitsActivationTrigger(skill, st.Skill, st.LimitToTarget))
							return false;
						break;
					// These damage and heal triggers pass when Threshold is 0 or more. A NaN
					// threshold fails because the comparison is false.
					case EnemySkillTriggerType.SelfDamaged:
						if (!((double)st.Threshold >= 0))
							return false;
						break;
					case EnemySkillTriggerType.EnemyDamaged:
						if (!((double)st.Threshold >= 0))
							return false;
						break;
					case EnemySkillTriggerType.PlayerHeal:
						if (!((double)st.Threshold >= 0))
							return false;
						break;
					case EnemySkillTriggerType.PlayerDamaged:
						if (!((double)st.Threshold >= 0))
							return false;
						break;
					// The event name and value must match exactly. Compare eq then requires the
					// last enemy-skill target to share this skill's root, ne requires a different
					// root, and any other comparison skips the root check.
					case EnemySkillTriggerType.EggHatch:
						if (eventname != st.Condition)
							return false;
						if (value  != st.Value)
							return false;
						if (st.Compare == ComparisonType.eq) {
							if (skill.lastEnemySkillTarget.GetRoot() != skill.GetRoot())
								return false;
						} else if (st.Compare == ComparisonType.ne) {
							if (skill.lastEnemySkillTarget.GetRoot() == skill.GetRoot())
								return false;
						}
							
						break;
					default:
						break;
				}
			}

			{
				// Each Random trigger rolls independently. A threshold of 0.3 passes when the draw
				// in 0..1 is at most 0.3, about 30 percent of the time.
				foreach (var st in SkillTriggers)
				{
					switch (st.Type)
					{
						case EnemySkillTriggerType.Random:
							if (UnityEngine.Random.Range(0f, 1f) > st.Threshold)
								return false;
							continue;
					}
				}
			}
			return true;
		}

			#endregion
		#region ISkillDescriptor implementation


		/// <summary>
		/// Affinity targets pass for Neutral or the enemy's own affinity. Hero-type targets pass
		/// for id 0 or a type in the enemy's config hero set. Any other target type always passes.
		/// </summary>
		public bool CanApplyToDefender(Enemy enemy, GearTarget gearTarget)
		{
			if (gearTarget.Type == GearTargetType.Affinity)
			{
				if (gearTarget.AffinityId != AffinityID.Neutral
					&& gearTarget.AffinityId != enemy.AffinityId)
					return false;
			}
			else if (gearTarget.Type == GearTargetType.HeroType)
			{
				if (gearTarget.HeroTypeId != 0
					&& !enemy.ConfigHero.HeroTypeIdsSet.Contains(gearTarget.HeroTypeId))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Same rules as CanApplyToDefender, read directly from a Hero config.
		/// </summary>
		public bool CanApplyToDefenderConfigHero(Hero configHero, GearTarget gearTarget)
		{
			if (gearTarget.Type == GearTargetType.Affinity)
			{
				if (gearTarget.AffinityId != AffinityID.Neutral
					&& gearTarget.AffinityId != configHero.AffinityId)
					return false;
			}
			else if (gearTarget.Type == GearTargetType.HeroType)
			{
				if (gearTarget.HeroTypeId != 0
					&& !configHero.HeroTypeIdsSet.Contains(gearTarget.HeroTypeId))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Adds search terms for filtering: each effect's type, each effect's Skill value, every
		/// sub-skill id of NewSkill and SubSkill effects, and the skill's own Types. All are
		/// lowercased except the effect's Skill, which is added as written. Expects SkillEffects to
		/// be non-null, as Setup ensures.
		/// </summary>
		public void AddTerms(ref HashSet<string> matchingTerms)
		{
			foreach (var se in SkillEffects) {
				matchingTerms.Add("effect:"+se.Type.ToString().ToLower());
				if (!String.IsNullOrEmpty(se.Skill)) {
					matchingTerms.Add("type:"+se.Skill);
				}
				if (se.Type == SkillEffectType.SubSkill || se.Type == SkillEffectType.NewSkill) {
					foreach (var subSkillId in se.Skillids) {
						matchingTerms.Add("subskill:"+subSkillId.ToLower());
					}
				}
			}
			foreach (var sType in Types)
				matchingTerms.Add("type:"+sType.ToLower());
				
			
		}
		#endregion

		#region Data members

		/// <summary>
		/// DataMember indexes mirror the Thrift field ids used by Read and Write.
		/// </summary>
		[DataMember(Index = 1)]
		public string EnemySkillId { get; set; }

		/// <summary>
		/// Optional fields use setters that raise their Isset flag, while required fields are plain
		/// auto properties.
		/// </summary>
		[DataMember(Index = 3)]
		public bool Exclusive
		{
			get { return _exclusive; }
			set
			{
				__isset.exclusive = true;
				_exclusive = value;
			}
		}

		[DataMember(Index = 4)]
		public List<string> Types { get; set; }

		[DataMember(Index = 10)]
		public string LocalizedDisplay
		{
			get { return _localizedDisplay; }
			set
			{
				__isset.localizedDisplay = true;
				_localizedDisplay = value;
			}
		}

		/// <summary>
		/// Required by Read, and Write calls Display.Write without a null check.
		/// </summary>
		[DataMember(Index = 12)]
		public LocalizedString Display { get; set; }

		[DataMember(Index = 11)]
		public List<string> AssetIds { get; set; }

		[DataMember(Index = 13)]
		public string LocalizedDescription
		{
			get { return _localizedDescription; }
			set
			{
				__isset.localizedDescription = true;
				_localizedDescription = value;
			}
		}

		[DataMember(Index = 16)]
		public LocalizedString Description { get; set; }

		/// <summary>
		/// Required by Read. An empty id leaves the base icon slot null in Setup.
		/// </summary>
		[DataMember(Index = 14)]
		public string IconAssetId { get; set; }

		[DataMember(Index = 18)]
		public List<string> AffinityIconAssetIds
		{
			get { return _affinityIconAssetIds; }
			set
			{
				__isset.affinityIconAssetIds = true;
				_affinityIconAssetIds = value;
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

		/// <summary>
		/// Written only when the flag is set, so an explicitly assigned Power of 0 still
		/// round-trips.
		/// </summary>
		[DataMember(Index = 40)]
		public double Power
		{
			get { return _power; }
			set
			{
				__isset.power = true;
				_power = value;
			}
		}

		[DataMember(Index = 41)]
		public AffinityID Affinity
		{
			get { return _affinity; }
			set
			{
				__isset.affinity = true;
				_affinity = value;
			}
		}

		[DataMember(Index = 60)]
		public string SkillTriggersString
		{
			get { return _skillTriggersString; }
			set
			{
				__isset.skillTriggersString = true;
				_skillTriggersString = value;
			}
		}

		[DataMember(Index = 61)]
		public string SkillEffectsString
		{
			get { return _skillEffectsString; }
			set
			{
				__isset.skillEffectsString = true;
				_skillEffectsString = value;
			}
		}

		[DataMember(Index = 64)]
		public List<EnemySkillTrigger> SkillTriggers
		{
			get { return _skillTriggers; }
			set
			{
				__isset.skillTriggers = true;
				_skillTriggers = value;
			}
		}

		[DataMember(Index = 65)]
		public List<SkillEffect> SkillEffects
		{
			get { return _skillEffects; }
			set
			{
				__isset.skillEffects = true;
				_skillEffects = value;
			}
		}

		/// <summary>
		/// Required by Read even though false is the default.
		/// </summary>
		[DataMember(Index = 70)]
		public bool HideInUi { get; set; }

		[DataMember(Index = 15)]
		public string BoardFXAssetId
		{
			get { return _boardFXAssetId; }
			set
			{
				__isset.boardFXAssetId = true;
				_boardFXAssetId = value;
			}
		}

		#endregion

		#region Thrift serialization

		/// <summary>
		/// The expression variable target the skill's variable effects bind to (see SkillEffectHandler).
		/// </summary>
		[DataMember(Index = 71)]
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
		/// Reads fields until the Stop marker. A field whose wire type differs from the expected
		/// one, or whose id is unknown, is skipped, so extra or mistyped fields don't abort the
		/// read. Optional fields flag themselves through their setters. The eleven required fields
		/// are tracked in the locals below and checked after the struct ends.
		/// </summary>
		public void Read(TProtocol iprot)
		{
			bool isset_enemySkillId = false;
			bool isset_types = false;
			bool isset_display = false;
			bool isset_assetIds = false;
			bool isset_description = false;
			bool isset_iconAssetId = false;
			bool isset_applyHeroAffinity = false;
			bool isset_applyHeroType = false;
			bool isset_applyEnemyAffinity = false;
			bool isset_applyEnemyType = false;
			bool isset_hideInUi = false;

			iprot.ReadStructBegin();
			while (true)
			{
				TField field = iprot.ReadFieldBegin();
				if (field.Type == TType.Stop)
					break;

				switch (field.ID)
				{
					case 1:
						if (field.Type == TType.String)
						{
							EnemySkillId = iprot.ReadString();
							isset_enemySkillId = true;
						}
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 3:
						if (field.Type == TType.Bool)
							Exclusive = iprot.ReadBool();
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 4:
						if (field.Type == TType.List)
						{
							Types = new List<string>();
							TList list = iprot.ReadListBegin();
							for (int i = 0; i < list.Count; i++)
								Types.Add(iprot.ReadString());
							iprot.ReadListEnd();
							isset_types = true;
						}
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 10:
						if (field.Type == TType.String)
							LocalizedDisplay = iprot.ReadString();
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 12:
						if (field.Type == TType.Struct)
						{
							Display = new LocalizedString();
							Display.Read(iprot);
							isset_display = true;
						}
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 11:
						if (field.Type == TType.List)
						{
							AssetIds = new List<string>();
							TList list = iprot.ReadListBegin();
							for (int i = 0; i < list.Count; i++)
								AssetIds.Add(iprot.ReadString());
							iprot.ReadListEnd();
							isset_assetIds = true;
						}
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 13:
						if (field.Type == TType.String)
							LocalizedDescription = iprot.ReadString();
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 16:
						if (field.Type == TType.Struct)
						{
							Description = new LocalizedString();
							Description.Read(iprot);
							isset_description = true;
						}
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 14:
						if (field.Type == TType.String)
						{
							IconAssetId = iprot.ReadString();
							isset_iconAssetId = true;
						}
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 18:
						if (field.Type == TType.List)
						{
							// The list is assigned before it is filled, so the setter flags it
							// even when the wire list is empty.
							AffinityIconAssetIds = new List<string>();
							TList list = iprot.ReadListBegin();
							for (int i = 0; i < list.Count; i++)
								AffinityIconAssetIds.Add(iprot.ReadString());
							iprot.ReadListEnd();
						}
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 21:
						if (field.Type == TType.List)
						{
							ApplyHeroAffinity = new List<AffinityID>();
							TList list = iprot.ReadListBegin();
							for (int i = 0; i < list.Count; i++)
								ApplyHeroAffinity.Add((AffinityID)iprot.ReadI32());
							iprot.ReadListEnd();
							isset_applyHeroAffinity = true;
						}
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 22:
						if (field.Type == TType.List)
						{
							ApplyHeroType = new List<int>();
							TList list = iprot.ReadListBegin();
							for (int i = 0; i < list.Count; i++)
								ApplyHeroType.Add(iprot.ReadI32());
							iprot.ReadListEnd();
							isset_applyHeroType = true;
						}
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 23:
						if (field.Type == TType.List)
						{
							ApplyEnemyAffinity = new List<AffinityID>();
							TList list = iprot.ReadListBegin();
							for (int i = 0; i < list.Count; i++)
								ApplyEnemyAffinity.Add((AffinityID)iprot.ReadI32());
							iprot.ReadListEnd();
							isset_applyEnemyAffinity = true;
						}
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 24:
						if (field.Type == TType.List)
						{
							ApplyEnemyType = new List<int>();
							TList list = iprot.ReadListBegin();
							for (int i = 0; i < list.Count; i++)
								ApplyEnemyType.Add(iprot.ReadI32());
							iprot.ReadListEnd();
							isset_applyEnemyType = true;
						}
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 40:
						if (field.Type == TType.Double)
							Power = iprot.ReadDouble();
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 41:
						if (field.Type == TType.I32)
							this.Affinity = (AffinityID)iprot.ReadI32();
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 60:
						if (field.Type == TType.String)
							SkillTriggersString = iprot.ReadString();
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 61:
						if (field.Type == TType.String)
							SkillEffectsString = iprot.ReadString();
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 64:
						if (field.Type == TType.List)
						{
							// Each element is a nested struct read by its own Read.
							SkillTriggers = new List<EnemySkillTrigger>();
							TList list = iprot.ReadListBegin();
							for (int i = 0; i < list.Count; i++)
							{
								var trigger = new EnemySkillTrigger();
								trigger.Read(iprot);
								SkillTriggers.Add(trigger);
							}
							iprot.ReadListEnd();
						}
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 65:
						if (field.Type == TType.List)
						{
							SkillEffects = new List<SkillEffect>();
							TList list = iprot.ReadListBegin();
							for (int i = 0; i < list.Count; i++)
							{
								var effect = new SkillEffect();
								effect.Read(iprot);
								SkillEffects.Add(effect);
							}
							iprot.ReadListEnd();
						}
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 70:
						if (field.Type == TType.Bool)
						{
							HideInUi = iprot.ReadBool();
							isset_hideInUi = true;
						}
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 15:
						if (field.Type == TType.String)
							BoardFXAssetId = iprot.ReadString();
						else
							TProtocolUtil.Skip(iprot, field.Type);
						break;
					case 71:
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

			// A missing required field throws INVALID_DATA after the whole struct is consumed,
			// leaving the fields read so far assigned.
			if (!isset_enemySkillId)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_types)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_display)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_assetIds)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_description)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_iconAssetId)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_applyHeroAffinity)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_applyHeroType)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_applyEnemyAffinity)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_applyEnemyType)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			if (!isset_hideInUi)
				throw new TProtocolException(TProtocolException.INVALID_DATA);
		}

		/// <summary>
		/// Writes fields in ascending id order, reusing one TField. Required fields are always
		/// written and must be non-null. Optional fields are written only when their Isset flag is
		/// set and, for references, the value is non-null.
		/// </summary>
		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("EnemySkill");
			oprot.WriteStructBegin(struc);
			TField field = new TField();

			field.Name = "enemySkillId";
			field.Type = TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(EnemySkillId);
			oprot.WriteFieldEnd();

			// Value fields depend on the flag alone, so a flagged false is still written.
			if (__isset.exclusive)
			{
				field.Name = "exclusive";
				field.Type = TType.Bool;
				field.ID = 3;
				oprot.WriteFieldBegin(field);
				oprot.WriteBool(Exclusive);
				oprot.WriteFieldEnd();
			}

			field.Name = "types";
			field.Type = TType.List;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			// Types and AssetIds are required and are written even when empty.
			oprot.WriteListBegin(new TList(TType.String, Types.Count));
			foreach (var type in Types)
				oprot.WriteString(type);
			oprot.WriteListEnd();
			oprot.WriteFieldEnd();

			if (LocalizedDisplay != null && __isset.localizedDisplay)
			{
				field.Name = "localizedDisplay";
				field.Type = TType.String;
				field.ID = 10;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(LocalizedDisplay);
				oprot.WriteFieldEnd();
			}

			field.Name = "assetIds";
			field.Type = TType.List;
			field.ID = 11;
			oprot.WriteFieldBegin(field);
			oprot.WriteListBegin(new TList(TType.String, AssetIds.Count));
			foreach (var assetId in AssetIds)
				oprot.WriteString(assetId);
			oprot.WriteListEnd();
			oprot.WriteFieldEnd();

			field.Name = "display";
			field.Type = TType.Struct;
			field.ID = 12;
			oprot.WriteFieldBegin(field);
			Display.Write(oprot);
			oprot.WriteFieldEnd();

			if (LocalizedDescription != null && __isset.localizedDescription)
			{
				field.Name = "localizedDescription";
				field.Type = TType.String;
				field.ID = 13;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(LocalizedDescription);
				oprot.WriteFieldEnd();
			}

			field.Name = "iconAssetId";
			field.Type = TType.String;
			field.ID = 14;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(IconAssetId);
			oprot.WriteFieldEnd();

			if (BoardFXAssetId != null && __isset.boardFXAssetId)
			{
				field.Name = "boardFXAssetId";
				field.Type = TType.String;
				field.ID = 15;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(BoardFXAssetId);
				oprot.WriteFieldEnd();
			}

			field.Name = "description";
			field.Type = TType.Struct;
			field.ID = 16;
			oprot.WriteFieldBegin(field);
			Description.Write(oprot);
			oprot.WriteFieldEnd();

			if (AffinityIconAssetIds != null && __isset.affinityIconAssetIds)
			{
				field.Name = "affinityIconAssetIds";
				field.Type = TType.List;
				field.ID = 18;
				oprot.WriteFieldBegin(field);
				oprot.WriteListBegin(new TList(TType.String, AffinityIconAssetIds.Count));
				foreach (var assetId in AffinityIconAssetIds)
					oprot.WriteString(assetId);
				oprot.WriteListEnd();
				oprot.WriteFieldEnd();
			}

			field.Name = "applyHeroAffinity";
			field.Type = TType.List;
			field.ID = 21;
			oprot.WriteFieldBegin(field);
			oprot.WriteListBegin(new TList(TType.I32, ApplyHeroAffinity.Count));
			foreach (var affinity in ApplyHeroAffinity)
				oprot.WriteI32((int)affinity);
			oprot.WriteListEnd();
			oprot.WriteFieldEnd();

			field.Name = "applyHeroType";
			field.Type = TType.List;
			field.ID = 22;
			oprot.WriteFieldBegin(field);
			oprot.WriteListBegin(new TList(TType.I32, ApplyHeroType.Count));
			foreach (var heroType in ApplyHeroType)
				oprot.WriteI32(heroType);
			oprot.WriteListEnd();
			oprot.WriteFieldEnd();

			field.Name = "applyEnemyAffinity";
			field.Type = TType.List;
			field.ID = 23;
			oprot.WriteFieldBegin(field);
			oprot.WriteListBegin(new TList(TType.I32, ApplyEnemyAffinity.Count));
			foreach (var affinity in ApplyEnemyAffinity)
				oprot.WriteI32((int)affinity);
			oprot.WriteListEnd();
			oprot.WriteFieldEnd();

			field.Name = "applyEnemyType";
			field.Type = TType.List;
			field.ID = 24;
			oprot.WriteFieldBegin(field);
			oprot.WriteListBegin(new TList(TType.I32, ApplyEnemyType.Count));
			foreach (var enemyType in ApplyEnemyType)
				oprot.WriteI32(enemyType);
			oprot.WriteListEnd();
			oprot.WriteFieldEnd();

			if (__isset.power)
			{
				field.Name = "power";
				field.Type = TType.Double;
				field.ID = 40;
				oprot.WriteFieldBegin(field);
				oprot.WriteDouble(Power);
				oprot.WriteFieldEnd();
			}

			if (__isset.affinity)
			{
				field.Name = "affinity";
				field.Type = TType.I32;
				field.ID = 41;
				oprot.WriteFieldBegin(field);
				oprot.WriteI32((int)this.Affinity);
				oprot.WriteFieldEnd();
			}

			if (SkillTriggersString != null && __isset.skillTriggersString)
			{
				field.Name = "skillTriggersString";
				field.Type = TType.String;
				field.ID = 60;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(SkillTriggersString);
				oprot.WriteFieldEnd();
			}

			if (SkillEffectsString != null && __isset.skillEffectsString)
			{
				field.Name = "skillEffectsString";
				field.Type = TType.String;
				field.ID = 61;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(SkillEffectsString);
				oprot.WriteFieldEnd();
			}

			// Setup replaces null trigger and effect lists with empty ones through the setters,
			// which raises their flags, so a skill that has been set up writes these fields even
			// as empty lists.
			if (SkillTriggers != null && __isset.skillTriggers)
			{
				field.Name = "skillTriggers";
				field.Type = TType.List;
				field.ID = 64;
				oprot.WriteFieldBegin(field);
				oprot.WriteListBegin(new TList(TType.Struct, SkillTriggers.Count));
				foreach (var trigger in SkillTriggers)
					trigger.Write(oprot);
				oprot.WriteListEnd();
				oprot.WriteFieldEnd();
			}

			if (SkillEffects != null && __isset.skillEffects)
			{
				field.Name = "skillEffects";
				field.Type = TType.List;
				field.ID = 65;
				oprot.WriteFieldBegin(field);
				oprot.WriteListBegin(new TList(TType.Struct, SkillEffects.Count));
				foreach (var effect in SkillEffects)
					effect.Write(oprot);
				oprot.WriteListEnd();
				oprot.WriteFieldEnd();
			}

			field.Name = "hideInUi";
			field.Type = TType.Bool;
			field.ID = 70;
			oprot.WriteFieldBegin(field);
			oprot.WriteBool(HideInUi);
			oprot.WriteFieldEnd();

			if (ExprTarget != null && __isset.exprTarget) {
				field.Name = "exprTarget";
				field.Type = TType.String;
				field.ID = 71;
				oprot.WriteFieldBegin(field);
				oprot.WriteString(ExprTarget);
				oprot.WriteFieldEnd();
			}
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Debug text listing the required fields and only those optional fields whose flags are
		/// set. Lists are appended through their own ToString.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder("EnemySkill(");
			sb.Append(", EnemySkillId: ");
			sb.Append(EnemySkillId);
			if (__isset.exclusive)
			{
				sb.Append(", Exclusive: ");
				sb.Append(Exclusive);
			}
			sb.Append(", Types: ");
			sb.Append(Types);
			if (LocalizedDisplay != null && __isset.localizedDisplay)
			{
				sb.Append(", LocalizedDisplay: ");
				sb.Append(LocalizedDisplay);
			}
			sb.Append(", Display: ");
			sb.Append(Display == null ? "<null>" : Display.ToString());
			sb.Append(", AssetIds: ");
			sb.Append(AssetIds);
			if (LocalizedDescription != null && __isset.localizedDescription)
			{
				sb.Append(", LocalizedDescription: ");
				sb.Append(LocalizedDescription);
			}
			sb.Append(", Description: ");
			sb.Append(Description == null ? "<null>" : Description.ToString());
			sb.Append(", IconAssetId: ");
			sb.Append(IconAssetId);
			if (AffinityIconAssetIds != null && __isset.affinityIconAssetIds)
			{
				sb.Append(", AffinityIconAssetIds: ");
				sb.Append(AffinityIconAssetIds);
			}
			sb.Append(", ApplyHeroAffinity: ");
			sb.Append(ApplyHeroAffinity);
			sb.Append(", ApplyHeroType: ");
			sb.Append(ApplyHeroType);
			sb.Append(", ApplyEnemyAffinity: ");
			sb.Append(ApplyEnemyAffinity);
			sb.Append(", ApplyEnemyType: ");
			sb.Append(ApplyEnemyType);
			if (__isset.power)
			{
				sb.Append(", Power: ");
				sb.Append(Power);
			}
			if (__isset.affinity)
			{
				sb.Append(", Affinity: ");
				sb.Append(this.Affinity);
			}
			if (SkillTriggersString != null && __isset.skillTriggersString)
			{
				sb.Append(", SkillTriggersString: ");
				sb.Append(SkillTriggersString);
			}
			if (SkillEffectsString != null && __isset.skillEffectsString)
			{
				sb.Append(", SkillEffectsString: ");
				sb.Append(SkillEffectsString);
			}
			if (SkillTriggers != null && __isset.skillTriggers)
			{
				sb.Append(", SkillTriggers: ");
				sb.Append(SkillTriggers);
			}
			if (SkillEffects != null && __isset.skillEffects)
			{
				sb.Append(", SkillEffects: ");
				sb.Append(SkillEffects);
			}
			sb.Append(", HideInUi: ");
			sb.Append(HideInUi);
			if (BoardFXAssetId != null && __isset.boardFXAssetId)
			{
				sb.Append(", BoardFXAssetId: ");
				sb.Append(BoardFXAssetId);
			}
			sb.Append(")");
			return sb.ToString();
		}

		#endregion

		/// <summary>
		/// One flag per optional field, all false by default and raised by the property setters.
		/// </summary>
		[Serializable]
		public struct Isset
		{
			public bool exprTarget;
			public bool exclusive;
			public bool localizedDisplay;
			public bool localizedDescription;
			public bool affinityIconAssetIds;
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
