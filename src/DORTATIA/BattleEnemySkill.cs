/*
 * Tracks one configured enemy skill through a battle. The constructor sorts its effects and
 * triggers into flags and works out how many turns an activation lasts. TryTrigger evaluates
 * trigger events, marks the skill activated and queues consumable battle and board mechanics;
 * TurnEnd counts turns and resets the skill once they expire. The activated flag, turnCount and
 * turnActivated together give activeTurns, which decides which effects are live each turn. The
 * load methods queue assets on an AssetLoader, and the Get methods later read those assets from
 * BattleController's preload cache by asset path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA.Config;

namespace DORTATIA
{
	public class BattleEnemySkill : SkillProducer
	{
		private bool _activated;

		/// <summary>
		/// Set on activation and cleared by TurnEnd and Reset. Icon, tile and gem board mechanics
		/// are queued only while it is true, so they fire on the activating turn alone.
		/// </summary>
		public bool activatedThisTurn;
		/// <summary>
		/// Takes the value of activatable each time the skill activates; Reset clears it.
		/// </summary>
		public bool needsAnnounce;

		public BattleEnemySkill(EnemySkill pskill, BattleEnemy who)
		{
			owner = who;
			skill = pskill;
			battleActivations = new List<ConsumableBattleMechanic>();
			boardActivations = new List<ConsumableBoardMechanic>();

			// Becomes true if any effect type is outside the listed set (for example
			// DefensePercent or ActiveTurns); a skill with no effects stays false.
			persistent = false;
			foreach (SkillEffect effect in pskill.SkillEffects)
			{
				switch (effect.Type)
				{
					case SkillEffectType.DamageSingleAttackPercent:
					case SkillEffectType.DamageSingleHealthPercent:
					case SkillEffectType.DamageSingleFlat:
					case SkillEffectType.TurnIncreaseSingle:
					case SkillEffectType.TurnIncreaseMultiple:
					case SkillEffectType.HealPlayerPercent:
					case SkillEffectType.HealHeroPercent:
					case SkillEffectType.HealAttackPercent:
					case SkillEffectType.HealFlat:
					case SkillEffectType.HealGems:
					case SkillEffectType.DestroyGems:
					case SkillEffectType.ConvertGem:
					case SkillEffectType.PlaceGem:
					case SkillEffectType.Shuffle:
					case SkillEffectType.GemBomb:
					case SkillEffectType.GemCharge:
					case SkillEffectType.GemHeal:
					case SkillEffectType.GemLeech:
					case SkillEffectType.GemPetrify:
					case SkillEffectType.GemPoison:
					case SkillEffectType.TileArmor:
					case SkillEffectType.TileHeal:
					case SkillEffectType.TileInfected:
					case SkillEffectType.TilePoison:
					case SkillEffectType.TilePunchout:
					case SkillEffectType.BattleIcon:
					case SkillEffectType.EnemyIcon:
					case SkillEffectType.HealthIcon:
					case SkillEffectType.HeroIcon:
					case SkillEffectType.ResetOnWaveClear:
					case SkillEffectType.Announce:
						break;
					default:
						persistent = true;
						break;
				}
			}

			// True if any trigger is other than Always. A skill whose triggers are all Always, or
			// that has no triggers, stays false, so its activation sets needsAnnounce to false.
			activatable = false;
			foreach (EnemySkillTrigger trigger in skill.SkillTriggers)
			{
				switch (trigger.Type)
				{
					case EnemySkillTriggerType.Always:
						break;
					default:
						activatable = true;
						break;
				}
			}

			// Takes the largest of 1, any ActiveTurns value and any effect's Turns. An ActiveTurns
			// effect whose value is not larger still has its Turns checked. Example: ActiveTurns 3
			// plus a damage effect with Turns 2 gives 3; negative Turns never raise it.
			effectiveTurns = 1;
			foreach (SkillEffect effect in pskill.SkillEffects)
			{
				if (effect.Type == SkillEffectType.ActiveTurns && (int)effect.Value > effectiveTurns)
				{
					effectiveTurns = (int)effect.Value;
				}
				else if (effect.Turns > effectiveTurns)
				{
					effectiveTurns = effect.Turns;
				}
			}
		}

		public BattleEnemy owner { get; private set; }
		public EnemySkill skill { get; private set; }

		/// <summary>
		/// The setter acts only on a change. Going from false to true sets activatedThisTurn and
		/// needsAnnounce; going to false leaves those flags alone, and Reset clears them itself.
		/// </summary>
		public bool activated
		{
			get { return _activated; }
			private set
			{
				if (_activated != value)
				{
					_activated = value;
					if (_activated)
					{
						activatedThisTurn = true;

						needsAnnounce = activatable;
					}
				}
			}
		}

		public bool persistent { get; private set; }
		public bool activatable { get; private set; }

		public List<ConsumableBattleMechanic> battleActivations { get; private set; }
		public List<ConsumableBoardMechanic> boardActivations { get; private set; }

		public void AddBattleActivation(ConsumableBattleMechanic a)
		{
			battleActivations.Add(a);
		}

		public void AddBoardActivation(ConsumableBoardMechanic a)
		{
			boardActivations.Add(a);
		}

		public List<ConsumableBattleMechanic> GetBattleActivations()
		{
			return battleActivations;
		}

		public List<ConsumableBoardMechanic> GetBoardActivations()
		{
			return boardActivations;
		}

		public void ClearBattleActivations()
		{
			battleActivations.Clear();
		}

		public void ClearBoardActivations()
		{
			boardActivations.Clear();
		}

		public void RemoveBoardActivation(int index)
		{
			boardActivations.RemoveAt(index);
		}

		public float lastAttack { get; private set; }
		public float lastDamage { get; private set; }
		public int lastGemCount { get; private set; }
		public int turnActivated { get; private set; }
		public int turnCount { get; private set; }
		public int effectiveTurns { get; private set; }

		/// <summary>
		/// Counts turns since activation, and is 0 on the activating turn. Example: activated at
		/// turnCount 2, after two TurnEnd calls turnCount is 4, giving 2.
		/// </summary>
		public int activeTurns
		{
			get
			{
				if (activated)
				{
					return turnCount - turnActivated;
				}
				return 0;
			}
		}

		/// <summary>
		/// Example: effectiveTurns 3 with activeTurns 1 leaves 2; it is 0 while the skill is
		/// inactive.
		/// </summary>
		public int turnsRemaining
		{
			get
			{
				if (!activated)
				{
					return 0;
				}
				return effectiveTurns - activeTurns;
			}
		}

		/// <summary>
		/// Must run before GetSkillPrefabs and GetFXPrefab, which read these assets from the
		/// preload cache by their asset paths.
		/// </summary>
		public void LoadSkillAsset(AssetLoader loader)
		{
			foreach (string id in skill.AssetIds)
			{
				Asset asset = ConfigManager.Data.Assets[id];
				loader.AddSync<GameObject>(asset.BundleId, asset.AssetPath);
			}

			// The board FX asset is loaded only when the field is both set and non-empty.
			if (skill.__isset.boardFXAssetId && !string.IsNullOrEmpty(skill.BoardFXAssetId))
			{
				Asset asset = ConfigManager.Data.Assets[skill.BoardFXAssetId];
				loader.AddSync<GameObject>(asset.BundleId, asset.AssetPath);
			}
		}

		/// <summary>
		/// Returns one entry per AssetIds id, in the same order.
		/// </summary>
		public List<GameObject> GetSkillPrefabs()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (string id in skill.AssetIds)
			{
				Asset asset = ConfigManager.Data.Assets[id];
				var obj = BattleController.instance.GetFromPreloadCache<GameObject>(asset.AssetPath);
				list.Add(obj);
			}
			return list;
		}

		/// <summary>
		/// Returns null when no board FX is configured, applying the same checks as LoadSkillAsset.
		/// </summary>
		public GameObject GetFXPrefab()
		{
			if(!skill.__isset.boardFXAssetId || string.IsNullOrEmpty(skill.BoardFXAssetId)){
				return null;
			}
			Asset asset = ConfigManager.Data.Assets[skill.BoardFXAssetId];
			var obj = BattleController.instance.GetFromPreloadCache<GameObject>(asset.AssetPath);

			return obj;
		}

		/// <summary>
		/// Only effects with a non-empty StatusIcon have an icon queued, which matches the check
		/// GetIconPrefab applies.
		/// </summary>
		public void LoadIconPrefabs(AssetLoader loader)
		{
			foreach (SkillEffect effect in skill.SkillEffects)
			{
				if (!String.IsNullOrEmpty(effect.StatusIcon))
				{
					Asset asset = ConfigManager.Data.Assets[effect.StatusIcon];
					loader.AddSync<GameObject>(asset.BundleId, asset.AssetPath);
				}
			}
		}

		/// <summary>
		/// Logs an error and returns null for an effect that has no StatusIcon.
		/// </summary>
		public GameObject GetIconPrefab(SkillEffect effect)
		{
			if (String.IsNullOrEmpty(effect.StatusIcon))
			{
				Debug.LogError("Trying to get icon from non-icon effect in "+skill.Display);
				return null;
			}
			Asset asset = ConfigManager.Data.Assets[effect.StatusIcon];
			var obj = BattleController.instance.GetFromPreloadCache<GameObject>(asset.AssetPath);
			Debug.Log("Instantiating Icon for skill:"+obj.name+" "+skill.Display);
			return obj;
		}

		/// <summary>
		/// Gems count only while the skill is activated, and Reset sets the total back to 0.
		/// </summary>
		public void AddGemCount(int count)
		{
			//If not active we haven't hit any gems!
			if (activated)
			{
				lastGemCount += count;
			}
		}

		/// <summary>
		/// Increments turnCount first, so activeTurns includes the turn just ended. Returns true
		/// only when this call expires the skill. Example: with effectiveTurns 1 and activation at
		/// turnCount 0, the call makes turnCount 1 and activeTurns 1, so the skill resets and the
		/// method returns true.
		/// </summary>
		public bool TurnEnd()
		{
			turnCount++;
			activatedThisTurn = false;

			if (activated && activeTurns >= effectiveTurns)
			{
				Reset();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Goes through the activated setter with false, so no flags are raised. turnActivated is
		/// left unchanged, but activeTurns ignores it while the skill is inactive.
		/// </summary>
		public void Reset()
		{
			activated = false;
			needsAnnounce = false;
			activatedThisTurn = false;
			turnCount = 0;
			lastAttack = 0;
			lastDamage = 0;
			lastGemCount = 0;
		}

		/// <summary>
		/// Has three paths. An inactive skill whose Evaluate passes activates and queues mechanics,
		/// returning true. An active skill gets mechanics queued again on PlayerTurnBegin of a
		/// later turn. A TurnEnd event with value 1 resets an active skill. Evaluate is not called
		/// while the skill is already active, and the method returns true only on a new activation.
		/// </summary>
		public bool TryTrigger(Battle battle, EnemySkillTriggerType skillEvent, double value = 0, AffinityID affinity = 0, string eventname="")
		{
			if (!activated && skill.Evaluate(battle, this, skillEvent, value, affinity,eventname))
			{
				owner.battle.POWEnemySkillActivation(this);
				activated = true;
				// Records the activation turn so that activeTurns starts at 0 when the mechanics
				// below are queued.
				turnActivated = turnCount;
				AddConsumableActivations(skillEvent);
				return true;
			}
			if(skillEvent == EnemySkillTriggerType.PlayerTurnBegin && activated && !activatedThisTurn){
				AddConsumableActivations(skillEvent);
			}
			if (skillEvent == EnemySkillTriggerType.TurnEnd && value == 1 && activated)
			{
				Reset();
				return false;
			}
			return false;
		}

		public IEnumerable BattleSkillEffects
		{
			get { return new ActiveEnemySkillEnum(this); }
		}

		/// <summary>
		/// Positive Turns limits the effect to the first Turns active turns, negative Turns to the
		/// last |Turns| of effectiveTurns, and zero sets no limit. Mod then keeps every Mod-th
		/// turn. Example: effectiveTurns 4 with Turns -2 is live at activeTurns 2 and 3; Mod 2
		/// keeps only activeTurns 0 and 2.
		/// </summary>
		public bool SkillEffectActive(SkillEffect effect)
		{
			if (effect.Turns > 0 && activeTurns >= effect.Turns)
			{
				return false;
			}

			if (effect.Turns < 0 && activeTurns < effectiveTurns + effect.Turns)
			{
				return false;
			}

			if (activeTurns % effect.Mod != 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Every live effect that carries an Event name, unless it is already an Event effect,
		/// first queues a separate Event battle mechanic. The effect's type then routes it to the
		/// battle list, the board list, both lists or neither. Types not listed in the switch queue
		/// nothing beyond that Event.
		/// </summary>
		public void AddConsumableActivations(EnemySkillTriggerType skillEvent)
		{
			foreach (var effect in skill.SkillEffects)
			{
				if (!SkillEffectActive(effect))
				{
					continue;
				}
				if(!string.IsNullOrEmpty( effect.Event) && effect.Type != SkillEffectType.Event)
				{
					SkillEffect eff = new SkillEffect(SkillEffectType.Event);
					eff.Event = effect.Event;
					battleActivations.Add(new ConsumableBattleMechanic(eff, this));
				}
				switch (effect.Type)
				{
					case SkillEffectType.Event:
					case SkillEffectType.DamageSingleFlat:
					case SkillEffectType.DamageSingleAttackPercent:
					case SkillEffectType.DamageSingleHealthPercent:
					case SkillEffectType.DischargeHero:
					case SkillEffectType.KnockoutHero:
						battleActivations.Add(new ConsumableBattleMechanic(effect, this));
						break;
					case SkillEffectType.BattleIcon:
					case SkillEffectType.EnemyIcon:
					case SkillEffectType.HealthIcon:
					case SkillEffectType.HeroIcon:
						if (activatedThisTurn)
						{
							boardActivations.Add(new ConsumableBoardMechanic(effect, this));
						}
						break;
					case SkillEffectType.DestroyGems:
					case SkillEffectType.ConvertGem:
					case SkillEffectType.PlaceGem:
					case SkillEffectType.Shuffle:
						boardActivations.Add(new ConsumableBoardMechanic(effect, this));
						break;
					case SkillEffectType.TileArmor:
					case SkillEffectType.TileHeal:
					case SkillEffectType.TileInfected:
					case SkillEffectType.TilePoison:
					case SkillEffectType.TilePunchout:
					case SkillEffectType.GemBomb:
					case SkillEffectType.GemCharge:
					case SkillEffectType.GemHeal:
					case SkillEffectType.GemLeech:
					case SkillEffectType.GemPetrify:
					case SkillEffectType.GemPoison:
						if (activatedThisTurn)
						{
							boardActivations.Add(new ConsumableBoardMechanic(effect, this));
						}
						break;
					case SkillEffectType.HealEnemyPercent:
					case SkillEffectType.HealEnemyFlat:
					case SkillEffectType.TurnIncreaseSingle:
					case SkillEffectType.TurnIncreaseMultiple:
						battleActivations.Add(new ConsumableBattleMechanic(effect, this));
						boardActivations.Add(new ConsumableBoardMechanic(effect, this));
						break;
					case SkillEffectType.Announce:
						// The value is rounded before comparing, so for example 1.6 becomes 2 and
						// the announcement fires only on PlayerTurnBegin.
						int actTypes = Mathf.RoundToInt((float)effect.Value);
						if (skillEvent == EnemySkillTriggerType.PlayerTurnBegin)
						{
							if (actTypes == 0 || actTypes == 2)
							{
								// Inserting at index 0 puts the announcement ahead of every
								// mechanic already in either list.
								boardActivations.Insert(0, new ConsumableBoardMechanic(effect, this));
								battleActivations.Insert(0, new ConsumableBattleMechanic(effect, this));
							}
						}
						else
						{
							if (actTypes == 0 || actTypes == 1)//0 is both, 1 is battle only 2 is its own turn only
							{
								boardActivations.Insert(0, new ConsumableBoardMechanic(effect, this));
								battleActivations.Insert(0, new ConsumableBattleMechanic(effect, this));
							}
						}
						break;
					case SkillEffectType.BaseTeamFlat:
					case SkillEffectType.BaseTeamPercent:
					case SkillEffectType.DefensePercent:
						break;
				}
			}
		}

		/// <summary>
		/// Returns false for a null comrade. A non-empty affinity list must contain the comrade
		/// hero's affinity, and a non-empty type list must match either the hero config's types or
		/// the enemy's own. After that the skill must hold at least one comrade-side effect type;
		/// empty filter lists set no restriction.
		/// </summary>
		public bool CanApplyToComrade(BattleEnemy comrade)
		{
			if (comrade == null)
			{
				return false;
			}
			Hero comradeHero = ConfigManager.Data.Heroes[comrade.enemy.HeroAssetId];
			if (skill.ApplyEnemyAffinity.Count > 0
				&& !skill.ApplyEnemyAffinity.Contains(comradeHero.AffinityId))
			{
				return false;
			}
			if (skill.ApplyEnemyType.Count > 0 &&
				!skill.ApplyEnemyType.ContainsAny(comradeHero.HeroTypeIds) &&
				!skill.ApplyEnemyType.ContainsAny(comrade.enemy.HeroTypeIds))
			{
				return false;
			}

			foreach (SkillEffect effect in skill.SkillEffects)
			{
				if (ValidateMonsterEffect(effect))
				{
					return true;
				}
			}
			return false;
		}

		private bool ValidateMonsterEffect(SkillEffect effect)
		{
			switch (effect.Type)
			{
				case SkillEffectType.DefensePercent:
					return true;
				case SkillEffectType.TurnIncreaseSingle:
				case SkillEffectType.TurnIncreaseMultiple:
					return true;
				case SkillEffectType.BaseTeamFlat:
					return true;
				case SkillEffectType.BaseTeamPercent:
					return true;
				case SkillEffectType.HealEnemyPercent:
					return true;
				case SkillEffectType.HealEnemyFlat:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Uses the same filters as CanApplyToComrade, applied to the hero's config, but requires a
		/// DischargeHero or KnockoutHero effect to return true.
		/// </summary>
		public bool CanApplyToFoe(BattleTeamHero foe)
		{
			if (skill.ApplyHeroAffinity.Count > 0 && !skill.ApplyHeroAffinity.Contains(foe.profileHero.ConfigHero.AffinityId))
			{
				return false;
			}
			if (skill.ApplyHeroType.Count > 0 && !skill.ApplyHeroType.ContainsAny(foe.profileHero.ConfigHero.HeroTypeIds))
			{
				return false;
			}
			foreach (SkillEffect effect in skill.SkillEffects)
			{
				if (ValidateHeroEffect(effect))
				{
					return true;
				}
			}
			return false;
		}

		private bool ValidateHeroEffect(SkillEffect effect)
		{
			switch (effect.Type)
			{
				case SkillEffectType.DischargeHero:
					return true;
				case SkillEffectType.KnockoutHero:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Multiplies together every DefensePercent value, so 0.8 and 0.5 give 0.4. Returns 1 when
		/// either check fails or the skill has no such effect.
		/// </summary>
		public float GetDefensePercent(BattleTeamHero hero, BattleEnemy comrade)
		{
			float percent = 1;
			if (!CanApplyToFoe(hero) || !CanApplyToComrade(comrade))
			{
				return percent;
			}
			foreach (SkillEffect effect in skill.SkillEffects)
			{
				switch (effect.Type)
				{
					case SkillEffectType.DefensePercent:
						percent *= (float)effect.Value;
						break;
				}
			}
			return percent;
		}
	}

	/// <summary>
	/// Yields only the effects of a BattleSkill that SkillEffectActive accepts. GetEnumerator
	/// returns the same instance, so a second pass requires calling Reset first.
	/// </summary>
	public class ActiveSkillEnum : IEnumerator, IEnumerable
	{
		public BattleSkill _skill;
		private int position = -1;

		public ActiveSkillEnum(BattleSkill s)
		{
			_skill = s;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return (IEnumerator)this;
		}

		/// <summary>
		/// Skips inactive effects. Past the last effect, position stays at or beyond Count and the
		/// method returns false.
		/// </summary>
		public bool MoveNext()
		{
			do
			{
				position++;
			}
			while (position < _skill.skill.SkillEffects.Count && !_skill.SkillEffectActive(_skill.skill.SkillEffects[position]));

			return (position < _skill.skill.SkillEffects.Count);
		}

		public void Reset()
		{
			position = -1;
		}

		public SkillEffect Current
		{
			get
			{
				try
				{
					return _skill.skill.SkillEffects[position];
				}
				catch (IndexOutOfRangeException)
				{
					throw new InvalidOperationException();
				}
			}
		}

		object IEnumerator.Current
		{
			get { return Current; }
		}
	}

	/// <summary>
	/// Pairs an effect with the producer that queued it; these instances fill a skill's
	/// battleActivations list.
	/// </summary>
	public class ConsumableBattleMechanic
	{
		public SkillProducer source;
		public SkillEffect effect;

		public ConsumableBattleMechanic(SkillEffect e, SkillProducer s)
		{
			effect = e;
			source = s;
		}
	}

	/// <summary>
	/// The board-side counterpart, held in boardActivations and removable by index through
	/// RemoveBoardActivation.
	/// </summary>
	public class ConsumableBoardMechanic
	{
		public SkillProducer source;
		public SkillEffect effect;

		public ConsumableBoardMechanic(SkillEffect e, SkillProducer s)
		{
			effect = e;
			source = s;
		}
	}
}
