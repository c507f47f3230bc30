/*
 * Tracks one hero's skill through a battle: the constructor classifies the configured effects and
 * triggers once, the Charge methods fill a meter, and TryTrigger activates the skill when
 * skill.Evaluate accepts an event. Activation zeroes the charge, records the turn and queues
 * consumable battle and board mechanics, which other code drains through the activation lists.
 * While the skill is activated, TurnEnd advances a turn counter and resets the skill once
 * activeTurns reaches effectiveTurns. SkillEffectActive uses that counter to pick which effects
 * apply on a given turn. The Get, Apply and Mitigate methods let combat code ask for this skill's
 * buffs, defense ignores, affinity multipliers and damage reduction for a given hero and enemy,
 * and assets must be queued by the Load methods before the matching Get methods read them from the
 * preload cache.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DORTATIA.Config;

namespace DORTATIA
{
    /// <summary>
    /// The flags set in the constructor (persistent, resetsOnWaveClear, activatable, leadership,
    /// effectiveTurns) have private setters and are assigned only there. Charge, turn counters and
    /// the activation lists change during play.
    /// </summary>
    public class BattleSkill : SkillProducer
    {
        /// <summary>
        /// Set to true by the activated setter when the skill turns on, and cleared by TurnEnd and
        /// Reset. AddConsumableActivations queues gem, tile and icon effects only while this is
        /// true, and TryTrigger re-queues mechanics on TurnBegin only while it is false.
        /// </summary>
        public bool activatedThisTurn;
        /// <summary>
        /// Takes the value of activatable at the moment of activation, so leadership and always-on
        /// skills never ask to be announced. In this class it is cleared only by Reset.
        /// </summary>
        public bool needsAnnounce;

        /// <summary>
        /// Classifies the skill once from its configured effects and triggers. The skill and owner
        /// are kept by reference, and the charge and turn counters start at their defaults.
        /// </summary>
        public BattleSkill(
            Skill pskill,
            BattleTeamHero who)
        {
            this.owner = who;
            this.skill = pskill;

            // Both lists start empty and are filled only by activation and the Add methods, so a
            // skill that never triggers hands out nothing.
            battleActivations = new List<ConsumableBattleMechanic>();
            boardActivations = new List<ConsumableBoardMechanic>();

            resetsOnWaveClear = false;
            persistent = false;

            // Most listed effect types leave persistent false. Any type not listed, such as
            // ActiveTurns, the Base, Critical, TeamUp and All buffs, IgnoreDefense,
            // DefensePercent, MultiStrike, Event or FlyOff, marks the skill persistent. A single
            // such effect is enough.
            foreach (var effect in pskill.SkillEffects)
            {
                switch (effect.Type)
                {
                    case SkillEffectType.DamageSingleFlatPierce:
                        break;
                    case SkillEffectType.DamageSingleAttackPercent:
                        break;
                    case SkillEffectType.DamageSingleAttackPercentPierce:
                        break;
                    case SkillEffectType.DamageSingleHealthPercent:
                        break;
                    case SkillEffectType.DamageSingleHealthPercentPierce:
                        break;
                    case SkillEffectType.DamageSingleGemsFlat:
                        break;
                    case SkillEffectType.DamageSingleGemsFlatPierce:
                        break;
                    case SkillEffectType.DamageMultipleFlat:
                        break;
                    case SkillEffectType.DamageMultipleFlatPierce:
                        break;
                    case SkillEffectType.DamageMultipleAttackPercent:
                        break;
                    case SkillEffectType.DamageMultipleAttackPercentPierce:
                        break;
                    case SkillEffectType.DamageMultipleHealthPercent:
                        break;
                    case SkillEffectType.DamageMultipleHealthPercentPierce:
                        break;
                    case SkillEffectType.DamageMultipleGemsFlat:
                        break;
                    case SkillEffectType.DamageMultipleGemsFlatPierce:
                        break;
                    case SkillEffectType.DamageSingleHPPercent:
                        break;
                    case SkillEffectType.DamageSingleHPPercentPierce:
                        break;
                    case SkillEffectType.DamageSingleRCVPercent:
                        break;
                    case SkillEffectType.DamageSingleRCVPercentPierce:
                        break;
                    case SkillEffectType.DamageMultipleHPPercent:
                        break;
                    case SkillEffectType.DamageMultipleHPPercentPierce:
                        break;
                    case SkillEffectType.DamageMultipleRCVPercent:
                        break;
                    case SkillEffectType.DamageMultipleRCVPercentPierce:
                        break;
                    case SkillEffectType.DamageSingleFlat:
                        break;
                    case SkillEffectType.TurnIncreaseSingle:
                        break;
                    case SkillEffectType.TurnIncreaseMultiple:
                        break;
                    case SkillEffectType.HealPlayerPercent:
                        break;
                    case SkillEffectType.HealHeroPercent:
                        break;
                    case SkillEffectType.HealAttackPercent:
                        break;
                    case SkillEffectType.HealFlat:
                        break;
                    case SkillEffectType.HealGems:
                        break;
                    case SkillEffectType.DestroyGems:
                        break;
                    case SkillEffectType.ConvertGem:
                        break;
                    case SkillEffectType.PlaceGem:
                        break;
                    case SkillEffectType.Shuffle:
                        break;
                    case SkillEffectType.GemBomb:
                        break;
                    case SkillEffectType.GemCharge:
                        break;
                    case SkillEffectType.GemHeal:
                        break;
                    case SkillEffectType.GemLeech:
                        break;
                    case SkillEffectType.GemPetrify:
                        break;
                    case SkillEffectType.GemPoison:
                        break;
                    case SkillEffectType.TileArmor:
                        break;
                    case SkillEffectType.TileHeal:
                        break;
                    case SkillEffectType.TileInfected:
                        break;
                    case SkillEffectType.TilePoison:
                        break;
                    case SkillEffectType.TilePunchout:
                        break;
                    case SkillEffectType.BattleIcon:
                        break;
                    case SkillEffectType.EnemyIcon:
                        break;
                    case SkillEffectType.HealthIcon:
                        break;
                    case SkillEffectType.HeroIcon:
                        break;
                    case SkillEffectType.Announce:
                        break;
                    case SkillEffectType.ResetOnWaveClear:
                        // One ResetOnWaveClear effect anywhere in the list is enough; TryTrigger
                        // then resets the active skill on a TurnEnd event whose value is 1.
                        resetsOnWaveClear = true;
                        break;
                    default:
                        persistent = true;
                        break;
                }
            }

            // leadership becomes true if any trigger is Leadership. Always triggers change neither
            // flag, so a skill whose only triggers are Leadership or Always stays non-activatable.
            leadership = false;
            activatable = false;
            foreach (var trigger in pskill.SkillTriggers)
            {
                switch (trigger.Type)
                {
                    case SkillTriggerType.Leadership:
                        leadership = true;
                        break;
                    case SkillTriggerType.Always:
                        break;
                    default:
                        // everything but leadership and always is activatable
                        activatable = true;
                        break;
                }
            }

            // effectiveTurns is the largest duration among the effects. For example, effects with
            // Turns 2 and an ActiveTurns effect with Value 3 give 3. Negative Turns never raise
            // it, and with no durations it stays 0.
            effectiveTurns = 0;
            foreach (var effect in pskill.SkillEffects)
            {
                // An ActiveTurns effect whose Value does not beat the current maximum falls
                // through to the else branch, so its own Turns field can still raise the result.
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

        public BattleTeamHero owner
        { get; private set; }

        public Skill skill
        { get; private set; }

        /// <summary>
        /// Backing field for activated; only TryTrigger sets it to true and only Reset sets it to
        /// false.
        /// </summary>
        private bool _activated;
        public bool activated
        {
            get
            {
                return _activated;
            }

            private set
            {
                // The side effects run only on a false-to-true change. Turning the skill off does
                // not clear activatedThisTurn or needsAnnounce, which is why Reset clears them
                // itself.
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

        /// <summary>
        /// True when at least one effect type is outside the constructor's list of non-persistent
        /// types.
        /// </summary>
        public bool persistent
        { get; private set; }

        /// <summary>
        /// Read by TryTrigger to reset an active skill on a TurnEnd event with value 1.
        /// </summary>
        public bool resetsOnWaveClear
        { get; private set; }

        /// <summary>
        /// True when at least one trigger is neither Leadership nor Always; it decides whether
        /// activation sets needsAnnounce.
        /// </summary>
        public bool activatable
        { get; private set; }

        /// <summary>
        /// True when any trigger is Leadership.
        /// </summary>
        public bool leadership
        { get; private set; }

        // must be List for smooth serialization
        public List<ConsumableBattleMechanic> battleActivations { get; private set; }
        public List<ConsumableBoardMechanic> boardActivations { get; private set; }
        /// <summary>
        /// The Get methods return the live lists, not copies, so changes the caller makes show up
        /// here; the Clear and Remove methods are how consumers mark mechanics as used.
        /// </summary>
        public void AddBattleActivation(ConsumableBattleMechanic a) { battleActivations.Add(a); }
        public void AddBoardActivation(ConsumableBoardMechanic a) { boardActivations.Add(a); }
        public List<ConsumableBattleMechanic> GetBattleActivations() { return battleActivations; }
        public List<ConsumableBoardMechanic> GetBoardActivations() { return boardActivations; }
        public void ClearBattleActivations() { battleActivations.Clear(); }
        public void ClearBoardActivations() { boardActivations.Clear(); }
        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside the list, as List.RemoveAt does.
        /// </summary>
        public void RemoveBoardActivation(int index) { boardActivations.RemoveAt(index); }

        // accessed from BattleHeroPanel
        public float currentCharge { get; private set; }
        /// <summary>
        /// Fraction of the meter filled: with currentCharge 30 and ChargeMax 60 it is 0.5. A
        /// negative charge counts as 0, and a ChargeMax of 0 divides by 0.0001 instead of zero, so
        /// an empty meter still reads 0.
        /// </summary>
        public float chargePercent { get { return Mathf.Max(currentCharge, 0) / Mathf.Max((float)skill.ChargeMax, 0.0001f); } }
        /// <summary>
        /// Sum of the charge actually gained since the last TurnEnd, counting only gains below the
        /// cap. Discharge and activation lower currentCharge without subtracting from it.
        /// </summary>
        public float chargeIncrease { get; private set; }
        /// <summary>
        /// The meter is full and the owner is not knocked out; a knocked-out hero with a full meter
        /// reads not ready.
        /// </summary>
        public bool isReady { get { return !owner.isKOd && currentCharge >= (float)skill.ChargeMax; } }

        // accessed from BattleEnemy (since it appears to apply the effect when the enemy's turn begins but it does not)
        public float lastAttack { get; private set; }

        // accessed from BattleEnemy (since the action occurs during the hero's turn)
        public float lastDamage { get; private set; }

        // accessed from a few methods on Battle
        public int lastGemCount { get; private set; }

        // access through BurstTargetString
        public BattleEnemy lastTarget
        { get; private set; }

        /// <summary>
        /// True only when the charge is exactly zero, as after activation or a Discharge with
        /// percent 1.
        /// </summary>
        public bool isReset
        {
            get { return currentCharge == 0f; }
        }

        // accessed from BattleHeroPanel
        public int turnActivated { get; private set; }
        /// <summary>
        /// Counts TurnEnd calls since the last Reset. turnActivated is the value it had when the
        /// skill triggered.
        /// </summary>
        public int turnCount { get; private set; }
        /// <summary>
        /// Fixed by the constructor; TurnEnd ends the activation once activeTurns reaches it.
        /// </summary>
        public int effectiveTurns { get; private set; }

        /// <summary>
        /// Number of TurnEnd calls since activation. If the skill triggered at turnCount 3, two
        /// TurnEnd calls later this is 5 - 3 = 2. It is 0 while the skill is inactive.
        /// </summary>
        public int activeTurns
        {
            get
            {
                if (activated)
                {
                    return turnCount - turnActivated;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// With effectiveTurns 3 and activeTurns 1 this is 2; it is 0 while the skill is inactive.
        /// </summary>
        public int turnsRemaining
        {
            get
            {
                if (activated)
                {
                    return effectiveTurns - activeTurns;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Queues the skill prefab, the optional board FX prefab and the icon sprite for
        /// synchronous loading. It must run before GetSkillPrefab and GetFXPrefab, which only read
        /// the preload cache by AssetPath.
        /// </summary>
        public void LoadSkillAsset(AssetLoader loader)
        {
            var skillAsset = ConfigManager.Data.Assets[skill.AssetId];
            loader.AddSync<GameObject>(skillAsset.BundleId, skillAsset.AssetPath);

            // The FX asset is queued only when the field is both marked set and non-empty, the
            // same test GetFXPrefab uses, so the two stay in step.
            if (skill.__isset.boardFXAssetId && !string.IsNullOrEmpty(skill.BoardFXAssetId))
            {
                var skillFXAsset = ConfigManager.Data.Assets[skill.BoardFXAssetId];
                loader.AddSync<GameObject>(skillFXAsset.BundleId, skillFXAsset.AssetPath);
            }

            var asset = skill.IconAsset;
            loader.AddSync<Sprite>(asset.BundleId, asset.AssetPath);
        }

        /// <summary>
        /// Looks the prefab up in the preload cache by the asset path that LoadSkillAsset queued;
        /// it does not load anything itself.
        /// </summary>
        public GameObject GetSkillPrefab()
        {
            var skillAsset = ConfigManager.Data.Assets[skill.AssetId];
            var result = BattleController.instance.GetFromPreloadCache<GameObject>(skillAsset.AssetPath);
            Debug.Log("Instantiating Asset for skill:" + result.name + " " + skill.Display);

            return result;
        }

        public GameObject GetFXPrefab()
        {
            // Returns null when the skill has no board FX field set or it is empty.
            if (!skill.__isset.boardFXAssetId || string.IsNullOrEmpty(skill.BoardFXAssetId))
            {
                return null;
            }

            var skillFXAsset = ConfigManager.Data.Assets[skill.BoardFXAssetId];
            var result = BattleController.instance.GetFromPreloadCache<GameObject>(skillFXAsset.AssetPath);

            return result;
        }

        /// <summary>
        /// Queues a prefab for every effect with a non-empty StatusIcon, covering every effect
        /// GetIconPrefab can later be asked about.
        /// </summary>
        public void LoadIconPrefabs(AssetLoader loader)
        {
            foreach (var effect in skill.SkillEffects)
            {
                if (!string.IsNullOrEmpty(effect.StatusIcon))
                {
                    var asset = ConfigManager.Data.Assets[effect.StatusIcon];
                    loader.AddSync<GameObject>(asset.BundleId, asset.AssetPath);
                }
            }
        }

        /// <summary>
        /// Reads the icon prefab for one effect from the preload cache, which LoadIconPrefabs must
        /// have filled. An effect without a StatusIcon logs an error and yields null.
        /// </summary>
        public GameObject GetIconPrefab(SkillEffect effect)
        {
            if (string.IsNullOrEmpty(effect.StatusIcon))
            {
                Debug.LogError("Trying to get icon from non-icon effect in " + skill.Display);
                return null;
            }

            var asset = ConfigManager.Data.Assets[effect.StatusIcon];
            var result = BattleController.instance.GetFromPreloadCache<GameObject>(asset.AssetPath);
            Debug.Log("Instantiating Icon for skill:" + result.name + " " + skill.Display);

            return result;
        }

        /// <summary>
        /// Adds charge from a gem match and reports whether the meter rose.
        /// </summary>
        public bool Charge(MatchGroup match)
        {
            // Called before the full-meter check, so gems are counted for an active skill even
            // when no charge can be added.
            AddGemCount(match.matchLength);

            if (currentCharge >= (float)skill.ChargeMax)
            {
                return false;
            }

            // && binds tighter than ||. A match counts when its affinity equals ChargeAffinityId,
            // or when ChargeAffinityId is None and the match affinity equals the owner hero's
            // configured affinity.
            if (match.affinity.AffinityId == skill.ChargeAffinityId ||
                skill.ChargeAffinityId == AffinityID.None && match.affinity.AffinityId == owner.profileHero.ConfigHero.Affinity.AffinityId)
            {
                // Gain scales with match length: ChargePerMatch 2 and a 4-gem match give 8. At 55
                // of 60 the meter is capped at 60 and chargeIncrease grows by 5, not 8.
                float charge = skill.ChargePerMatch * match.matchLength;
                float previous = currentCharge;
                currentCharge = Mathf.Min((float)skill.ChargeMax, currentCharge + charge);
                chargeIncrease += currentCharge - previous;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Adds a fraction of the full meter for a gem of the given affinity, using the same
        /// affinity rule as the match overload but without counting gems.
        /// </summary>
        public bool Charge(AffinityID gemAffinity, float percent)
        {
            if (currentCharge >= (float)skill.ChargeMax)
            {
                return false;
            }

            if (gemAffinity == skill.ChargeAffinityId ||
                skill.ChargeAffinityId == AffinityID.None && gemAffinity == owner.profileHero.ConfigHero.Affinity.AffinityId)
            {
                // percent is a fraction of ChargeMax: 0.25 of a 60-point meter adds 15, capped at
                // the maximum.
                float charge = skill.ChargeMax * percent;
                float previous = currentCharge;
                currentCharge = Mathf.Min((float)skill.ChargeMax, currentCharge + charge);
                chargeIncrease += currentCharge - previous;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fills the meter regardless of affinity. It returns false when the meter is already full,
        /// and then chargeIncrease is unchanged.
        /// </summary>
        public bool ChargeToMax()
        {
            if (currentCharge >= (float)skill.ChargeMax)
            {
                return false;
            }

            float previous = currentCharge;
            currentCharge = (float)skill.ChargeMax;
            chargeIncrease += currentCharge - previous;
            return true;
        }

        /// <summary>
        /// Adds the flat ChargePerDamage amount each time it is called, capped at ChargeMax. The
        /// battle and damager arguments are not read, and a ChargePerDamage of zero or less never
        /// charges.
        /// </summary>
        public bool ChargeOnDamage(Battle battle, BattleEnemy damager)
        {
            if (currentCharge >= (float)skill.ChargeMax)
            {
                return false;
            }

            if (skill.ChargePerDamage > 0)
            {
                float previous = currentCharge;
                currentCharge = Mathf.Min((float)skill.ChargeMax, currentCharge + (float)skill.ChargePerDamage);
                chargeIncrease += currentCharge - previous;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only counts gems while the skill is active; Reset sets the count back to zero.
        /// </summary>
        public void AddGemCount(int count)
        {
            if (activated)
            {
                lastGemCount += count;
            }
        }

        /// <summary>
        /// Scales the charge down by a fraction: percent 0.25 turns 40 into 30, and percent 1
        /// empties the meter. It does nothing when the meter is empty or the skill has no maximum.
        /// </summary>
        public bool Discharge(float percent)
        {
            if (skill.ChargeMax > 0 && currentCharge > 0)
            {
                currentCharge *= 1.0f - percent;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Call once per turn. It clears chargeIncrease, advances turnCount and returns true when
        /// this call ended the activation.
        /// </summary>
        public bool TurnEnd()
        {
            chargeIncrease = 0;
            turnCount += 1;
            activatedThisTurn = false;
            // Triggered at turnCount 3 with effectiveTurns 2, the second following TurnEnd makes
            // activeTurns 2 and resets the skill. With effectiveTurns 0 the first TurnEnd after
            // activation ends it.
            if (activated && activeTurns >= effectiveTurns)
            {
                Reset(); // sets activated to false
                return true;
            }

            return false;
        }

        /// <summary>
        /// Deactivates the skill and clears turn and last-value bookkeeping. It leaves
        /// currentCharge, turnActivated and both activation lists as they are; turnActivated is
        /// overwritten at the next activation.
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
            lastTarget = null;
        }

        /// <summary>
        /// Offers the enemy's attack points to the four damage-received triggers in order and stops
        /// at the first that activates the skill. Once one succeeds, later ones could not pass
        /// anyway, because TryTrigger refuses an already active skill.
        /// </summary>
        public bool DamageReceived(Battle battle, BattleEnemy enemy)
        {
            float damage = enemy.attackPoints;
            if (TryTrigger(battle, SkillTriggerType.DamageReceivedRemainingPercentGreaterEqual, damage, enemy.enemy.Affinity.AffinityId))
            {
                return true;
            }
            else if (TryTrigger(battle, SkillTriggerType.DamageReceivedRemainingPercentLess, damage, enemy.enemy.Affinity.AffinityId))
            {
                return true;
            }
            else if (TryTrigger(battle, SkillTriggerType.DamageReceivedTotalPercentGreaterEqual, damage, enemy.enemy.Affinity.AffinityId))
            {
                return true;
            }
            else if (TryTrigger(battle, SkillTriggerType.DamageReceivedTotalPercentLess, damage, enemy.enemy.Affinity.AffinityId))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test TryTrigger uses, but it changes nothing: the skill must be inactive and
        /// skill.Evaluate must accept the event.
        /// </summary>
        public bool CanTrigger(Battle battle, SkillTriggerType skillEvent, double value = 0, AffinityID affinity = AffinityID.None, string eventname = "")
        {
            if (!activated && skill.Evaluate(battle, this, skillEvent, value, affinity, eventname))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Activates the skill when it is inactive and skill.Evaluate accepts the event, then
        /// returns true. On failure it may still re-queue mechanics on TurnBegin or reset on
        /// TurnEnd, and returns false.
        /// </summary>
        public bool TryTrigger(Battle battle, SkillTriggerType skillEvent, double value = 0, AffinityID affinity = AffinityID.None, string eventname = "")
        {
            if (!activated && skill.Evaluate(battle, this, skillEvent, value, affinity, eventname))
            {
                owner.battle.POWPlayerSkillActivation(this);

                // Goes through the setter, which sets activatedThisTurn and needsAnnounce before
                // the mechanics are queued below.
                activated = true;
                currentCharge = 0;
                // Makes activeTurns 0 for this turn, so SkillEffectActive selects the effects for
                // the first active turn.
                turnActivated = turnCount;

                // Keeps the triggering value for effects to use later: damage dealt goes to
                // lastAttack and damage received to lastDamage. Other events leave both untouched.
                switch (skillEvent)
                {
                    case SkillTriggerType.TeamDamageDealt:
                        lastAttack = (float)value;
                        break;
                    case SkillTriggerType.HeroDamageDealt:
                        lastAttack = (float)value;
                        break;
                    case SkillTriggerType.DamageReceivedRemainingPercentGreaterEqual:
                        lastDamage = (float)value;
                        break;
                    case SkillTriggerType.DamageReceivedRemainingPercentLess:
                        lastDamage = (float)value;
                        break;
                    case SkillTriggerType.DamageReceivedTotalPercentGreaterEqual:
                        lastDamage = (float)value;
                        break;
                    case SkillTriggerType.DamageReceivedTotalPercentLess:
                        lastDamage = (float)value;
                        break;
                    default:
                        break;
                }

                // Must come after the activated assignment, because gem, tile and icon effects are
                // queued only while activatedThisTurn is true.
                AddConsumableActivations(skillEvent);

                return true;
            }

            // instantly finish tapping damage, there may not be a turn-begin otherwise.
            if (skillEvent == SkillTriggerType.TurnBegin && activated && !activatedThisTurn)
            {
                // Reached only when evaluation failed. For a skill activated on an earlier turn,
                // this queues the mechanics selected for the current activeTurns; gem, tile and
                // icon effects are skipped because activatedThisTurn is false.
                AddConsumableActivations(skillEvent);
            }

            // reset if we get our turn-end and we are configured to only reset on wave clear and it's the last wave.
            if (skillEvent == SkillTriggerType.TurnEnd &&
                value == 1 &&
                activated &&
                resetsOnWaveClear)
            {
                // An active skill always reaches this point, because the first branch requires the
                // skill to be inactive.
                Reset();
            }

            return false;
        }

        /// <summary>
        /// Returns the first enemy of the current wave, in list order, that CanApplyToEnemy
        /// accepts, or null when none qualifies.
        /// </summary>
        public BattleEnemy FindTarget(Battle battle)
        {
            var currentWave = battle.currentWave;

            foreach (var enemy in currentWave.enemies)
            {
                if (CanApplyToEnemy(enemy))
                {
                    return enemy;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a new ActiveSkillEnum over this skill on every read.
        /// </summary>
        public IEnumerable BattleSkillEffects
        {
            get
            {
                return new ActiveSkillEnum(this);
            }
        }

        /// <summary>
        /// Decides whether one effect applies on the current active turn. An effect with Turns 0
        /// and Mod 1 applies on every turn.
        /// </summary>
        public bool SkillEffectActive(SkillEffect effect)
        {
            // A positive Turns limits the effect to the first turns: Turns 2 applies while
            // activeTurns is 0 or 1.
            if (effect.Turns > 0 && activeTurns >= effect.Turns)
            {
                return false;
            }

            // A negative Turns limits the effect to the last turns of the activation: with
            // effectiveTurns 5 and Turns -2 it applies only once activeTurns is 3 or more.
            if (effect.Turns < 0 && activeTurns < effectiveTurns + effect.Turns)
            {
                return false;
            }

            // Mod repeats the effect on a cycle: Mod 2 applies while activeTurns is 0, 2, 4 and so
            // on.
            if (activeTurns % effect.Mod != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Adds a mechanic for each effect active on the current turn to the battle list, the board
        /// list or both. Buff, ignore-defense and affinity effects not listed here add nothing and
        /// act only through the Get and Apply queries.
        /// </summary>
        public void AddConsumableActivations(SkillTriggerType skillEvent)
        {
            foreach (var effect in skill.SkillEffects)
            {
                if (!SkillEffectActive(effect))
                {
                    continue;
                }

                // An effect with an Event name gets its own Event mechanic, added to the battle
                // list before the effect's own entries. Event and FlyOff types are left out
                // because they already go to the battle list whole.
                if (!string.IsNullOrEmpty(effect.Event) &&
                    effect.Type != SkillEffectType.Event &&
                    effect.Type != SkillEffectType.FlyOff)
                {
                    var eventEffect = new SkillEffect(SkillEffectType.Event);
                    eventEffect.Event = effect.Event;
                    battleActivations.Add(new ConsumableBattleMechanic(eventEffect, this));
                }

                // Damage, FlyOff and Event effects go to the battle list. Turn increase,
                // ignore-defense and DefensePercent effects go to both lists, heals and board
                // edits to the board list only.
                switch (effect.Type)
                {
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
                    case SkillEffectType.FlyOff:

                    case SkillEffectType.Event:
                        battleActivations.Add(new ConsumableBattleMechanic(effect, this));
                        break;

                    // These types get one entry in each list, so both consumers see the same
                    // effect.
                    case SkillEffectType.TurnIncreaseSingle:
                    case SkillEffectType.TurnIncreaseMultiple:
                    case SkillEffectType.IgnoreDefenseFlat:
                    case SkillEffectType.IgnoreDefensePercent:
                    case SkillEffectType.DefensePercent:
                        battleActivations.Add(new ConsumableBattleMechanic(effect, this));
                        boardActivations.Add(new ConsumableBoardMechanic(effect, this));
                        break;
                    case SkillEffectType.HealPlayerPercent:
                    case SkillEffectType.HealHeroPercent:
                    case SkillEffectType.HealAttackPercent:
                    case SkillEffectType.HealFlat:
                    case SkillEffectType.HealGems:
                    case SkillEffectType.HealEnemyPercent:
                    case SkillEffectType.HealEnemyFlat:
                    case SkillEffectType.DestroyGems:
                    case SkillEffectType.ConvertGem:
                    case SkillEffectType.PlaceGem:
                    case SkillEffectType.Shuffle:
                        boardActivations.Add(new ConsumableBoardMechanic(effect, this));
                        break;
                    // Gem, tile and icon effects are queued only on the turn the skill activates,
                    // not on later TurnBegin re-queues.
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
                        if (activatedThisTurn)
                        {
                            boardActivations.Add(new ConsumableBoardMechanic(effect, this));
                        }
                        break;
                    case SkillEffectType.Announce:
                        // Value is rounded to an integer mode. Mode 0 announces on activation and
                        // on TurnBegin, mode 1 only on activation, mode 2 only on TurnBegin, and
                        // any other mode never.
                        int mode = Mathf.RoundToInt((float)effect.Value);
                        if (skillEvent == SkillTriggerType.TurnBegin)
                        {
                            if (mode == 0 || mode == 2)
                            {
                                // Inserted at the front so the announcement comes before every
                                // board mechanic already in the list, including those queued
                                // earlier in this loop.
                                boardActivations.Insert(0, new ConsumableBoardMechanic(effect, this));
                            }
                        }
                        else
                        {
                            if (mode == 0 || mode == 1)
                            {
                                boardActivations.Insert(0, new ConsumableBoardMechanic(effect, this));
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Accepts a living enemy that passes the skill's enemy affinity and type filters, and only
        /// when at least one effect active this turn is of a type that acts on enemies. An empty
        /// filter list accepts every enemy.
        /// </summary>
        public bool CanApplyToEnemy(BattleEnemy enemy)
        {
            if (enemy == null)
            {
                return false;
            }

            // Enemies at zero or fewer health points are never targets, which also stops
            // FindTarget from choosing them.
            if (enemy.currentHealthPoints <= 0)
            {
                return false;
            }

            // The affinity test uses the configured hero looked up by the enemy's HeroAssetId, not
            // enemy.enemy.Affinity.
            var hero = ConfigManager.Data.Heroes[enemy.enemy.HeroAssetId];
            if (skill.ApplyEnemyAffinity.Count > 0 && !skill.ApplyEnemyAffinity.Contains(hero.AffinityId))
            {
                return false;
            }

            // The type filter passes when either the configured hero's types or the enemy's own
            // types overlap ApplyEnemyType.
            if (skill.ApplyEnemyType.Count > 0
                && !skill.ApplyEnemyType.ContainsAny(hero.HeroTypeIds)
                && !skill.ApplyEnemyType.ContainsAny(enemy.enemy.HeroTypeIds))
            {
                return false;
            }

            // Effects outside their turn window are ignored, so one skill can accept an enemy on
            // some active turns and reject it on others.
            foreach (var effect in skill.SkillEffects)
            {
                if (!SkillEffectActive(effect))
                {
                    continue;
                }

                if (ValidateEnemyEffect(effect))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Lists the effect types that count as acting on an enemy. Buff types appear here so that
        /// the Get methods, which also call CanApplyToEnemy, are not blocked.
        /// </summary>
        private bool ValidateEnemyEffect(SkillEffect effect)
        {
            switch (effect.Type)
            {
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
                case SkillEffectType.DefensePercent:
                case SkillEffectType.TurnIncreaseSingle:
                case SkillEffectType.TurnIncreaseMultiple:
                case SkillEffectType.IgnoreDefenseFlat:
                case SkillEffectType.IgnoreDefensePercent:
                case SkillEffectType.BaseSelfFlat:
                case SkillEffectType.BaseSelfPercent:
                case SkillEffectType.BaseTeamFlat:
                case SkillEffectType.BaseTeamPercent:
                case SkillEffectType.CriticalSelfFlat:
                case SkillEffectType.CriticalSelfPercent:
                case SkillEffectType.CriticalTeamFlat:
                case SkillEffectType.CriticalTeamPercent:
                case SkillEffectType.TeamUpSelfFlat:
                case SkillEffectType.TeamUpSelfPercent:
                case SkillEffectType.TeamUpTeamFlat:
                case SkillEffectType.TeamUpTeamPercent:
                case SkillEffectType.AllSelfFlat:
                case SkillEffectType.AllSelfPercent:
                case SkillEffectType.AllTeamFlat:
                case SkillEffectType.AllTeamPercent:
                case SkillEffectType.ModifyAffinityMultiplier:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Accepts a hero passing the hero affinity and type filters for which at least one effect
        /// is valid. Unlike CanApplyToEnemy it does not check turn windows; the Get and Apply
        /// methods do that per effect afterwards.
        /// </summary>
        public bool CanApplyToHero(BattleTeamHero hero)
        {
            if (skill.ApplyHeroAffinity.Count > 0 && !skill.ApplyHeroAffinity.Contains(hero.profileHero.ConfigHero.AffinityId))
            {
                return false;
            }

            if (skill.ApplyHeroType.Count > 0 && !skill.ApplyHeroType.ContainsAny(hero.profileHero.ConfigHero.HeroTypeIds))
            {
                return false;
            }

            // The first effect valid for this hero is enough.
            foreach (var effect in skill.SkillEffects)
            {
                if (ValidateHeroEffect(effect, hero))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Self variants apply only to the owner; team variants, MultiStrike, ignore-defense,
        /// recovery and affinity modifiers apply to any hero that passed the filters.
        /// </summary>
        private bool ValidateHeroEffect(SkillEffect effect, BattleTeamHero hero)
        {
            switch (effect.Type)
            {
                case SkillEffectType.BaseSelfFlat:
                    return hero == owner;
                case SkillEffectType.BaseSelfPercent:
                    return hero == owner;
                case SkillEffectType.BaseTeamFlat:
                    return true;
                case SkillEffectType.BaseTeamPercent:
                    return true;
                case SkillEffectType.CriticalSelfFlat:
                    return hero == owner;
                case SkillEffectType.CriticalSelfPercent:
                    return hero == owner;
                case SkillEffectType.CriticalTeamFlat:
                    return true;
                case SkillEffectType.CriticalTeamPercent:
                    return true;
                case SkillEffectType.TeamUpSelfFlat:
                    return hero == owner;
                case SkillEffectType.TeamUpSelfPercent:
                    return hero == owner;
                case SkillEffectType.TeamUpTeamFlat:
                    return true;
                case SkillEffectType.TeamUpTeamPercent:
                    return true;
                case SkillEffectType.AllSelfFlat:
                    return hero == owner;
                case SkillEffectType.AllSelfPercent:
                    return hero == owner;
                case SkillEffectType.AllTeamFlat:
                    return true;
                case SkillEffectType.AllTeamPercent:
                    return true;
                case SkillEffectType.MultiStrike:
                    return true;
                case SkillEffectType.IgnoreDefenseFlat:
                    return true;
                case SkillEffectType.IgnoreDefensePercent:
                    return true;
                case SkillEffectType.ModifyHeroesRecoveryPercent:
                    return true;
                case SkillEffectType.ModifyAffinityMultiplier:
                    return true;
                // Applies to the owner, or to any hero when the skill has a hero type or affinity
                // filter, which CanApplyToHero has already enforced.
                case SkillEffectType.ModifyHealthTotalPercent:
                    if (hero == owner)
                    {
                        return true;
                    }
                    else if (skill.ApplyHeroType.Count > 0 || skill.ApplyHeroAffinity.Count > 0)
                    {
                        return true;
                    }
                    return false;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Product of the active percent buffs matching the attack type. With BaseTeamPercent 1.5
        /// and AllSelfPercent 1.2 on a Base attack, the owner gets 1.8 and a teammate 1.5. It
        /// returns 1 when the hero or enemy is rejected, including a null enemy.
        /// </summary>
        public float GetAttackPercent(BattleTeamHero hero, BattleEnemy enemy, BuffAttackType type = BuffAttackType.Base)
        {
            float total = 1.0f;

            if (!CanApplyToHero(hero) || !CanApplyToEnemy(enemy))
            {
                return total;
            }

            foreach (var effect in skill.SkillEffects)
            {
                if (!SkillEffectActive(effect))
                {
                    continue;
                }

                switch (effect.Type)
                {
                    // Flat buffs are summed by GetAttackFlat; this case and default add nothing
                    // here.
                    case SkillEffectType.AllTeamFlat:
                        break;
                    case SkillEffectType.BaseSelfPercent:
                        if (hero == owner && type == BuffAttackType.Base)
                        {
                            total *= (float)effect.Value;
                        }
                        break;
                    case SkillEffectType.BaseTeamPercent:
                        if (type == BuffAttackType.Base)
                        {
                            total *= (float)effect.Value;
                        }
                        break;
                    case SkillEffectType.CriticalSelfPercent:
                        if (hero == owner && type == BuffAttackType.Critical)
                        {
                            total *= (float)effect.Value;
                        }
                        break;
                    case SkillEffectType.CriticalTeamPercent:
                        if (type == BuffAttackType.Critical)
                        {
                            total *= (float)effect.Value;
                        }
                        break;
                    case SkillEffectType.TeamUpSelfPercent:
                        if (hero == owner && type == BuffAttackType.TeamUp)
                        {
                            total *= (float)effect.Value;
                        }
                        break;
                    case SkillEffectType.TeamUpTeamPercent:
                        if (type == BuffAttackType.TeamUp)
                        {
                            total *= (float)effect.Value;
                        }
                        break;
                    case SkillEffectType.AllSelfPercent:
                        if (hero == owner)
                        {
                            total *= (float)effect.Value;
                        }
                        break;
                    case SkillEffectType.AllTeamPercent:
                        // All variants apply to every attack type, unlike the Base, Critical and
                        // TeamUp variants.
                        total *= (float)effect.Value;
                        break;

                    default:
                        break;
                }
            }

            return total;
        }

        /// <summary>
        /// Sum of the active flat buffs matching the attack type. With BaseTeamFlat 10 and
        /// AllSelfFlat 5 on a Base attack, the owner gets 15 and a teammate 10. It returns 0 when
        /// the hero or enemy is rejected.
        /// </summary>
        public int GetAttackFlat(BattleTeamHero hero, BattleEnemy enemy, BuffAttackType type = BuffAttackType.Base)
        {
            int total = 0;

            if (!CanApplyToHero(hero) || !CanApplyToEnemy(enemy))
            {
                return total;
            }

            foreach (var effect in skill.SkillEffects)
            {
                if (!SkillEffectActive(effect))
                {
                    continue;
                }

                switch (effect.Type)
                {
                    case SkillEffectType.AllSelfPercent:
                        break;
                    case SkillEffectType.BaseSelfFlat:
                        if (hero == owner && type == BuffAttackType.Base)
                        {
                            // Each value is cast to int before adding, so 2.7 adds 2.
                            total += (int)effect.Value;
                        }
                        break;
                    case SkillEffectType.BaseTeamFlat:
                        if (type == BuffAttackType.Base)
                        {
                            total += (int)effect.Value;
                        }
                        break;
                    case SkillEffectType.CriticalSelfFlat:
                        if (hero == owner && type == BuffAttackType.Critical)
                        {
                            total += (int)effect.Value;
                        }
                        break;
                    case SkillEffectType.CriticalTeamFlat:
                        if (type == BuffAttackType.Critical)
                        {
                            total += (int)effect.Value;
                        }
                        break;
                    case SkillEffectType.TeamUpSelfFlat:
                        if (hero == owner && type == BuffAttackType.TeamUp)
                        {
                            total += (int)effect.Value;
                        }
                        break;
                    case SkillEffectType.TeamUpTeamFlat:
                        if (type == BuffAttackType.TeamUp)
                        {
                            total += (int)effect.Value;
                        }
                        break;
                    case SkillEffectType.AllSelfFlat:
                        if (hero == owner)
                        {
                            total += (int)effect.Value;
                        }
                        break;
                    case SkillEffectType.AllTeamFlat:
                        total += (int)effect.Value;
                        break;

                    default:
                        break;
                }
            }

            return total;
        }

        /// <summary>
        /// Returns the share of defense still counted. Value 0.3 gives 0.7, and 1 means no
        /// reduction. Only the first active IgnoreDefensePercent effect is used; later ones are
        /// ignored.
        /// </summary>
        public float GetIgnorePercent(BattleTeamHero hero, BattleEnemy enemy)
        {
            if (!CanApplyToHero(hero) || !CanApplyToEnemy(enemy))
            {
                return 1.0f;
            }

            foreach (var effect in skill.SkillEffects)
            {
                if (!SkillEffectActive(effect))
                {
                    continue;
                }

                if (effect.Type != SkillEffectType.IgnoreDefensePercent)
                {
                    continue;
                }

                return 1.0f - (float)effect.Value;
            }

            return 1.0f;
        }

        /// <summary>
        /// Returns the first active IgnoreDefenseFlat value, truncated to an integer, or 0 when
        /// there is none or the hero or enemy is rejected.
        /// </summary>
        public int GetIgnoreFlat(BattleTeamHero hero, BattleEnemy enemy)
        {
            if (!CanApplyToHero(hero) || !CanApplyToEnemy(enemy))
            {
                return 0;
            }

            foreach (var effect in skill.SkillEffects)
            {
                if (!SkillEffectActive(effect))
                {
                    continue;
                }

                if (effect.Type != SkillEffectType.IgnoreDefenseFlat)
                {
                    continue;
                }

                return (int)effect.Value;
            }

            return 0;
        }

        /// <summary>
        /// Multiplies every active ModifyAffinityMultiplier whose source affinity is the hero's and
        /// whose affected affinity is the enemy's; two matching 1.5 effects give 2.25. It returns 1
        /// when nothing matches.
        /// </summary>
        public float GetAffinityMultiplier(BattleTeamHero hero, BattleEnemy enemy)
        {
            float total = 1.0f;

            if (!CanApplyToHero(hero) || !CanApplyToEnemy(enemy))
            {
                return total;
            }

            foreach (var effect in skill.SkillEffects)
            {
                if (!SkillEffectActive(effect))
                {
                    continue;
                }

                if (effect.Type != SkillEffectType.ModifyAffinityMultiplier)
                {
                    continue;
                }

                // The hero side uses the configured hero affinity and the enemy side the enemy's
                // own Affinity, so both must match exactly.
                if (effect.SourceAffinity != hero.profileHero.ConfigHero.AffinityId || effect.AffectedAffinity != enemy.enemy.Affinity.AffinityId)
                {
                    continue;
                }

                total *= (float)effect.Value;
            }

            return total;
        }

        /// <summary>
        /// Sets the hero to hit all enemies this turn when an active MultiStrike effect exists. It
        /// only ever sets the flag to true, and it does not check any enemy.
        /// </summary>
        public void ApplyMultiStrike(BattleTeamHero hero)
        {
            if (!CanApplyToHero(hero))
            {
                return;
            }
            foreach (var effect in skill.SkillEffects)
            {
                if (!SkillEffectActive(effect))
                {
                    continue;
                }
                if (effect.Type != SkillEffectType.MultiStrike)
                {
                    continue;
                }

                // One MultiStrike is enough, so the loop stops at the first.
                hero.turnAttackAllEnemies = true;
                break;
            }
        }

        /// <summary>
        /// Reduces incoming damage in place for each active DefensePercent effect when the enemy
        /// passes CanApplyToEnemy. No hero filter is checked.
        /// </summary>
        public void MitigateDamage(ref int damage, BattleEnemy enemy)
        {
            if (!CanApplyToEnemy(enemy))
            {
                return;
            }

            foreach (var effect in skill.SkillEffects)
            {
                if (!SkillEffectActive(effect))
                {
                    continue;
                }
                if (effect.Type == SkillEffectType.DefensePercent)
                {
                    int damageBeforeMitigation = damage;
                    // Several effects compound: 100 damage with two 0.2 effects becomes 80 and
                    // then 64, rounded to an integer after each step.
                    damage = Mathf.RoundToInt((1.0f - (float)effect.Value) * damage);
                    Debug.Log(skill.Display + " mitigated " + (damageBeforeMitigation - damage) + " of " + damageBeforeMitigation + " damage.");
                }
            }
        }

        /// <summary>
        /// True when some trigger is ChargePercentGreaterEqual or Always and no Leadership or Quest
        /// trigger exists.
        /// </summary>
        public bool IsMeteredSkill()
        {
            var meteredSkill = false;
            foreach (var trigger in skill.SkillTriggers)
            {
                switch (trigger.Type)
                {
                    case SkillTriggerType.Leadership:
                        return false; // leader skills restart their counts each battle/quest
                    // Like Leadership, a Quest trigger returns false as soon as it is met, even if
                    // a metered trigger came earlier in the list.
                    case SkillTriggerType.Quest:
                        return false;
                    case SkillTriggerType.ChargePercentGreaterEqual:
                        meteredSkill = true;
                        break;
                    case SkillTriggerType.Always:
                        meteredSkill = true;
                        break;
                    default:
                        break;
                }
            }
            return meteredSkill;
        }

        /// <summary>
        /// Only stores the enemy; nothing in this class reads lastTarget, and Reset clears it.
        /// </summary>
        public void SetTarget(BattleEnemy target)
        {
            lastTarget = target;
        }
    }
}
