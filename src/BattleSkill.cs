/*
 * Models one configured skill owned by a hero during a battle. The constructor reads the skill's
 * effects and triggers once to fix its lifetime flags and duration. Charge methods fill a meter
 * from matches, damage or direct grants, and TryTrigger evaluates the configured triggers, marks
 * the skill activated and queues battle and board activations for the battle to consume. SubSkill
 * and NewSkill effects spawn further BattleHeroSkill objects through CreateSubSkills, linked as
 * children or as instances on the mission proxy hero. The damage queries (attack percent and flat,
 * ignore-defense, affinity multiplier, multi-strike, mitigation) each first check hero and enemy
 * eligibility and target locks, then load this skill's expression context before reading effect
 * values. TurnEnd, Reset, Dispel and Kill end an activation and remove spawned instances.
 */
using System;
using DORTATIA;
using DORTATIA.Config;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
/// <summary>
/// Per-battle runtime wrapper for a config Skill. Most descriptive properties pass straight through
/// to the config object, while charge, activation and target state live here and in AbstractSkill.
/// </summary>
public class BattleHeroSkill : AbstractSkill
{
    /// <summary>
    /// The hero the skill belongs to. It supplies the default charge affinity, the stats for the
    /// expression context and the team used for targeting. For proxy owners, OwnerDisplay and
    /// OwnerAffinity return blanks.
    /// </summary>
    public BattleTeamHero owner {
        get;
        private set;
    }
    public DORTATIA.Config.Skill skill {
        get;
        private set;
    }
    /// <summary>
    /// The config Skill itself serves as the descriptor, so descriptor reads see live config
    /// values.
    /// </summary>
    public override ISkillDescriptor skillDesc {
        get {
            return skill;
        }
    }
    public override string SkillId {
        get {
            return skill.SkillId;
        }
    }
    public override BitSet<string> TypeSet {
        get {
            return skill.TypeSet;
        }
    }
    /// <summary>
    /// Comes straight from config. CanApplyToHero treats an empty set as no affinity filter.
    /// </summary>
    public HashSet<DORTATIA.Config.AffinityID> ApplyHeroAffinitySet {
        get {
            return skill.ApplyHeroAffinitySet;
        }
    }
    /// <summary>
    /// Comes straight from config. An empty set means no hero-type filter in CanApplyToHero.
    /// </summary>
    public HashSet<int> ApplyHeroTypeSet {
        get {
            return skill.ApplyHeroTypeSet;
        }
    }
    /// <summary>
    /// The scroll or relic a mission proxy skill comes from, and the card shown for it.
    /// </summary>
    public DORTATIA.Config.Scroll scroll;
    public DORTATIA.Profile.Relic relic;
    public object scrollUI { get; set; }
    public object relicUI { get; set; }
    public override string Display {
        get {
            return skill.Display;
        }
    }
    public override string Description {
        get {
            return skill.Description;
        }
    }
    public override string OwnerDisplay {
        get {
            // Proxy owners get an empty string. Otherwise the hero config's Display value is cast
            // to string.
            return owner.isProxy ? string.Empty : (string)owner.profileHero.ConfigHero.Display;
        }
    }
    public override DORTATIA.Config.AffinityID OwnerAffinity {
        get {
            // Proxy owners report Clear. Otherwise the owning hero's configured affinity is used.
            return owner.isProxy ? DORTATIA.Config.AffinityID.Clear : owner.profileHero.ConfigHero.AffinityId;
        }
    }
    /// <summary>
    /// Set in the constructor when any effect is ResetOnWaveClear. TryTrigger uses it to reset an
    /// active skill on a TurnEnd trigger whose value is 1.
    /// </summary>
    public bool resetsOnWaveClear {
        get;
        private set;
    }
    /// <summary>
    /// True when any configured trigger is Leadership. IsMeteredSkill also treats a Leadership
    /// trigger as ruling out a meter.
    /// </summary>
    public bool leadership {
        get;
        private set;
    }
    /// <summary>
    /// Returns a new list in which every PickGems activation comes first, in its original order,
    /// followed by the rest in order. Example: [Heal, PickA, Convert, PickB] builds as [Heal], then
    /// [PickA, Heal], then [PickA, Heal, Convert], then [PickA, PickB, Heal, Convert], because pick
    /// counts the PickGems already inserted. The stored boardActivations list is not changed.
    /// </summary>
    public override List<ConsumableBoardMechanic> GetBoardActivations()
    {
        List<ConsumableBoardMechanic> returnActivations = new List<ConsumableBoardMechanic>(this.boardActivations.Count);
        int pick = 0;
        foreach(ConsumableBoardMechanic activation in this.boardActivations) {
            if(activation.effect.Type == DORTATIA.Config.SkillEffectType.PickGems) {
                returnActivations.Insert((pick++), activation);
                continue;
            }
            returnActivations.Add(activation);
        }
        return returnActivations;
    }
    /// <summary>
    /// Meter value. It is clamped to ChargeMax by every charge method and set to 0 on first
    /// activation in TryTrigger.
    /// </summary>
    public float currentCharge {
        get;
        private set;
    }
    public float chargePercent {
        get {
            // Negative charge counts as 0, and ChargeMax is floored at 0.0001 so a zero maximum
            // never divides by zero. Example: 30 charge with ChargeMax 120 gives 0.25.
            return (Mathf.Max(currentCharge, 0f) / Mathf.Max((float)skill.ChargeMax, 0.0001f));
        }
    }
    /// <summary>
    /// Sum of the charge actually gained since the last TurnEnd, after clamping, so overflow past
    /// the maximum is not counted. TurnEnd zeroes it.
    /// </summary>
    public float chargeIncrease {
        get;
        private set;
    }
    public bool isReady {
        get {
            // A KO'd owner is never ready. Note that ChargeMax of 0 or less makes any non-KO'd
            // owner ready, even at zero charge.
            return !owner.isKOd && currentCharge >= skill.ChargeMax;
        }
    }
    /// <summary>
    /// Set only through SetKilled.
    /// </summary>
    public BattleEnemy lastKilled {
        get;
        private set;
    }
    public bool isReset {
        get {
            // Exact float comparison with 0. Discharge with a percent below 1 leaves a nonzero
            // remainder, so the skill does not count as reset.
            return currentCharge == 0;
        }
    }
    /// <summary>
    /// When true, ValidateHeroEffect accepts every effect. CanApplyToHero then depends only on the
    /// affinity and type filters and on the skill having at least one effect.
    /// </summary>
    public bool isMissionSkill {
        get;
        set;
    }
    /// <summary>
    /// double.MinValue for pow is the marker for using the configured Power. eturns is a lower bound
    /// on the active duration that the effects can only raise.
    /// </summary>
    public BattleHeroSkill(DORTATIA.Config.Skill pskill, BattleTeamHero who, double pow = double.MinValue, int eturns = 1)
    {
        owner = who;
        skill = pskill;
        // Only the exact marker pulls the configured Power. Any explicit value, including 0, is
        // used as given.
        if(pow == double.MinValue) {
            power = (float)pskill.Power;
        }
        else {
            power = pow;
        }
        // A fresh skill is not an instance. Only CreateSubSkills marks NewSkill spawns as
        // instances, which makes Reset kill them.
        IsInstance = false;
        battleActivations = new List<ConsumableBattleMechanic>();
        boardActivations = new List<ConsumableBoardMechanic>();
        pickedGems = new List<BoardGem>();
        candidateGems = new List<BoardGem>();
        resetsOnWaveClear = false;
        persistent = false;
        // Classifies the effects once. ResetOnWaveClear sets its flag. The listed one-shot types
        // (damage, turn increase, heals, gem and tile changes, icons, announce, assassinate,
        // dispels, event) leave persistent untouched. Any other type, for example ModifyAttack,
        // DefensePercent or ActiveTurns, marks the whole skill persistent, so a single such effect
        // is enough.
        foreach(var effect in pskill.SkillEffects) {
            switch(effect.Type) {
                case SkillEffectType.ResetOnWaveClear:
                {
                    resetsOnWaveClear = true;
                    break;
                }

                default:
                {
                    switch(effect.Type) {
                        case SkillEffectType.DamageSingleFlatPierce:
                        case SkillEffectType.DamageSingleAttackPercent:
                        case SkillEffectType.DamageSingleAttackPercentPierce:
                        case SkillEffectType.DamageSingleHealthPercent:
                        case SkillEffectType.DamageSingleHealthPercentPierce:
                        case SkillEffectType.DamageSingleGemsFlat:
                        case SkillEffectType.DamageSingleGemsFlatPierce:
                        case SkillEffectType.DamageMultipleFlat:
                        case SkillEffectType.DamageMultipleFlatPierce:
                        case SkillEffectType.DamageMultipleAttackPercent:
                        case SkillEffectType.DamageMultipleAttackPercentPierce:
                        case SkillEffectType.DamageMultipleHealthPercent:
                        case SkillEffectType.DamageMultipleHealthPercentPierce:
                        case SkillEffectType.DamageMultipleGemsFlat:
                        case SkillEffectType.DamageMultipleGemsFlatPierce:
                        case SkillEffectType.DamageSingleHPPercent:
                        case SkillEffectType.DamageSingleHPPercentPierce:
                        case SkillEffectType.DamageSingleRCVPercent:
                        case SkillEffectType.DamageSingleRCVPercentPierce:
                        case SkillEffectType.DamageMultipleHPPercent:
                        case SkillEffectType.DamageMultipleHPPercentPierce:
                        case SkillEffectType.DamageMultipleRCVPercent:
                        case SkillEffectType.DamageMultipleRCVPercentPierce:
                        case SkillEffectType.Damage:
                        case SkillEffectType.DamagePierce:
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
                        case SkillEffectType.Announce:
                        case SkillEffectType.Assassinate:
                        case SkillEffectType.DispelEnemySkills:
                        case SkillEffectType.DispelPlayerSkills:
                        case SkillEffectType.Event:
                        {
                            break;
                        }

                        default:
                        {
                            persistent = true;
                            break;
                        }
                    }
                    break;
                }
            }
        }
        // Leadership triggers set leadership, and Always triggers change nothing. Any other
        // trigger makes the skill activatable only when it charges by damage or by match, or has
        // ChargeMax of 0 or less. A skill with no triggers, or only Always and Leadership
        // triggers, stays non-activatable.
        leadership = false;
        activatable = false;
        foreach(var trigger in skill.SkillTriggers) {
            switch(trigger.Type) {
                case SkillTriggerType.Leadership:
                {
                    leadership = true;
                    break;
                }

                case SkillTriggerType.Always:
                {
                    break;
                }

                default:
                {
                    if(skill.ChargePerDamage != 0 || skill.ChargePerMatch != 0 || skill.ChargeMax <= 0) {
                        activatable = true;
                    }
                    break;
                }
            }
        }
        // effectiveTurns starts at eturns and each effect can only raise it through the Max calls.
        // For ActiveTurns, a negative Turns or Value becomes int.MaxValue before combining.
        // Example: eturns 1 and an effect with Turns 3 give 3, while an ActiveTurns effect with
        // Value -1 gives int.MaxValue.
        effectiveTurns = eturns;
        foreach(var effect in pskill.SkillEffects) {
            int turns = (int)effect.Turns;
            if(effect.Type == DORTATIA.Config.SkillEffectType.ActiveTurns) {
                if(turns < 0) {
                    turns = int.MaxValue;
                }
                var maxTurns = (int)effect.Value;
                if(maxTurns < 0) {
                    maxTurns = int.MaxValue;
                }
                effectiveTurns = Util.Max(maxTurns, turns, effectiveTurns);
            }
            else {
                effectiveTurns = Math.Max(effectiveTurns, turns);
            }
            // A MultiProc effect lets TryTrigger evaluate again while already activated. It also
            // makes AddConsumableActivations emit Deactivate right after queueing.
            if(effect.Type == DORTATIA.Config.SkillEffectType.MultiProc) {
                multiProc = true;
            }
        }
    }
    /// <summary>
    /// Each call starts a new visited set, so a later call queues everything reachable again.
    /// </summary>
    public override void LoadSkillAsset(AssetLoader loader)
    {
        HashSet<DORTATIA.Config.Skill> loaded = new HashSet<DORTATIA.Config.Skill>();
        LoadSkillAsset(skill, loader, loaded);
    }
    /// <summary>
    /// Queues the skill's GameObject assets and its icon sprite, then recurses into every skill
    /// named by NewSkill or SubSkill effects. The visited set stops cycles such as A spawning B
    /// spawning A, and stops skills shared by several effects from being queued twice.
    /// </summary>
    private static void LoadSkillAsset(DORTATIA.Config.Skill skill, AssetLoader loader, HashSet<DORTATIA.Config.Skill> loaded)
    {
        // avoid recursion
        if(loaded.Contains(skill)) {
            return;
        }
        loaded.Add(skill);
        foreach(string assetId in skill.AssetIds) {
            DORTATIA.Config.Asset asset = ConfigManager.Data.Assets[assetId];
            loader.AddSync<GameObject>(asset);
        }
        DORTATIA.Config.Asset icon = skill.IconAsset;
        loader.AddSync<Sprite>(icon);
        foreach(var effect in skill.SkillEffects) {
            if(effect.Type == SkillEffectType.NewSkill || effect.Type == SkillEffectType.SubSkill) {
                foreach(var skillId in effect.Skillids) {
                    Skill subSkill = ConfigManager.Data.Skills[skillId];
                    LoadSkillAsset(subSkill, loader, loaded);
                }
            }
        }
    }
    public List<GameObject> GetSkillPrefabs()
    {
        // Reads prefabs from the battle's preload cache by asset path, so the assets must have
        // been queued through LoadSkillAsset or LoadIconPrefabs first. The list follows the order
        // of AssetIds.
        List<GameObject> prefabs = new List<GameObject>();
        foreach(string assetId in skill.AssetIds) {
            DORTATIA.Config.Asset asset = ConfigManager.Data.Assets[assetId];
            GameObject prefab = BattleController.instance.GetFromPreloadCache<GameObject>(asset.AssetPath);
            prefabs.Add(prefab);
        }
        return prefabs;
    }
    public override GameObject GetFXPrefab()
    {
        // Returns the first prefab that carries a BoardGemFX on itself or any child, or null when
        // none does.
        foreach(GameObject prefab in GetSkillPrefabs()) {
            if(prefab.GetComponentInChildren<BoardGemFX>() != null) {
                return prefab;
            }
        }
        return null;
    }
    /// <summary>
    /// Each call starts a new visited set, so a later call queues everything reachable again.
    /// </summary>
    public override void LoadIconPrefabs(AssetLoader loader)
    {
        HashSet<DORTATIA.Config.Skill> loaded = new HashSet<DORTATIA.Config.Skill>();
        LoadIconPrefabs(skill, loader, loaded);
    }
    /// <summary>
    /// Walks the same sub-skill graph as LoadSkillAsset, guarded by the same visited set. It queues
    /// AssetIds again, plus the board FX asset and each effect's icon prefab and sprite, but not
    /// the skill's IconAsset.
    /// </summary>
    private static void LoadIconPrefabs(DORTATIA.Config.Skill skill, AssetLoader loader, HashSet<DORTATIA.Config.Skill> loaded)
    {
        // avoid recursion
        if(loaded.Contains(skill)) {
            return;
        }
        loaded.Add(skill);
        foreach(string assetId in skill.AssetIds) {
            DORTATIA.Config.Asset asset = ConfigManager.Data.Assets[assetId];
            loader.AddSync<GameObject>(asset);
        }
        // The board FX asset is loaded only when the field is marked set and is also non-empty.
        if(skill.__isset.boardFXAssetId) {
            if(!string.IsNullOrEmpty(skill.BoardFXAssetId)) {
                DORTATIA.Config.Asset boardFXAsset = ConfigManager.Data.Assets[skill.BoardFXAssetId];
                loader.AddSync<GameObject>(boardFXAsset);
            }
        }
        foreach(var effect in skill.SkillEffects) {
            if(!string.IsNullOrEmpty(effect.Icon)) {
                DORTATIA.Config.Asset asset = ConfigManager.Data.Assets[effect.Icon];
                loader.AddSync<GameObject>(asset);
            }
            if(!string.IsNullOrEmpty(effect.Sprite)) {
                DORTATIA.Config.Asset asset = ConfigManager.Data.Assets[effect.Sprite];
                loader.AddSync<Sprite>(asset);
            }
            if(effect.Type == SkillEffectType.NewSkill || effect.Type == SkillEffectType.SubSkill) {
                foreach(var skillId in effect.Skillids) {
                    Skill subSkill = ConfigManager.Data.Skills[skillId];
                    LoadIconPrefabs(subSkill, loader, loaded);
                }
            }
        }
    }
    public GameObject GetIconPrefab(DORTATIA.Config.SkillEffect effect)
    {
        // Only effects with an Icon asset have an icon prefab. Other effects log an error and
        // return null.
        if(string.IsNullOrEmpty(effect.Icon)) {
            Debug.LogError("Trying to get icon from non-icon effect in " + skill.Display);
            return null;
        }
        DORTATIA.Config.Asset asset = ConfigManager.Data.Assets[effect.Icon];
        GameObject prefab = BattleController.instance.GetFromPreloadCache<GameObject>(asset.AssetPath);
        Debug.Log("Instantiating Icon for skill:" + prefab.name + " " + skill.Display);
        return prefab;
    }
    /// <summary>
    /// Builds sub-skills for every id in a SubSkill or NewSkill effect. For each id, the targeting
    /// mode is fixed by the effect: vsHeroes above 0 picks heroes, otherwise vsEnemies above 0
    /// picks enemies, otherwise Count copies are made with at least 1. The new skills are then
    /// linked to this skill or to the mission proxy hero before the list is returned.
    /// </summary>
    public override List<AbstractSkill> CreateSubSkills(DORTATIA.Config.SkillEffect effect)
    {
        var subSkills = new List<AbstractSkill>();
        for(int i = 0, e = effect.Skillids.Count; i < e; i++) {
            var skillId = effect.Skillids[i];
            // Power per sub-skill comes from the effect's Power list by index, falling back to
            // index 0 when the list is shorter. Example: ids [a, b, c] with Power [2, 5] give a 2,
            // b 5 and c 2. Without a set Power list, the parent's power is used.
            var spower = power;
            if(effect.__isset.power && effect.Power.Count > 0) {
                spower = (float)effect.Power[(i < effect.Power.Count ? i : 0)];
            }
            var duration = 1;
            if(effect.__isset.duration) {
                duration = (int)effect.Duration;
            }
            var config = ConfigManager.Data.Skills[skillId];
            var vsHeroes = (int)effect.VsHeroes;
            var vsEnemies = (int)effect.VsEnemies;
            // vsHeroes, vsEnemies and count are recomputed for each id, so every id gets the full
            // number of targets.
            var count = Mathf.Max(1, (int)effect.Count);
            if(vsHeroes > 0) {
                // Candidates are living heroes that pass this parent skill's hero filters, not the
                // sub-skill's own filters, in shuffled order.
                var targets = new Queue<BattleTeamHero>(owner.battle.teamHeroes.Where((h2) => {
                    return !h2.isKOd && CanApplyToHero(h2);
                }).ToList().Shuffle());
                // Stops at vsHeroes or when the queue empties. NewSkill dequeues once per
                // sub-skill, so vsHeroes 3 with 2 eligible heroes gives 2 sub-skills. A SubSkill
                // whose parent already has a hero target reuses it without dequeuing, so it makes
                // vsHeroes copies.
                for(; vsHeroes > 0 && targets.Count > 0; vsHeroes--) {
                    var sub = new BattleHeroSkill(config, owner, spower, duration);
                    switch(effect.Type) {
                        case SkillEffectType.SubSkill:
                        {
                            if(hasHeroTarget) {
                                sub.SetHeroTarget(heroTarget);
                                sub.hasHeroTarget = true;
                            }
                            else {
                                sub.SetHeroTarget(targets.Dequeue());
                                sub.hasHeroTarget = true;
                            }
                            // A SubSkill always copies the parent's enemy target, but flags it as
                            // locked only when the parent had one locked.
                            if(hasEnemyTarget) {
                                sub.SetEnemyTarget(enemyTarget);
                                sub.hasEnemyTarget = true;
                            }
                            else {
                                sub.SetEnemyTarget(enemyTarget);
                            }
                            break;
                        }

                        case SkillEffectType.NewSkill:
                        {
                            sub.SetHeroTarget(targets.Dequeue());
                            sub.hasHeroTarget = true;
                            break;
                        }
                    }
                    subSkills.Add(sub);
                }
            }
            else {
                if(vsEnemies > 0) {
                    // Enemy candidates are filtered only by remaining health, not by
                    // CanApplyToEnemy, and are shuffled.
                    IList<BattleEnemy> targets = owner.battle.currentWave.enemies.Where((e3) => {
                        return (e3.currentHealthPoints > 0);
                    }).ToList().Shuffle();
                    // Moves the battle's selected enemy to the front so it is dequeued first.
                    if(targets.Contains(owner.battle.selectedEnemy)) {
                        targets.Remove(owner.battle.selectedEnemy);
                        targets.Insert(0, owner.battle.selectedEnemy);
                    }
                    for(var targetQueue = new Queue<BattleEnemy>(targets); vsEnemies > 0 && targetQueue.Count > 0; vsEnemies--) {
                        var sub = new BattleHeroSkill(config, owner, spower, duration);
                        switch(effect.Type) {
                            case SkillEffectType.SubSkill:
                            {
                                // A locked parent hero target is passed on. A locked parent enemy
                                // target is reused without dequeuing, otherwise each sub-skill
                                // takes the next enemy from the queue.
                                if(hasHeroTarget) {
                                    sub.SetHeroTarget(heroTarget);
                                    sub.hasHeroTarget = true;
                                }
                                if(hasEnemyTarget) {
                                    sub.SetEnemyTarget(enemyTarget);
                                    sub.hasEnemyTarget = true;
                                }
                                else {
                                    sub.SetEnemyTarget(targetQueue.Dequeue());
                                    sub.hasEnemyTarget = true;
                                }
                                break;
                            }

                            case SkillEffectType.NewSkill:
                            {
                                sub.SetEnemyTarget(targetQueue.Dequeue());
                                sub.hasEnemyTarget = true;
                                break;
                            }
                        }
                        subSkills.Add(sub);
                    }
                }
                else {
                    // Untargeted mode makes count copies. SubSkill copies inherit both targets and
                    // both lock flags. NewSkill copies get no target.
                    for(; count > 0; count--) {
                        var sub = new BattleHeroSkill(config, owner, spower, duration);
                        if(effect.Type == SkillEffectType.SubSkill) {
                            sub.SetHeroTarget(heroTarget);
                            sub.SetEnemyTarget(enemyTarget);
                            sub.hasHeroTarget = hasHeroTarget;
                            sub.hasEnemyTarget = hasEnemyTarget;
                        }
                        subSkills.Add(sub);
                    }
                }
            }
        }
        // SubSkill results become children of this skill and join the owner's skill list, so Reset
        // cascades to them and Kill removes them. NewSkill results join the mission proxy hero and
        // are flagged as instances, so their own Reset later removes them.
        foreach(var subSkill in subSkills) {
            switch(effect.Type) {
                case SkillEffectType.SubSkill:
                {
                    this.children.Add(subSkill);
                    subSkill.parent = this;
                    owner.AddSkill((BattleHeroSkill)subSkill);
                    break;
                }

                case SkillEffectType.NewSkill:
                {
                    owner.battle.missionProxyHero.AddSkill((BattleHeroSkill)subSkill);
                    subSkill.IsInstance = true;
                    break;
                }
            }
        }
        return subSkills;
    }
    public bool Charge(MatchGroup match)
    {
        // The gem count is recorded first, even when the meter is already full.
        AddGemCount(match.matchLength);
        if(currentCharge >= skill.ChargeMax) {
            return false;
        }
        // A match charges the skill when its affinity equals ChargeAffinityId. When
        // ChargeAffinityId is 0, a match of the owner hero's affinity charges it instead. Example:
        // ChargeMax 100, ChargePerMatch 8, charge 80 and a match of 4 give 80 + 32, clamped to
        // 100, and chargeIncrease grows by 20. The method returns true even when ChargePerMatch is
        // 0 and nothing is added.
        if(match.affinity.AffinityId == skill.ChargeAffinityId || (skill.ChargeAffinityId == 0 && match.affinity.AffinityId == owner.profileHero.ConfigHero.AffinityId)) {
            float incr = skill.ChargePerMatch * match.matchLength;
            float c = currentCharge;
            currentCharge = Mathf.Min((float)skill.ChargeMax, currentCharge + incr);
            chargeIncrease += currentCharge - c;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Grants a fraction of ChargeMax for a gem of the charging affinity, using the same affinity
    /// rule as match charging. Example: percent 0.25 with ChargeMax 120 adds 30, clamped to the
    /// maximum.
    /// </summary>
    public bool Charge(DORTATIA.Config.AffinityID gemAffinity, float percent)
    {
        if(currentCharge >= skill.ChargeMax) {
            return false;
        }
        if(gemAffinity == skill.ChargeAffinityId || (skill.ChargeAffinityId == 0 && gemAffinity == owner.profileHero.ConfigHero.AffinityId)) {
            float incr = skill.ChargeMax * percent;
            float c = currentCharge;
            currentCharge = Mathf.Min((float)skill.ChargeMax, currentCharge + incr);
            chargeIncrease += currentCharge - c;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Fills the meter at once, but only for skills that charge by match or damage. The full gap is
    /// added to chargeIncrease.
    /// </summary>
    public bool ChargeToMax()
    {
        if(currentCharge >= skill.ChargeMax) {
            return false;
        }
        if(skill.ChargePerDamage == 0 && skill.ChargePerMatch == 0) {
            return false;
        }
        float c = currentCharge;
        currentCharge = skill.ChargeMax;
        chargeIncrease += currentCharge - c;
        return true;
    }
    /// <summary>
    /// Adds the flat ChargePerDamage for each hit, clamped to ChargeMax. It refuses when the meter
    /// is full or the skill does not charge on damage.
    /// </summary>
    public bool ChargeOnDamage(Battle battle, BattleEnemy damager)
    {
        if(currentCharge >= skill.ChargeMax) {
            return false;
        }
        if(skill.ChargePerDamage > 0) {
            float c = currentCharge;
            currentCharge = Mathf.Min((float)skill.ChargeMax, currentCharge + (float)skill.ChargePerDamage);
            chargeIncrease += currentCharge - c;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Scales the charge down by the given fraction. Example: 60 charge with percent 0.5 leaves 30,
    /// and percent 1 leaves 0. chargeIncrease is not changed.
    /// </summary>
    public bool Discharge(float percent)
    {
        if(skill.ChargeMax > 0 && currentCharge > 0) {
            currentCharge = currentCharge * (1.0f - percent);
            return true;
        }
        return false;
    }
    public bool TurnEnd()
    {
        // A skill locked on an enemy that has died is dispelled first. That leaves activated
        // false, so the expiry check below is skipped and the call returns false.
        if(this.hasEnemyTarget && this.enemyTarget.currentHealthPoints <= 0) {
            this.Dispel();
        }
        chargeIncrease = 0;
        // turnCount is advanced and the per-turn flags are cleared before the expiry check.
        turnCount++;
        activatedThisTurn = false;
        if(activated) {
            CleanUpGems();
            // The skill expires once activeTurns reaches effectiveTurns, unless PersistForGems
            // keeps it. The return value is true only for that expiry.
            if(activeTurns >= effectiveTurns && !PersistForGems()) {
                Reset();
                return true;
            }
        }
        return false;
    }
    public override void Dispel()
    {
        // Reset clears battleActivations only when the skill was activated. Dispel clears them in
        // every case and always emits Dispel, even for a skill that was not active.
        Reset();
        // Remove any activations this skill might have been booked for.
        battleActivations.Clear();
        AddProxyEvent("Dispel");
    }
    public override void Reset()
    {
        // Deactivate is emitted only for a skill that was active, so resetting an idle skill emits
        // no event.
        if(activated) {
            // Remove any activations this skill might have been booked for.
            battleActivations.Clear();
            AddProxyEvent("Deactivate");
        }
        activated = false;
        needsAnnounce = false;
        activationResponse = false;
        activatedThisTurn = false;
        turnCount = 0;
        lastAttack = 0;
        lastDamage = 0;
        lastGemCount = 0;
        lastTarget = null;
        pickedGems.Clear();
        candidateGems.Clear();
        // Children spawned by SubSkill effects are reset with their parent.
        foreach(var childSkill in children) {
            childSkill.Reset();
        }
        // Instances spawned by NewSkill remove themselves after resetting.
        if(IsInstance) {
            Kill();
        }
    }
    internal override void Kill()
    {
        // Only instances are removed: their SubSkill children leave the owner's list and the
        // instance leaves the mission proxy hero. Kill does nothing for a skill that is not an
        // instance.
        if(IsInstance) {
            foreach(var childSkill in children) {
                owner.RemoveSkill((BattleHeroSkill)childSkill);
            }
            owner.battle.missionProxyHero.RemoveSkill(this);
        }
    }
    /// <summary>
    /// The stored value is exposed to expressions as DAM by LoadExpressionContext.
    /// </summary>
    public void SetLastDamage(float damage)
    {
        lastDamage = damage;
    }
    public bool DamageReceived(Battle battle, BattleEnemy enemy)
    {
        // Uses the enemy's attack points as the damage value, stores it as lastDamage, and fires a
        // PlayerDamaged trigger carrying the enemy's affinity.
        float damage = enemy.attackPoints;
        lastDamage = damage;
        if(TryTrigger(battle, SkillTriggerType.PlayerDamaged, damage, enemy.enemy.AffinityId, string.Empty)) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Probe used before triggering. It reports false for any activated skill, even a multi-proc
    /// one, and evaluates without vsTarget. It leaves this skill's own fields unchanged.
    /// </summary>
    public bool CanTrigger(Battle battle, SkillTriggerType skillEvent, double value = 0d, DORTATIA.Config.AffinityID affinity = DORTATIA.Config.AffinityID._NONE, string eventname = "")
    {
        if(activated) {
            return false;
        }
        return skill.Evaluate(null, battle, this, skillEvent, value, affinity, eventname);
    }
    /// <summary>
    /// Order matters. The exclusivity check, then expiry cleanup, then evaluation and activation,
    /// then the special cases for skills that are already active. The method returns true only when
    /// evaluation succeeds.
    /// </summary>
    public bool TryTrigger(Battle battle, SkillTriggerType skillEvent, double value = 0d, DORTATIA.Config.AffinityID affinity = DORTATIA.Config.AffinityID._NONE, string eventname = "")
    {
        // An exclusive skill cannot fire while any other active skill shares one of its types.
        if(skill.Exclusive) {
            // check for already active exclusives and fail if found.
            foreach(var tskill in battle.GetActiveSkills()) {
                if(tskill == this) {
                    continue;
                }
                if(tskill.skill.Types.ContainsAny(skill.Types)) {
                    return false;
                }
            }
        }
        if(activated) {
            // Remove activation if inactive due to an external pick gem effect.
            CleanUpGems();
            // Uses a strict greater-than, unlike the greater-or-equal in TurnEnd, to drop an
            // activation that has outlived effectiveTurns before evaluating again.
            if(activeTurns > effectiveTurns && !PersistForGems()) {
                Reset();
            }
        }
        if(!activated || multiProc) {
            // Before anything, attempt to activate the skill if not already activated.
            if(skill.Evaluate(null, battle, this, skillEvent, value, affinity, eventname, vsTarget)) {
                owner.battle.POWPlayerSkillActivation(this);
                // Only the first activation zeroes the charge, records the activation turn and
                // snapshots effect lifetimes. Multi-proc re-fires skip this block.
                if(!activated) {
                    activated = true;
                    currentCharge = 0f;
                    turnActivated = turnCount;
                    // Grab the effect counts (turnsRemaining) for the activate once here.
                    foreach(var e in skill.SkillEffects) {
                        // Lifetime snapshot for each effect. For ActiveTurns, negative becomes
                        // unbounded while 0 stays 0. For other effects, Turns of 0 becomes
                        // unbounded. Example: Turns 2 stays 2, Turns 0 becomes int.MaxValue.
                        e.StaticTurns = (int)e.Turns;
                        if(e.Type == SkillEffectType.ActiveTurns) {
                            if(e.StaticTurns < 0) {
                                e.StaticTurns = int.MaxValue;
                            }
                        }
                        else {
                            if((int)e.Turns == 0) {
                                e.StaticTurns = int.MaxValue;
                            }
                        }
                    }
                }
                // For damage-dealt triggers, the damage value is kept as lastAttack.
                switch(skillEvent) {
                    case SkillTriggerType.TeamDamageDealt:
                    {
                        lastAttack = (float)value;
                        break;
                    }

                    case SkillTriggerType.HeroDamageDealt:
                    {
                        lastAttack = (float)value;
                        break;
                    }
                }
                AddProxyEvent("Activate");
                AddConsumableActivations(skillEvent);
                return true;
            }
        }
        // A skill that is already active and not multi-proc handles some events without
        // evaluating. TurnBegin queues its activations again unless it activated this turn.
        // TurnEnd with value 1 resets a resetsOnWaveClear skill. HeroWillAttack emits HeroAttack.
        // All of these return false.
        if(activated && !multiProc) {
            // Otherwise, activated skills have some special cases
            switch(skillEvent) {
                case SkillTriggerType.TurnBegin:
                {
                    if(!activatedThisTurn) {
                        AddProxyEvent("TurnBegin");
                        AddConsumableActivations(skillEvent);
                    }
                    break;
                }

                case SkillTriggerType.TurnEnd:
                {
                    // this allows a resetsOnWaveClear skill to dispel the charge but still activate
                    if(value == 1 && resetsOnWaveClear) {
                        Reset();
                    }
                    break;
                }

                case SkillTriggerType.HeroWillAttack:
                {
                    AddProxyEvent("HeroAttack");
                    break;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// The battle's form of TryTrigger: the event number is a SkillTriggerType, and vs is the hero
    /// or enemy whose event it is.
    /// </summary>
    public override bool TryTrigger(int skillEvent, double value = 0, DORTATIA.Config.AffinityID affinity = 0, string eventname = "", IExpressionContextProvider vs = null)
    {
        // Stores the event's hero or enemy before delegating, so Evaluate can read it. The value
        // stays until the next call replaces it.
        vsTarget = vs;
        return TryTrigger(battle, (SkillTriggerType)skillEvent, value, affinity, eventname);
    }
    /// <summary>
    /// An activating skill emits a HeroSkill trigger for the skill type to the triggering skill;
    /// with limitToTarget the two must aim at the same enemy (or the same hero).
    /// </summary>
    public bool EmitsActivationTrigger(AbstractSkill triggeringSkill, string skillType, bool limitToTarget = false)
    {
        // The skill emits the trigger only if its own types include skillType.
        if(!skill.Types.Contains(skillType)) {
            return false;
        }
        if(limitToTarget) {
            // With limitToTarget, a triggering skill that has an enemy target decides by matching
            // enemy targets. Otherwise a matching hero target is needed, and a triggering skill
            // with neither kind of target gets false.
            if(triggeringSkill.hasEnemyTarget) {
                return triggeringSkill.enemyTarget == enemyTarget;
            }
            return triggeringSkill.hasHeroTarget && triggeringSkill.heroTarget == heroTarget;
        }
        return true;
    }
    public BattleEnemy FindTarget(Battle battle)
    {
        // Returns the first enemy, in wave order, that this skill can apply to, or null when there
        // is none.
        foreach(var enemy in battle.currentWave.enemies) {
            if(CanApplyToEnemy(enemy)) {
                return enemy;
            }
        }
        return null;
    }
    // A skill knows when it is activated, thus knows when to reset.
    // A battle knows when it is being damaged, thus knows when to ask a skill for a change in the damage value.
    // Thus.... a skill can be queried for activation, and resetted upon deactivation.
    /// <summary>
    /// Spawned instances queue actions only on their activation turn.
    /// </summary>
    public void AddConsumableActivations(SkillTriggerType skillEvent)
    {
        // Instances queue nothing after their activation turn, even when TurnBegin calls this
        // again.
        if(!this.activatedThisTurn && this.IsInstance) {
            return;
        }
        foreach(var effect in skill.SkillEffects) {
            // Effects that SkillEffectActive rejects are skipped entirely, including the
            // synthesized Event below.
            if(!SkillEffectActive(effect)) {
                continue;
            }
            // An effect carrying an Event name, other than Event or FlyOff, first queues a new
            // Event effect with that name ahead of its own activation.
            if(!string.IsNullOrEmpty(effect.Event) && effect.Type != SkillEffectType.Event && effect.Type != SkillEffectType.FlyOff) {
                var eventEffect = DORTATIA.Config.SkillEffect.GetSkillEffect(SkillEffectType.Event);
                eventEffect.Event = effect.Event;
                battleActivations.Add(new ConsumableBattleMechanic(eventEffect, this));
            }
            switch(effect.Type) {
                case SkillEffectType.ModifyAttack:
                {
                    // The ATK modifier is added only on the activation turn. It goes to the locked
                    // hero target when there is one, otherwise to the owner.
                    if(this.activatedThisTurn) {
                        if(this.hasHeroTarget && this.heroTarget != null) {
                            this.heroTarget.AddModifier(this, DORTATIA.Config.HeroStat.ATK, (float)effect.Value, 0f);
                        }
                        else {
                            this.owner.AddModifier(this, DORTATIA.Config.HeroStat.ATK, (float)effect.Value, 0f);
                        }
                    }
                    break;
                }

                case SkillEffectType.ModifyHeroesRecoveryPercent:
                {
                    // Adds the RCV modifier on the activation turn to every team hero that passes
                    // CanApplyToHero.
                    if(this.activatedThisTurn) {
                        foreach(var hero in this.owner.battle.teamHeroes) {
                            if(CanApplyToHero(hero)) {
                                hero.AddModifier(this, DORTATIA.Config.HeroStat.RCV, (float)effect.Value, 0f);
                            }
                        }
                    }
                    break;
                }

                case SkillEffectType.Blind:
                {
                    // Blind is rolled but not queued. The rolled state stays on the effect.
                    effect.Roll();
                    break;
                }

                case SkillEffectType.Damage:
                case SkillEffectType.DamagePierce:
                case SkillEffectType.DamageSingleFlat:
                case SkillEffectType.DamageSingleFlatPierce:
                case SkillEffectType.DamageSingleAttackPercent:
                case SkillEffectType.DamageSingleAttackPercentPierce:
                case SkillEffectType.DamageSingleHealthPercent:
                case SkillEffectType.DamageSingleHealthPercentPierce:
                case SkillEffectType.DamageSingleGemsFlat:
                case SkillEffectType.DamageSingleGemsFlatPierce:
                case SkillEffectType.DamageSingleHPPercent:
                case SkillEffectType.DamageSingleHPPercentPierce:
                case SkillEffectType.DamageSingleRCVPercent:
                case SkillEffectType.DamageSingleRCVPercentPierce:
                case SkillEffectType.DamageMultipleHPPercent:
                case SkillEffectType.DamageMultipleHPPercentPierce:
                case SkillEffectType.DamageMultipleRCVPercent:
                case SkillEffectType.DamageMultipleRCVPercentPierce:
                case SkillEffectType.DamageMultipleFlat:
                case SkillEffectType.DamageMultipleFlatPierce:
                case SkillEffectType.DamageMultipleAttackPercent:
                case SkillEffectType.DamageMultipleAttackPercentPierce:
                case SkillEffectType.DamageMultipleHealthPercent:
                case SkillEffectType.DamageMultipleHealthPercentPierce:
                case SkillEffectType.DamageMultipleGemsFlat:
                case SkillEffectType.DamageMultipleGemsFlatPierce:
                case SkillEffectType.Assassinate:
                case SkillEffectType.DispelEnemySkills:
                case SkillEffectType.DispelPlayerSkills:
                case SkillEffectType.FlyOff:
                case SkillEffectType.Event:
                {
                    // Damage-type and dispel effects are rolled, then queued for the battle only.
                    effect.Roll();
                    battleActivations.Add(new ConsumableBattleMechanic(effect, this));
                    break;
                }

                case SkillEffectType.TurnIncreaseSingle:
                case SkillEffectType.TurnIncreaseMultiple:
                case SkillEffectType.IgnoreDefenseFlat:
                case SkillEffectType.IgnoreDefensePercent:
                case SkillEffectType.DefensePercent:
                {
                    // These effects are queued for both the battle and the board.
                    battleActivations.Add(new ConsumableBattleMechanic(effect, this));
                    boardActivations.Add(new ConsumableBoardMechanic(effect, this));
                    break;
                }

                case SkillEffectType.NewSkill:
                {
                    // Spawning effects queue a board activation only when activationResponse is
                    // set.
                    if(this.activationResponse) {
                        boardActivations.Add(new ConsumableBoardMechanic(effect, this));
                    }
                    break;
                }

                case SkillEffectType.SubSkill:
                {
                    if(this.activationResponse) {
                        boardActivations.Add(new ConsumableBoardMechanic(effect, this));
                    }
                    break;
                }

                case SkillEffectType.GemPoison:
                case SkillEffectType.GemHeal:
                case SkillEffectType.GemLeech:
                case SkillEffectType.GemPetrify:
                case SkillEffectType.GemBomb:
                case SkillEffectType.GemCharge:
                case SkillEffectType.TilePoison:
                case SkillEffectType.TileHeal:
                case SkillEffectType.TileArmor:
                case SkillEffectType.TileInfected:
                case SkillEffectType.TilePunchout:
                case SkillEffectType.BattleIcon:
                case SkillEffectType.EnemyIcon:
                case SkillEffectType.HealthIcon:
                case SkillEffectType.HeroIcon:
                {
                    // only trigger an additional board action for the current activation (deactivation being next turn)
                    if(this.activatedThisTurn) {
                        boardActivations.Add(new ConsumableBoardMechanic(effect, this));
                    }
                    break;
                }

                case SkillEffectType.Announce:
                {
                    if(this.activationResponse) {
                        boardActivations.Add(new ConsumableBoardMechanic(effect, this));
                    }
                    break;
                }

                // Heals, defense, pick, destroy, convert, place and shuffle queue a board
                // activation on every call, including TurnBegin re-queues of an active skill.
                case SkillEffectType.HealPlayerPercent:
                case SkillEffectType.HealHeroPercent:
                case SkillEffectType.HealAttackPercent:
                case SkillEffectType.HealFlat:
                case SkillEffectType.HealGems:
                case SkillEffectType.DefenseFlat:
                case SkillEffectType.HealEnemyPercent:
                case SkillEffectType.HealEnemyFlat:
                case SkillEffectType.PickGems:
                case SkillEffectType.DestroyGems:
                case SkillEffectType.ConvertGem:
                case SkillEffectType.PlaceGem:
                case SkillEffectType.Shuffle:
                {
                    boardActivations.Add(new ConsumableBoardMechanic(effect, this));
                    break;
                }
            }
        }
        // A multi-proc skill emits Deactivate right after queueing.
        if(multiProc) {
            AddProxyEvent("Deactivate");
        }
    }
    public override bool CanApplyToEnemy(BattleEnemy enemy)
    {
        // Null, proxy and dead enemies are never valid.
        if(enemy == null) {
            return false;
        }
        if(enemy.IsProxy) {
            return false;
        }
        if(enemy.currentHealthPoints <= 0) {
            return false;
        }
        // The affinity and type filters read the config of the enemy's hero asset. The type filter
        // passes when it overlaps either that config's types or the enemy's own types. An empty
        // set means no filter.
        DORTATIA.Config.Hero heroConfig = ConfigManager.Data.Heroes[enemy.enemy.HeroAssetId];
        if(skill.ApplyEnemyAffinitySet.Count > 0 && !skill.ApplyEnemyAffinitySet.Contains(heroConfig.AffinityId)) {
            return false;
        }
        if(skill.ApplyEnemyTypeSet.Count > 0 && !(skill.ApplyEnemyTypeSet.Overlaps(heroConfig.HeroTypeIdsSet) || skill.ApplyEnemyTypeSet.Overlaps(enemy.enemy.HeroTypeIdsSet))) {
            return false;
        }
        // If any effects are valid for this application, then allow applying to this enemy.
        foreach(var effect in skill.SkillEffects) {
            if(!SkillEffectActive(effect)) {
                continue;
            }
            if(ValidateEnemyEffect(effect)) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Uses the same filters as CanApplyToEnemy, but skips the proxy check and the effect check,
    /// and can allow dead enemies through allowDead.
    /// </summary>
    public bool CanTargetEnemy(BattleEnemy enemy, bool allowDead = false)
    {
        if(enemy == null) {
            return false;
        }
        if(!allowDead && enemy.currentHealthPoints <= 0) {
            return false;
        }
        DORTATIA.Config.Hero heroConfig = ConfigManager.Data.Heroes[enemy.enemy.HeroAssetId];
        if(skill.ApplyEnemyAffinitySet.Count > 0 && !skill.ApplyEnemyAffinitySet.Contains(heroConfig.AffinityId)) {
            return false;
        }
        if(skill.ApplyEnemyTypeSet.Count > 0 && !(skill.ApplyEnemyTypeSet.Overlaps(heroConfig.HeroTypeIdsSet) || skill.ApplyEnemyTypeSet.Overlaps(enemy.enemy.HeroTypeIdsSet))) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// Whitelist of effect types that act on or against an enemy. Any other type, such as heals,
    /// gem and tile effects, ModifyAttack, MultiStrike or spawning effects, returns false.
    /// </summary>
    private bool ValidateEnemyEffect(DORTATIA.Config.SkillEffect effect)
    {
        switch(effect.Type) {
            case SkillEffectType.Damage:
            {
                return true;
            }

            case SkillEffectType.DamagePierce:
            {
                return true;
            }

            case SkillEffectType.DamageSingleFlat:
            {
                return true;
            }

            case SkillEffectType.DamageSingleFlatPierce:
            {
                return true;
            }

            case SkillEffectType.DamageSingleAttackPercent:
            {
                return true;
            }

            case SkillEffectType.DamageSingleAttackPercentPierce:
            {
                return true;
            }

            case SkillEffectType.DamageSingleHealthPercent:
            {
                return true;
            }

            case SkillEffectType.DamageSingleHealthPercentPierce:
            {
                return true;
            }

            case SkillEffectType.DamageSingleGemsFlat:
            {
                return true;
            }

            case SkillEffectType.DamageSingleGemsFlatPierce:
            {
                return true;
            }

            case SkillEffectType.DamageSingleHPPercent:
            {
                return true;
            }

            case SkillEffectType.DamageSingleHPPercentPierce:
            {
                return true;
            }

            case SkillEffectType.DamageSingleRCVPercent:
            {
                return true;
            }

            case SkillEffectType.DamageSingleRCVPercentPierce:
            {
                return true;
            }

            case SkillEffectType.DamageMultipleHPPercent:
            {
                return true;
            }

            case SkillEffectType.DamageMultipleHPPercentPierce:
            {
                return true;
            }

            case SkillEffectType.DamageMultipleRCVPercent:
            {
                return true;
            }

            case SkillEffectType.DamageMultipleRCVPercentPierce:
            {
                return true;
            }

            case SkillEffectType.DamageMultipleFlat:
            {
                return true;
            }

            case SkillEffectType.DamageMultipleFlatPierce:
            {
                return true;
            }

            case SkillEffectType.DamageMultipleAttackPercent:
            {
                return true;
            }

            case SkillEffectType.DamageMultipleAttackPercentPierce:
            {
                return true;
            }

            case SkillEffectType.DamageMultipleHealthPercent:
            {
                return true;
            }

            case SkillEffectType.DamageMultipleHealthPercentPierce:
            {
                return true;
            }

            case SkillEffectType.DamageMultipleGemsFlat:
            {
                return true;
            }

            case SkillEffectType.DamageMultipleGemsFlatPierce:
            {
                return true;
            }

            case SkillEffectType.DefensePercent:
            {
                return true;
            }

            case SkillEffectType.TurnIncreaseSingle:
            {
                return true;
            }

            case SkillEffectType.TurnIncreaseMultiple:
            {
                return true;
            }

            case SkillEffectType.IgnoreDefenseFlat:
            {
                return true;
            }

            case SkillEffectType.IgnoreDefensePercent:
            {
                return true;
            }

            case SkillEffectType.BaseSelfFlat:
            {
                return true;
            }

            case SkillEffectType.BaseSelfPercent:
            {
                return true;
            }

            case SkillEffectType.BaseTeamFlat:
            {
                return true;
            }

            case SkillEffectType.BaseTeamPercent:
            {
                return true;
            }

            case SkillEffectType.CriticalSelfFlat:
            {
                return true;
            }

            case SkillEffectType.CriticalSelfPercent:
            {
                return true;
            }

            case SkillEffectType.CriticalTeamFlat:
            {
                return true;
            }

            case SkillEffectType.CriticalTeamPercent:
            {
                return true;
            }

            case SkillEffectType.TeamUpSelfFlat:
            {
                return true;
            }

            case SkillEffectType.TeamUpSelfPercent:
            {
                return true;
            }

            case SkillEffectType.TeamUpTeamFlat:
            {
                return true;
            }

            case SkillEffectType.TeamUpTeamPercent:
            {
                return true;
            }

            case SkillEffectType.AllSelfFlat:
            {
                return true;
            }

            case SkillEffectType.AllSelfPercent:
            {
                return true;
            }

            case SkillEffectType.AllTeamFlat:
            {
                return true;
            }

            case SkillEffectType.AllTeamPercent:
            {
                return true;
            }

            case SkillEffectType.ModifyAffinityMultiplier:
            {
                return true;
            }

            case SkillEffectType.Blind:
            {
                return true;
            }

            case SkillEffectType.Dodge:
            {
                return true;
            }

            case SkillEffectType.ConvertDamage:
            {
                return true;
            }

            case SkillEffectType.Assassinate:
            {
                return true;
            }

            case SkillEffectType.Event:
            {
                return true;
            }

            case SkillEffectType.DispelEnemySkills:
            {
                return true;
            }

            case SkillEffectType.DispelPlayerSkills:
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// The filters read the hero's config, and an empty set passes. The effect check looks at every
    /// effect, active or not.
    /// </summary>
    public override bool CanApplyToHero(BattleTeamHero hero)
    {
        if(skill.ApplyHeroAffinitySet.Count > 0 && !skill.ApplyHeroAffinitySet.Contains(hero.profileHero.ConfigHero.AffinityId)) {
            return false;
        }
        if(skill.ApplyHeroTypeSet.Count > 0 && !skill.ApplyHeroTypeSet.Overlaps(hero.profileHero.ConfigHero.HeroTypeIdsSet)) {
            return false;
        }
        // If any effects are valid for this application, then allow applying to this hero.
        foreach(var effect in skill.SkillEffects) {
            if(ValidateHeroEffect(effect, hero)) {
                return true;
            }
        }
        return false;
    }
    private bool ValidateHeroEffect(DORTATIA.Config.SkillEffect effect, BattleTeamHero hero)
    {
        // Mission skills accept every effect for every hero.
        if(isMissionSkill) {
            return true;
        }
        // Self variants apply only to the owner, team variants to any hero. Types not listed,
        // including every damage type, return false. So a pure-damage skill applies to no hero and
        // contributes only neutral values to the attack queries.
        switch(effect.Type) {
            case SkillEffectType.BaseSelfFlat:
            {
                return (hero == owner);
            }

            case SkillEffectType.BaseSelfPercent:
            {
                return (hero == owner);
            }

            case SkillEffectType.BaseTeamFlat:
            {
                return true;
            }

            case SkillEffectType.BaseTeamPercent:
            {
                return true;
            }

            case SkillEffectType.CriticalSelfFlat:
            {
                return (hero == owner);
            }

            case SkillEffectType.CriticalSelfPercent:
            {
                return (hero == owner);
            }

            case SkillEffectType.CriticalTeamFlat:
            {
                return true;
            }

            case SkillEffectType.CriticalTeamPercent:
            {
                return true;
            }

            case SkillEffectType.TeamUpSelfFlat:
            {
                return (hero == owner);
            }

            case SkillEffectType.TeamUpSelfPercent:
            {
                return (hero == owner);
            }

            case SkillEffectType.TeamUpTeamFlat:
            {
                return true;
            }

            case SkillEffectType.TeamUpTeamPercent:
            {
                return true;
            }

            case SkillEffectType.AllSelfFlat:
            {
                return (hero == owner);
            }

            case SkillEffectType.AllSelfPercent:
            {
                return (hero == owner);
            }

            case SkillEffectType.AllTeamFlat:
            {
                return true;
            }

            case SkillEffectType.AllTeamPercent:
            {
                return true;
            }

            case SkillEffectType.MultiStrike:
            {
                return true;
            }

            case SkillEffectType.IgnoreDefenseFlat:
            {
                return true;
            }

            case SkillEffectType.IgnoreDefensePercent:
            {
                return true;
            }

            case SkillEffectType.Event:
            {
                return true;
            }

            case SkillEffectType.DispelEnemySkills:
            {
                return true;
            }

            case SkillEffectType.DispelPlayerSkills:
            {
                return true;
            }

            case SkillEffectType.Blind:
            {
                return true;
            }

            case SkillEffectType.ModifyHeroesRecoveryPercent:
            {
                return true;
            }

            case SkillEffectType.ModifyAffinityMultiplier:
            {
                return true;
            }

            case SkillEffectType.ModifyHealthTotalPercent:
            {
                // if the skill self-heals
                if(hero == owner) {
                    return true;
                }
                // if the skill has an affinity/type filter that matches target
                if(this.skill.ApplyHeroType.Count > 0 || this.skill.ApplyHeroAffinity.Count > 0) {
                    return true;
                }
                return false;
            }
        }
        return false;
    }
    public float GetAttackPercent(BattleTeamHero hero, BattleEnemy enemy, BuffAttackType type = BuffAttackType.Base)
    {
        var mult = 1f;
        // Returns 1 when either side is ineligible or a locked target differs from the one asked
        // about.
        if(!CanApplyToHero(hero) || !CanApplyToEnemy(enemy)) {
            return mult;
        }
        if(this.hasEnemyTarget && this.enemyTarget != enemy) {
            return mult;
        }
        if(this.hasHeroTarget && this.heroTarget != hero) {
            return mult;
        }
        // Multiplies the Value of each active percent effect matching the attack type. Self
        // variants apply only to the owner, and the All variants apply to any type. Example:
        // BaseTeamPercent 1.2 and AllSelfPercent 1.5 give 1.8 for the owner's Base attack, 1.2 for
        // another hero's Base attack, and 1.5 for the owner's Critical.
        foreach(var effect in skill.SkillEffects) {
            if(!SkillEffectActive(effect)) {
                continue;
            }
            switch(effect.Type) {
                case DORTATIA.Config.SkillEffectType.AllTeamFlat:
                {
                    break;
                }

                case DORTATIA.Config.SkillEffectType.BaseSelfPercent:
                {
                    if(hero == owner && type == BuffAttackType.Base) {
                        // The context is loaded before Value is read. LoadExpressionContext
                        // returns early when this skill was the last loader.
                        LoadExpressionContext(owner.battle.expressionContext);
                        mult *= (float)effect.Value;
                    }
                    break;
                }

                case DORTATIA.Config.SkillEffectType.BaseTeamPercent:
                {
                    if(type == BuffAttackType.Base) {
                        LoadExpressionContext(owner.battle.expressionContext);
                        mult *= (float)effect.Value;
                    }
                    break;
                }

                case DORTATIA.Config.SkillEffectType.CriticalSelfPercent:
                {
                    if(hero == owner && type == BuffAttackType.Critical) {
                        LoadExpressionContext(owner.battle.expressionContext);
                        mult *= (float)effect.Value;
                    }
                    break;
                }

                case DORTATIA.Config.SkillEffectType.CriticalTeamPercent:
                {
                    if(type == BuffAttackType.Critical) {
                        LoadExpressionContext(owner.battle.expressionContext);
                        mult *= (float)effect.Value;
                    }
                    break;
                }

                case DORTATIA.Config.SkillEffectType.TeamUpSelfPercent:
                {
                    if(hero == owner && type == BuffAttackType.TeamUp) {
                        LoadExpressionContext(owner.battle.expressionContext);
                        mult *= (float)effect.Value;
                    }
                    break;
                }

                case DORTATIA.Config.SkillEffectType.TeamUpTeamPercent:
                {
                    if(type == BuffAttackType.TeamUp) {
                        LoadExpressionContext(owner.battle.expressionContext);
                        mult *= (float)effect.Value;
                    }
                    break;
                }

                case DORTATIA.Config.SkillEffectType.AllSelfPercent:
                {
                    if(hero == owner) {
                        LoadExpressionContext(owner.battle.expressionContext);
                        mult *= (float)effect.Value;
                    }
                    break;
                }

                case DORTATIA.Config.SkillEffectType.AllTeamPercent:
                {
                    LoadExpressionContext(owner.battle.expressionContext);
                    mult *= (float)effect.Value;
                    break;
                }
            }
        }
        return mult;
    }
    public int GetAttackFlat(BattleTeamHero hero, BattleEnemy enemy, BuffAttackType type = BuffAttackType.Base)
    {
        var flat = 0;
        // Returns 0 when either side is ineligible or a locked target differs.
        if(!CanApplyToHero(hero) || !CanApplyToEnemy(enemy)) {
            return flat;
        }
        if(this.hasEnemyTarget && this.enemyTarget != enemy) {
            return flat;
        }
        if(this.hasHeroTarget && this.heroTarget != hero) {
            return flat;
        }
        // Sums the flat effects matching the attack type, with the same self and team rules as
        // GetAttackPercent. Each Value is truncated toward zero by the int cast, so 2.7 adds 2.
        foreach(var effect in skill.SkillEffects) {
            if(!SkillEffectActive(effect)) {
                continue;
            }
            switch(effect.Type) {
                case DORTATIA.Config.SkillEffectType.AllSelfPercent:
                {
                    break;
                }

                case DORTATIA.Config.SkillEffectType.BaseSelfFlat:
                {
                    if(hero == owner && type == BuffAttackType.Base) {
                        LoadExpressionContext(owner.battle.expressionContext);
                        flat += (int)effect.Value;
                    }
                    break;
                }

                case DORTATIA.Config.SkillEffectType.BaseTeamFlat:
                {
                    if(type == BuffAttackType.Base) {
                        LoadExpressionContext(owner.battle.expressionContext);
                        flat += (int)effect.Value;
                    }
                    break;
                }

                case DORTATIA.Config.SkillEffectType.CriticalSelfFlat:
                {
                    if(hero == owner && type == BuffAttackType.Critical) {
                        LoadExpressionContext(owner.battle.expressionContext);
                        flat += (int)effect.Value;
                    }
                    break;
                }

                case DORTATIA.Config.SkillEffectType.CriticalTeamFlat:
                {
                    if(type == BuffAttackType.Critical) {
                        LoadExpressionContext(owner.battle.expressionContext);
                        flat += (int)effect.Value;
                    }
                    break;
                }

                case DORTATIA.Config.SkillEffectType.TeamUpSelfFlat:
                {
                    if(hero == owner && type == BuffAttackType.TeamUp) {
                        LoadExpressionContext(owner.battle.expressionContext);
                        flat += (int)effect.Value;
                    }
                    break;
                }

                case DORTATIA.Config.SkillEffectType.TeamUpTeamFlat:
                {
                    if(type == BuffAttackType.TeamUp) {
                        LoadExpressionContext(owner.battle.expressionContext);
                        flat += (int)effect.Value;
                    }
                    break;
                }

                case DORTATIA.Config.SkillEffectType.AllSelfFlat:
                {
                    if(hero == owner) {
                        LoadExpressionContext(owner.battle.expressionContext);
                        flat += (int)effect.Value;
                    }
                    break;
                }

                case DORTATIA.Config.SkillEffectType.AllTeamFlat:
                {
                    LoadExpressionContext(owner.battle.expressionContext);
                    flat += (int)effect.Value;
                    break;
                }
            }
        }
        return flat;
    }
    /// <summary>
    /// Returns the multiplier for enemy defense: 1 minus the first active IgnoreDefensePercent
    /// value. Example: 0.3 gives 0.7. Later effects of that type are ignored, and with none the
    /// result is 1.
    /// </summary>
    public float GetIgnorePercent(BattleTeamHero hero, BattleEnemy enemy)
    {
        if(!CanApplyToHero(hero) || !CanApplyToEnemy(enemy)) {
            return 1f;
        }
        if(this.hasEnemyTarget && this.enemyTarget != enemy) {
            return 1f;
        }
        if(this.hasHeroTarget && this.heroTarget != hero) {
            return 1f;
        }
        foreach(var effect in skill.SkillEffects) {
            if(!SkillEffectActive(effect)) {
                continue;
            }
            if(effect.Type != SkillEffectType.IgnoreDefensePercent) {
                continue;
            }
            LoadExpressionContext(owner.battle.expressionContext);
            return (1f - (float)effect.Value);
        }
        return (1f - 0f);
    }
    /// <summary>
    /// Returns the first active IgnoreDefenseFlat value truncated to int, or 0 when there is none
    /// or when eligibility or target checks fail.
    /// </summary>
    public int GetIgnoreFlat(BattleTeamHero hero, BattleEnemy enemy)
    {
        if(!CanApplyToHero(hero) || !CanApplyToEnemy(enemy)) {
            return 0;
        }
        if(this.hasEnemyTarget && this.enemyTarget != enemy) {
            return 0;
        }
        if(this.hasHeroTarget && this.heroTarget != hero) {
            return 0;
        }
        foreach(var effect in skill.SkillEffects) {
            if(!SkillEffectActive(effect)) {
                continue;
            }
            if(effect.Type != SkillEffectType.IgnoreDefenseFlat) {
                continue;
            }
            LoadExpressionContext(owner.battle.expressionContext);
            return (int)effect.Value;
        }
        return 0;
    }
    public float GetAffinityMultiplier(BattleTeamHero hero, BattleEnemy enemy)
    {
        var mult = 1f;
        if(!CanApplyToHero(hero) || !CanApplyToEnemy(enemy)) {
            return mult;
        }
        if(this.hasEnemyTarget && this.enemyTarget != enemy) {
            return 1f;
        }
        if(this.hasHeroTarget && this.heroTarget != hero) {
            return 1f;
        }
        // Every active ModifyAffinityMultiplier whose source affinity matches the hero and whose
        // affected affinity matches the enemy multiplies in. Example: two matching effects of 1.5
        // and 1.2 give 1.8, and unmatched pairs leave 1.
        foreach(var effect in skill.SkillEffects) {
            if(!SkillEffectActive(effect)) {
                continue;
            }
            if(effect.Type != SkillEffectType.ModifyAffinityMultiplier) {
                continue;
            }
            // Check first if we're not applying to the targeted hero-team.
            if(effect.SourceAffinity != hero.profileHero.ConfigHero.AffinityId || effect.AffectedAffinity != enemy.enemy.AffinityId) {
                continue;
            }
            LoadExpressionContext(owner.battle.expressionContext);
            mult *= (float)effect.Value;
        }
        return mult;
    }
    public void ApplyMultiStrike(BattleTeamHero hero)
    {
        if(!CanApplyToHero(hero)) {
            return;
        }
        if(this.hasHeroTarget && this.heroTarget != hero) {
            return;
        }
        // One active MultiStrike effect is enough to set the hero's attack-all flag. It is never
        // cleared here.
        foreach(var effect in skill.SkillEffects) {
            if(!SkillEffectActive(effect)) {
                continue;
            }
            if(effect.Type != SkillEffectType.MultiStrike) {
                continue;
            }
            // Set the hero flag that will allow multi-strikes.
            hero.turnAttackAllEnemies = true;
            break;
        }
    }
    public void MitigateDamage(ref long damage, BattleEnemy enemy)
    {
        // Checks only the enemy side and the enemy lock. The attacking hero is not involved.
        if(!CanApplyToEnemy(enemy)) {
            return;
        }
        if(this.hasEnemyTarget && this.enemyTarget != enemy) {
            return;
        }
        foreach(var effect in skill.SkillEffects) {
            if(!SkillEffectActive(effect)) {
                continue;
            }
            // Each active DefensePercent is applied in turn and rounded after each step. Example:
            // 1000 with 0.25 and then 0.2 gives 750, then 600.
            if(effect.Type == SkillEffectType.DefensePercent) {
                long preMit = damage;
                damage = Mathf.RoundToInt((1f - (float)effect.Value) * damage);
                Debug.Log(skill.Display + " mitigated " + (preMit - damage) + " of " + preMit + " damage.");
            }
        }
    }
    public bool IsMeteredSkill()
    {
        bool isMeter = false;
        // Any Leadership trigger returns false at once, even after a charge trigger has been seen.
        // Otherwise the skill is metered when a ChargePercentGreaterEqual or HeroCharge trigger is
        // present.
        foreach(var trigger in skill.SkillTriggers) {
            if(trigger.Type == DORTATIA.Config.SkillTriggerType.Leadership) {
                return false;
            }
            if(trigger.Type == DORTATIA.Config.SkillTriggerType.ChargePercentGreaterEqual) {
                isMeter = true;
            }
            if(trigger.Type == DORTATIA.Config.SkillTriggerType.HeroCharge) {
                isMeter = true;
            }
        }
        return isMeter;
    }
    public void SetTarget(BattleEnemy target)
    {
        // Sets the target of the skill last triggered.
        lastTarget = target;
    }
    public void SetKilled(BattleEnemy target)
    {
        lastKilled = target;
    }
    public void LoadExpressionContext(Dictionary<string, double> context, BattleEnemy target = null, bool calcPRCV = true)
    {
        // The shared static lastLoader skips reloading when this skill loaded last. Values changed
        // since then, such as owner health or lastDamage, are not written again until another
        // loader runs, and target and calcPRCV are ignored on that early return.
        if(DORTATIA.Config.Expression.lastLoader == this) {
            return;
        }
        DORTATIA.Config.Expression.lastLoader = this;
        // Team-wide values are written only when the owner and its battle exist.
        if(owner != null && owner.battle != null) {
            if(calcPRCV) {
                context["pRCV"] = owner.battle.RCVForTeam();
            }
            context["pRHP"] = owner.battle.currentTeamHealthPoints;
            context["pMHP"] = owner.battle.maxTeamHealthPoints;
        }
        context["HP"] = owner.healthPoints;
        context["RCV"] = owner.healthRecoveryPoints;
        context["ATK"] = owner.attackPoints;
        context["bHP"] = owner.profileHero.ConfigHero.HealthBase;
        context["bRCV"] = owner.profileHero.ConfigHero.RecoveryBase;
        context["bATK"] = owner.profileHero.ConfigHero.AttackBase;
        context["LVL"] = owner.profileHero.Level;
        context["AWK"] = owner.profileHero.AwakeningLevel;
        context["COST"] = owner.profileHero.Power;
        // Skill-state variables for expressions: gems from the last charge, the turns active, the
        // turns remaining, the lifetime bound, power and the last damage.
        context["GEMS"] = lastGemCount;
        context["AGE"] = activeTurns;
        context["LIFE"] = turnsRemaining;
        context["bLIFE"] = effectiveTurns;
        context["POW"] = power;
        context["DAM"] = lastDamage;
        // Target health is written only when a target is passed. Otherwise the entries from an
        // earlier load stay in the dictionary.
        if(target != null) {
            context["tRHP"] = target.currentHealthPoints;
            context["tMHP"] = target.maxHealthPoints;
        }
        // Pushes the filled dictionary into the expression evaluator, which is what later effect
        // Value reads use.
        DORTATIA.Config.Expression.LoadExprContext(context);
    }
}
