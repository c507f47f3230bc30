/*
 * Runtime form of a configured enemy skill owned by a BattleEnemy. The constructor sorts the skill
 * as persistent or one-shot and as trigger-activatable or not. The asset loaders walk the skill
 * and every NewSkill/SubSkill it names, and they fill a shared static cache of sub-skill configs.
 * CreateSubSkills reads that cache outside menu mode, so a loader must run first. TryTrigger
 * activates the skill and relays events, TurnEnd ages it and then resets or kills it, and Kill
 * moves instances to the mission proxy enemy. The class also supplies expression values that are
 * read from its enemy target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

public partial class BattleEnemySkill : AbstractSkill, IExpressionContextProvider {
    /// <summary>
    /// Shared by all instances and keyed by skill id; a non-menu CreateSubSkills call with an id
    /// that no loader added throws KeyNotFoundException.
    /// </summary>
    private static Dictionary<string, EnemySkill> loadedSubSkills = new Dictionary<string, EnemySkill>();
    /// <summary>
    /// The target starts as the owner, so enemy-side effects and expression lookups have a target
    /// before any retargeting.
    /// </summary>
    public BattleEnemySkill(Battle b, EnemySkill pskill, BattleEnemy who, double pow = Double.MinValue, int life = Int32.MaxValue) {
        this.battle = b;
        this.owner = who;

        enemyTarget = owner;
        this.skill = pskill;
        this.Init(life, pow);
        this.persistent = false;
        // persistent stays false only when every effect is one of the listed one-shot types; for
        // example, Damage plus ModifyAttack makes the skill persistent.
        foreach (SkillEffect effect in pskill.SkillEffects) {
            switch(effect.Type) {
            case SkillEffectType.Damage:
            case SkillEffectType.DamagePierce:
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
            case SkillEffectType.Assassinate:
            case SkillEffectType.DispelTarget:
            case SkillEffectType.DispelEnemySkills:
            case SkillEffectType.DispelPlayerSkills:
                break;
            default:
                persistent = true;
                break;
            }

        }
        this.activatable = false;
        // continue inside the switch moves the foreach on to the next trigger. Any trigger other
        // than Always makes the skill activatable, so a skill with no triggers or only Always
        // triggers stays false.
        foreach(var trigger in skill.SkillTriggers) {
            switch (trigger.Type) {
            case EnemySkillTriggerType.Always:
                continue;
            default:
                activatable = true;
                break;
            }
        }
    }
    /// <summary>
    /// Runs once for the type, and GetEffectMap hands the same map to every instance.
    /// </summary>
    static BattleEnemySkill() {
        _effectMap = BuildEffectMap(typeof(BattleEnemySkill));
    }
    public BattleEnemy owner { get; private set; }
    public EnemySkill skill { get; private set; }
    public override ISkillDescriptor skillDesc {
        get { return skill; }
    }
    public override string SkillId {
        get { return skill.EnemySkillId; }
    }
    public override string OwnerDisplay {
        get { return owner.IsProxy ? string.Empty : owner.enemy.ConfigHero.Display; }
    }
    public override AffinityID OwnerAffinity {
        get {
            // A proxy owner has no config of its own. It borrows the affinity of a non-proxy enemy
            // target, then of a non-proxy hero target, and falls back to Clear.
            return owner.IsProxy ?
                (enemyTarget != null && !enemyTarget.IsProxy) ?
                    enemyTarget.enemy.AffinityId :
                    (heroTarget != null && !heroTarget.isProxy) ?
                        heroTarget.AffinityId :
                        AffinityID.Clear :
                owner.enemy.ConfigHero.AffinityId;
        }
    }
    public override BitSet<string> TypeSet { get { return skill.TypeSet; } }
    public override Asset GetIcon() {
        return skill.GetIconAssetForAffinity(OwnerAffinity);
    }

    protected override Dictionary<SkillEffectType, SkillEffectImp> GetEffectMap() {
        return _effectMap;
    }

    private static Dictionary<SkillEffectType, SkillEffectImp> _effectMap { get; set; }

    public override void LoadSkillAsset(AssetLoader loader) {
		// A fresh visited set for each call stops the recursion when skills refer to each other or
		// to themselves.
		HashSet<EnemySkill> loaded = new HashSet<EnemySkill>();
		LoadSkillAsset(this.skill, loader, loaded);
    }

	static void LoadSkillAsset(EnemySkill skill, AssetLoader loader, HashSet<EnemySkill> loaded) {
		if(loaded.Contains(skill)) {
			return;
		}
		loaded.Add(skill);
        // Skill assets load as GameObjects and icon assets as Sprites, and null icon entries are
        // skipped.
        foreach (Asset asset in skill.Assets) {
            loader.AddSync<GameObject>(asset);
        }
        foreach(Asset asset in skill.IconAssets) {
            if(asset != null)
                loader.AddSync<Sprite>(asset);
        }
        foreach (var effect in skill.SkillEffects) {
			switch (effect.Type) {
			case SkillEffectType.NewSkill:
			case SkillEffectType.SubSkill:
				// Each referenced id is read from config, cached for CreateSubSkills, and loaded
				// recursively.
				foreach (var skillid in effect.Skillids) {
					var subskill = ConfigManager.Data.EnemySkills[skillid];
					loadedSubSkills[skillid] = subskill;
					LoadSkillAsset(subskill, loader, loaded);
				}
				break;
			default:
				break;
			}
		}
	}

    public override void LoadIconPrefabs(AssetLoader loader) {
        HashSet<EnemySkill> loaded = new HashSet<EnemySkill>();
        LoadIconPrefabs(this.skill, loader, loaded);
    }

    /// <summary>
    /// This follows the same recursion as LoadSkillAsset but loads each effect's icon and sprite,
    /// skipping empty names, instead of the skill's IconAssets. It still fills loadedSubSkills.
    /// </summary>
    private static void LoadIconPrefabs(EnemySkill skill, AssetLoader loader, HashSet<EnemySkill> loaded) {
        if (loaded.Contains(skill)) {
            return;
        }
        loaded.Add(skill);
        foreach (var asset in skill.Assets) {
            loader.AddSync<GameObject>(asset);
        }
        foreach (var effect in skill.SkillEffects) {
            if (!String.IsNullOrEmpty(effect.Icon)) {
                var asset = effect.IconAsset;
                loader.AddSync<GameObject>(asset);
            }
            if (!String.IsNullOrEmpty(effect.Sprite)) {
                var asset = effect.SpriteAsset;
                loader.AddSync<Sprite>(asset);
            }
            switch (effect.Type) {
            case SkillEffectType.NewSkill:
            case SkillEffectType.SubSkill:
                foreach (var skillid in effect.Skillids) {
                    var subskill = ConfigManager.Data.EnemySkills[skillid];
                    loadedSubSkills[skillid] = subskill;
                    LoadIconPrefabs(subskill, loader, loaded);
                }
                break;
            default:
                break;
            }
        }
    }

    public override List<AbstractSkill> CreateSubSkills(SkillEffect effect) {
        return CreateSubSkills(effect, false);
	}

	/// <summary>
	/// One pass runs for each skill id in the effect. The targeting branch is chosen by VsHeroes,
	/// VsEnemies and VsTrigger, and then every created skill is registered according to the effect
	/// type.
	/// </summary>
	public List<AbstractSkill> CreateSubSkills(SkillEffect effect, bool menu = false) {
		List<AbstractSkill> skills = new List<AbstractSkill>();
        for (int i = 0, end = effect.Skillids.Count; i < end; i++) {
			string skillid = effect.Skillids[i];
			// Power defaults to this skill's own power. A shorter Power list falls back to its
			// first entry; ids [a,b,c] with Power [5,7] give 5, 7, 5.
			double pow = power;
            if (effect.__isset.power && effect.Power.Count > 0) {
				pow = effect.Power[i < effect.Power.Count ? i : 0];
			}
			// A set, non-negative Duration wins, and 0 is allowed. Otherwise the new skill gets
			// the parent's remaining turns, at least 1: turnsRemaining 0 gives life 1.
			int life = 1;
			if(effect.__isset.duration && (int)effect.Duration >= 0) {
				life = (int)effect.Duration;
            } else {
				life = Math.Max(turnsRemaining, 1);
            }

			EnemySkill subskill = null;
			// Menu mode reads config directly because the loaders may not have filled the cache.
			if(!menu) {
				subskill = loadedSubSkills[skillid];
			} else {
				subskill = ConfigManager.Data.EnemySkills[skillid];
            }

			int vsHeros = (int)(long)effect.VsHeroes;
			int vsMobs = (int)(long)effect.VsEnemies;
			// count is clamped to at least 1 and is used only in the untargeted branch.
			int count = Mathf.Max(1, (int)(long)effect.Count);
			// && binds tighter than ||, so this branch runs outside menu mode when VsHeroes is
			// positive or VsTrigger is set with a hero as the trigger target.
			if (!menu && (vsHeros > 0 || effect.VsTrigger && vsTarget is BattleTeamHero)) {
				// Candidates are non-KO'd heroes that pass CanApplyToFoe, taken in the order
				// Shuffle returns.
				var vsTeamHeroes = owner.battle.teamHeroes.Where(h => !h.isKOd && CanApplyToFoe(h)).ToList().Shuffle();
                Queue<BattleTeamHero> targetFoes = new Queue<BattleTeamHero>();
				// VsTrigger forces one instance, aimed at the triggering hero, and only when that
				// hero is still a candidate; otherwise the queue stays empty and nothing is
				// created.
				if (effect.VsTrigger) {
                    vsHeros = 1;
                    if (vsTeamHeroes.Contains(vsTarget as BattleTeamHero))
                        targetFoes.Enqueue(vsTarget as BattleTeamHero);
                } else {
					targetFoes.Enqueue(vsTeamHeroes);
				}
                // The loop ends when vsHeros runs out or the queue empties. With vsHeros 3 and two
                // candidates, NewSkill makes 2 instances. A SubSkill whose parent already has a
                // hero target never dequeues, so it makes 3 instances, all on that hero.
                for (; vsHeros > 0 && targetFoes.Count > 0; vsHeros--) {
					var skill = new BattleEnemySkill(this.battle, subskill, owner, pow, life);

					switch (effect.Type) {
					case SkillEffectType.SubSkill:
						if (!hasHeroTarget) {
							skill.SetHeroTarget(targetFoes.Dequeue());
							skill.hasHeroTarget = true;
						} else {
							skill.SetHeroTarget(heroTarget);
							skill.hasHeroTarget = true;
						}
						break;
					case SkillEffectType.NewSkill:
						skill.SetHeroTarget(targetFoes.Dequeue());
                        skill.hasHeroTarget = true;
						// A NewSkill instance lasts at least its life in turns.
						skill.effectiveTurns = System.Math.Max(skill.effectiveTurns, life);
						break;
					}
					skills.Add(skill);
				}
			}
            else if(vsMobs > 0 || effect.VsTrigger && vsTarget is BattleEnemy) {
                // In menu mode the list stays empty, so this branch creates nothing.
                var vsNonEnemies = new List<BattleEnemy>();
                if(!menu) {
                    // Only enemies in the current wave with health above zero are candidates.
                    vsNonEnemies.AddRange(this.owner.battle.currentWave.enemies.Where(e => e.currentHealthPoints > 0).ToList().Shuffle());
                }
                Queue<BattleEnemy> targetFoes = new Queue<BattleEnemy>();
                if (effect.VsTrigger) {
                   vsMobs = 1;
                    if (vsNonEnemies.Contains(vsTarget as BattleEnemy))
                        targetFoes.Enqueue(vsTarget as BattleEnemy);
                } else {
                    targetFoes.Enqueue(vsNonEnemies);
                }
                for (; vsMobs > 0 && targetFoes.Count > 0; vsMobs--) {
                    var skill = new BattleEnemySkill(this.battle, subskill, owner, pow, life);
                    switch (effect.Type) {
                    case SkillEffectType.SubSkill:
                        if (!hasEnemyTarget) {
                            skill.SetEnemyTarget(targetFoes.Dequeue());
                            skill.hasEnemyTarget = true;
                        } else {
                            skill.SetEnemyTarget(enemyTarget);
                            skill.hasEnemyTarget = true;
                        }
                        break;
                    case SkillEffectType.NewSkill:
                        skill.SetEnemyTarget(targetFoes.Dequeue());
                        skill.hasEnemyTarget = true;
						skill.effectiveTurns = System.Math.Max(skill.effectiveTurns, life);
						break;
                    }
                    skills.Add(skill);
                }
            } else {
                // Untargeted branch: a SubSkill copies the parent's targets and flags, and a
                // NewSkill targets the parent's enemy target, or the owner when that is null.
                for (; count > 0; count--) {
                    var skill = new BattleEnemySkill(this.battle, subskill, owner, pow, life);

                    switch (effect.Type) {
                    case SkillEffectType.SubSkill:
                        skill.SetHeroTarget(heroTarget);
                        skill.SetEnemyTarget(enemyTarget);
                        skill.hasHeroTarget = hasHeroTarget;
                        skill.hasEnemyTarget = hasEnemyTarget;
                        break;
                    case SkillEffectType.NewSkill:
						skill.effectiveTurns = System.Math.Max(skill.effectiveTurns, life);
                        skill.SetEnemyTarget(enemyTarget ?? owner);
                        skill.hasEnemyTarget = true;
                        break;
                    }
                    skills.Add(skill);
                }
            }
		}
        // SubSkills become linked children on the owner. NewSkills become standalone instances on
        // the mission proxy enemy, or on the owner in menu mode. Kill later re-homes a skill based
        // on its IsInstance flag or parent.
        foreach(var nskill in skills) {
            switch(effect.Type) {
            case SkillEffectType.SubSkill:
                children.Add(nskill);
                nskill.parent = this;
                this.owner.AddSkillInstance(nskill);
                break;
            case SkillEffectType.NewSkill:
                if (!menu)
                    owner.battle.missionProxyEnemy.AddSkillInstance(nskill);
                else
                    owner.AddSkillInstance(nskill);
                nskill.IsInstance = true;
                break;
            }
        }

        return skills;
	}

    public List<GameObject> GetSkillPrefabs() {
        List<GameObject> prefabs = new List<GameObject>();
        foreach (var eff in skill.Assets) {
            // Prefabs come from BattleController's preload cache by asset path, not from the
            // loader.
            var prefab = BattleController.instance.GetFromPreloadCache<GameObject>(eff.AssetPath);
            prefabs.Add(prefab);
        }
        return prefabs;
    }

    /// <summary>
    /// Returns the first prefab that has a BoardGemFX anywhere in its hierarchy, inactive children
    /// included, or null if none has one.
    /// </summary>
    public override GameObject GetFXPrefab() {
        foreach(var prefab in GetSkillPrefabs()) {
            foreach (var script in prefab.GetComponentsInChildren<BoardGemFX>(true)) {
                if (script != null)
                    return prefab;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns true only when an active skill expires and is reset. The cooldown counts down even
    /// when a kill is pending.
    /// </summary>
    public bool TurnEnd() {
        --cooldown;
        if (needsKill)
            return false;
        // The LoadEnemyHeroAsset effects are collected before turn state changes so they can be
        // re-queued below.
        HashSet<SkillEffect> readds = new HashSet<SkillEffect>();
        foreach (var effect in BattleSkillEffects) {
            switch (effect.Type) {
            case SkillEffectType.LoadEnemyHeroAsset:
                readds.Add(effect);
                break;
            }
        }

        ++turnCount;
        activatedThisTurn = false;
        // TurnEnd resets the skill once activeTurns reaches effectiveTurns (>=), unless
        // PersistForGems keeps it; TryTrigger only resets once activeTurns is past effectiveTurns
        // (>).
        if (activated) {
            CleanUpGems();
            foreach(var effect in readds) {
                if (effect.Type == SkillEffectType.LoadEnemyHeroAsset) {
                    if (!SkillEffectActive(effect)) {
                        var readd = SkillEffect.GetSkillEffect(SkillEffectType.LoadEnemyHeroAsset);
                        this.battleActivations.Add(new ConsumableBattleMechanic(readd, this));
                        AddProxyEvent("UnloadSkeleton");
                    }
                }
            }
            if (activeTurns >= effectiveTurns && !PersistForGems()) {
                Reset();
                return true;
            }
            AddProxyEvent("TurnEnd");
        }
        else {
            // A skill that never activated is killed once turnCount reaches lifeTurns.
            if (turnCount >= lifeTurns)
                Kill();
        }
        return false;
    }

    /// <summary>
    /// Clearing activated and setting needsKill makes later TryTrigger and TurnEnd calls return
    /// false at once.
    /// </summary>
    internal override void Kill() {
        activated = false;

        var owner = this.owner.battle.missionProxyEnemy;
        this.owner.RemoveSkillInstance(this);
        // Instances and children leave their owner and move to the mission proxy enemy, while
        // other skills are only removed.
        if (IsInstance || parent != null) {
            this.owner = owner;
            owner.AddSkillInstance(this);
        }
        // A kill cascades through every child.
        foreach(var child in children) {
            child.Kill();
        }
        needsKill = true;
    }

    /// <summary>
    /// The gates run in order: pending kill, pending activation response, cooldown, exclusivity,
    /// inactive parent. Any one of them returns false before evaluation.
    /// </summary>
    public override bool TryTrigger(int skillEvent, double value = 0, AffinityID affinity = 0, string eventname = "", IExpressionContextProvider vs = null) {
        EnemySkillTriggerType trigger = (EnemySkillTriggerType)skillEvent;
        if (needsKill)
            return false;
        if (activationResponse)
            return false;
        if (cooldown > 0)
            return false;
        if (skill.Exclusive && !activated && battle.ExclusiveTypes(this))
            return false;
        if (parent != null && !parent.activated)
            return false;
        // The trigger source and then this skill are pushed so the evaluation can read both, and
        // both are popped when the block exits.
        using (SharedExpressionContext.Push(vs))
        using (var context = SharedExpressionContext.Push(this)) {
            // An expired active skill is reset first so the same call can evaluate it again.
            if (activated) {
                CleanUpGems();
                if (activeTurns > effectiveTurns && !PersistForGems()) {
                    Reset();
                }
            }
            if (!activated || multiProc) {
                if (skill.Evaluate(context, battle, this, trigger, value, affinity, eventname, vs)) {
                    this.owner.battle.POWEnemySkillActivation(this);
                    if (!activated) {
                        activated = true;
                        turnActivated = turnCount;
                        // On first activation each effect's StaticTurns copies Turns. For
                        // ActiveTurns a negative value means unlimited; for other types 0 does, so
                        // Turns 0 stays 0 on ActiveTurns but becomes Int32.MaxValue on
                        // ModifyAttack.
                        foreach (var effect in skill.SkillEffects) {
                            effect.StaticTurns = (int)(long)effect.Turns;
                            if (effect.Type == SkillEffectType.ActiveTurns) {
                                if (effect.StaticTurns < 0)
                                    effect.StaticTurns = Int32.MaxValue;
                            }
                            else {
                                if ((int)effect.Turns == 0)
                                    effect.StaticTurns = Int32.MaxValue;
                            }
                        }
                    } else if (multiProc) {
                        // While activationResponse stays set, TryTrigger returns false early.
                        // activatedThisTurn lets the stat handlers apply.
                        activationResponse = true;
                        activatedThisTurn = true;
                    }
                    vsTarget = vs;
                    switch (trigger) {
                    case EnemySkillTriggerType.Match:
                        // A Match trigger passes the matched gem count as its value.
                        lastGemCount = (int)value;
                        break;
                    }
                    AddProxyEvent("Activate");
                    AddConsumableActivations();
                    return true;
                }
            }
            // An active skill without multi-proc does not re-evaluate. It only relays lifecycle
            // events and returns false, and a TurnEnd trigger with value 1 resets it.
            if (activated && !multiProc) {
                switch (trigger) {
                case EnemySkillTriggerType.PlayerTurnBegin:
                    if (!this.activatedThisTurn) {
                        AddProxyEvent("TurnBegin");
                        AddConsumableActivations();
                    }
                    break;
                case EnemySkillTriggerType.SelfAttack:
                    AddProxyEvent("EnemyAttack");
                    break;
                case EnemySkillTriggerType.SelfDeath:
                    AddProxyEvent("Death");
                    break;
                case EnemySkillTriggerType.TurnEnd:
                    if (value == 1) {
                        Reset();
                    }
                    break;
                }

                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// The first OnEvent trigger whose condition equals the event name supplies the value;
    /// otherwise the value is 0 and the method returns false.
    /// </summary>
    public override bool RespondsToEventTrigger(string eventname, out float value) {
        foreach(var trigger in skill.SkillTriggers) {
            if(trigger.Type == EnemySkillTriggerType.OnEvent && trigger.Condition == eventname)  {
                value = (float)trigger.Value;
                return true;
            }
        }
        value = 0;
        return false;
    }

    /// <summary>
    /// skillType must be one of this skill's types. With limitToTarget, the triggering skill must
    /// target this skill's enemy target (or the owner when none) or, if it has no enemy target, the
    /// same hero target.
    /// </summary>
    public bool EmitsActivationTrigger(AbstractSkill triggeringSkill, string skillType, bool limitToTarget = false) {
        if (!skill.Types.Contains(skillType))
            return false;
        if (limitToTarget) {
            if (triggeringSkill.hasEnemyTarget) {
                if (triggeringSkill.enemyTarget == (this.enemyTarget ?? this.owner))
                    return true;
            } else {
                if(triggeringSkill.hasHeroTarget && triggeringSkill.heroTarget == heroTarget)
                    return true;
            }
            return false;
        }
        else {
            return true;
        }
    }

    public override bool CanApplyToEnemy(BattleEnemy enemy) {
        return this.CanApplyToComrade(enemy);
    }

    /// <summary>
    /// The mission proxy enemy always qualifies and skips every filter. Empty affinity or type sets
    /// mean no restriction, and the type set may match the enemy's config types or its instance
    /// types. At least one effect must be monster-applicable.
    /// </summary>
    public bool CanApplyToComrade(BattleEnemy comrade) {
        if (comrade == null)
            return false;
        if (comrade == this.owner.battle.missionProxyEnemy)
            return true;
        if (skill.ApplyEnemyAffinitySet.Count > 0 && !skill.ApplyEnemyAffinitySet.Contains(comrade.enemy.ConfigHero.AffinityId))
            return false;
        if (skill.ApplyEnemyTypeSet.Count > 0 && !skill.ApplyEnemyTypeSet.Overlaps(comrade.enemy.ConfigHero.HeroTypeIdsSet) && !skill.ApplyEnemyTypeSet.Overlaps(comrade.enemy.HeroTypeIdsSet))
            return false;
        foreach (var effect in skill.SkillEffects) {
            if (ValidateMonsterEffect(effect))
                return true;
        }
        return false;
    }

	/// <summary>
	/// This uses the same filters as CanApplyToComrade, but without the proxy shortcut or the
	/// effect check.
	/// </summary>
	public bool CanTargetComrade(BattleEnemy comrade) {
		if(comrade == null)
			return false;
		if(skill.ApplyEnemyAffinitySet.Count > 0 && !skill.ApplyEnemyAffinitySet.Contains(comrade.enemy.ConfigHero.AffinityId))
			return false;
		if(skill.ApplyEnemyTypeSet.Count > 0 && !skill.ApplyEnemyTypeSet.Overlaps(comrade.enemy.ConfigHero.HeroTypeIdsSet) && !skill.ApplyEnemyTypeSet.Overlaps(comrade.enemy.HeroTypeIdsSet))
			return false;
		return true;

	}

    private bool ValidateMonsterEffect(SkillEffect effect) {
        switch (effect.Type) {
        case SkillEffectType.NewSkill:
        case SkillEffectType.SubSkill:
        case SkillEffectType.DefenseFlat:
        case SkillEffectType.DefensePercent:
        case SkillEffectType.TurnIncreaseSingle:
        case SkillEffectType.TurnIncreaseMultiple:
        case SkillEffectType.ModifyAttack:
        case SkillEffectType.BaseTeamFlat:
        case SkillEffectType.BaseTeamPercent:
        case SkillEffectType.HealEnemyPercent:
        case SkillEffectType.HealEnemyFlat:
        case SkillEffectType.HealFlat:
        case SkillEffectType.Blind:
        case SkillEffectType.Dodge:
        case SkillEffectType.ConvertDamage:
        case SkillEffectType.Assassinate:
        case SkillEffectType.Event:
        case SkillEffectType.DispelTarget:
        case SkillEffectType.DispelEnemySkills:
        case SkillEffectType.DispelPlayerSkills:
        case SkillEffectType.ModifyDropRate:
            return true;
        default:
            return false;
        }
    }

    public override bool CanApplyToHero(BattleTeamHero hero) {
        return this.CanApplyToFoe(hero);
    }

    /// <summary>
    /// foe is not null-checked, so callers must pass a hero. The filters work as in
    /// CanApplyToComrade, and at least one effect must be hero-applicable.
    /// </summary>
    public bool CanApplyToFoe(BattleTeamHero foe) {
        if (skill.ApplyHeroAffinitySet.Count > 0 && !skill.ApplyHeroAffinitySet.Contains(foe.AffinityId))
            return false;
        if (skill.ApplyHeroTypeSet.Count > 0 && !skill.ApplyHeroTypeSet.Overlaps(foe.profileHero.ConfigHero.HeroTypeIdsSet))
            return false;
        foreach (var effect in skill.SkillEffects) {
            if (ValidateHeroEffect(effect))
                return true;
        }
        return false;
    }

    private bool ValidateHeroEffect(SkillEffect effect) {
        switch (effect.Type) {
        case SkillEffectType.NewSkill:
        case SkillEffectType.SubSkill:
        case SkillEffectType.ModifyAttack:
        case SkillEffectType.DischargeHero:
        case SkillEffectType.KnockoutHero:
        case SkillEffectType.Blind:
        case SkillEffectType.Event:
        case SkillEffectType.DispelTarget:
        case SkillEffectType.DispelEnemySkills:
        case SkillEffectType.DispelPlayerSkills:
        case SkillEffectType.ModifyDropRate:
            return true;
        default:
            return false;
        }
    }

    /// <summary>
    /// Sums DefenseFlat values, reading each one with this skill pushed as expression context. It
    /// returns 0 when a filter fails or the skill targets a different enemy.
    /// </summary>
    public float GetDefenseFlat(BattleTeamHero hero, BattleEnemy comrade) {
        float flat = 0;
        if (!this.CanApplyToFoe(hero) || !this.CanApplyToComrade(comrade))
            return flat;
        if (enemyTarget != null && enemyTarget != comrade)
            return flat;
        foreach (var effect in skill.SkillEffects) {
            switch (effect.Type) {
            case SkillEffectType.DefenseFlat:
                using (SharedExpressionContext.Push(this)) {
                    flat += (float)effect.Value;
                }
                break;
            default:
                break;
            }
        }
        return flat;
    }

    /// <summary>
    /// DefensePercent values multiply from 1, so 0.8 and 0.5 give 0.4. It returns 1 when a filter
    /// fails or the skill targets a different enemy.
    /// </summary>
    public float GetDefensePercent(BattleTeamHero hero, BattleEnemy comrade) {
        float perc = 1;
        if (!this.CanApplyToFoe(hero) || !this.CanApplyToComrade(comrade))
            return perc;
        if (enemyTarget != null && enemyTarget != comrade)
            return perc;
        foreach (var effect in skill.SkillEffects) {
            switch (effect.Type) {
            case SkillEffectType.DefensePercent:
                using (SharedExpressionContext.Push(this)) {
                    perc *= (float)effect.Value;
                }
                break;
            default:
                break;
            }
        }
        return perc;
    }

    /// <summary>
    /// The base provider answers first. The remaining keys read the enemy target, which starts as
    /// the owner, and return 0 and false when there is no owner or battle.
    /// </summary>
    public override bool TryGetValue(ExprOp key, out double value) {
        if(base.TryGetValue(key, out value))
            return true;
        if(owner == null || owner.battle == null) {
            value = 0;
            return false;
        }
        switch(key) {
        case ExprOp.HP: value = enemyTarget.currentHealthPoints; return true;
        case ExprOp.ATK: value = enemyTarget.attackPoints; return true;
        case ExprOp.bHP: value = enemyTarget.maxHealthPoints; return true;
        case ExprOp.bATK: value = enemyTarget.enemy.Attack; return true;
        case ExprOp.LVL: value = enemyTarget.waveEnemy.Level; return true;
        case ExprOp.DEF: value = enemyTarget.defense; return true;
        case ExprOp.ORD: value = enemyTarget.turnsUntilAttack; return true;
        default:
            value = 0;
            return false;
        }
    }

}
