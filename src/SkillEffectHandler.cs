/*
 * Applies skill effects during a battle by mapping each SkillEffectType to a coroutine that
 * carries out that effect. The private constructor binds the types shared by both sides: passive
 * types with no work here, board and gem effects on the BoardRenderController, sub-skills,
 * cooldowns, icons and expression variables. CreateHeroSkillsHandler and CreateEnemySkillsHandler
 * then set the battle and bind the side-specific heals, damage, dispels and events, often to
 * BattleController.instance methods. ResolveEffect looks up the handler, runs BattleController's
 * ProxyEvent first when the binding asks for it, and waits for both. Handlers append follow-up
 * skills to the caller's resolveThese list, and battle fields such as
 * skillTeamHealthPointsIncrease carry pending amounts to BattleController.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol;
using Relic = DORTATIA.Profile.Relic;

public class SkillEffectHandler {
	/// <summary>
	/// Signature every bound handler must match. The component hosts any coroutines the handler
	/// starts, and resolveThese is a caller-owned list that handlers append triggered, dispelled or
	/// watching skills to, so the caller can resolve them next.
	/// </summary>
	public delegate IEnumerator EffectHandler(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese);

	/// <summary>
	/// Set only by the two factory methods right after construction; heals, turn changes, spawning,
	/// dispels and variable watchers all read or write this battle.
	/// </summary>
	Battle battle;

	/// <summary>
	/// One handler per effect type; Bind refuses a second entry, so a factory cannot override a
	/// type the constructor has already bound.
	/// </summary>
	Dictionary<SkillEffectType, EffectHandler> handlers = new Dictionary<SkillEffectType, EffectHandler>();
	/// <summary>
	/// Written alongside handlers in every Bind call, so a type found in handlers always has an
	/// entry here too.
	/// </summary>
	Dictionary<SkillEffectType, bool> proxyEvents = new Dictionary<SkillEffectType, bool>();

	/// <summary>
	/// Private, so instances come only from the two factories. Method groups such as
	/// boardController.PickGems become delegates tied to that controller instance.
	/// </summary>
	SkillEffectHandler(BoardRenderController boardController)
	{
		// These types do no work here, but proxyEvent defaults to true, so ResolveEffect still
		// runs BattleController's ProxyEvent for them before this empty coroutine.
		Bind(SkillEffectType.DefensePercent, NoopHandler);
		Bind(SkillEffectType.MuteAttack, NoopHandler);
		Bind(SkillEffectType.MinimumHealthPercent, NoopHandler);
		Bind(SkillEffectType.AllSelfPercent, NoopHandler);
		Bind(SkillEffectType.AllSelfFlat, NoopHandler);
		Bind(SkillEffectType.AllTeamPercent, NoopHandler);
		Bind(SkillEffectType.AllTeamFlat, NoopHandler);
		Bind(SkillEffectType.BaseSelfPercent, NoopHandler);
		Bind(SkillEffectType.BaseSelfFlat, NoopHandler);
		Bind(SkillEffectType.BaseTeamPercent, NoopHandler);
		Bind(SkillEffectType.BaseTeamFlat, NoopHandler);
		Bind(SkillEffectType.CriticalSelfPercent, NoopHandler);
		Bind(SkillEffectType.CriticalSelfFlat, NoopHandler);
		Bind(SkillEffectType.CriticalTeamPercent, NoopHandler);
		Bind(SkillEffectType.CriticalTeamFlat, NoopHandler);
		Bind(SkillEffectType.TeamUpSelfPercent, NoopHandler);
		Bind(SkillEffectType.TeamUpSelfFlat, NoopHandler);
		Bind(SkillEffectType.TeamUpTeamPercent, NoopHandler);
		Bind(SkillEffectType.TeamUpTeamFlat, NoopHandler);
		Bind(SkillEffectType.MultiStrike, NoopHandler);
		Bind(SkillEffectType.ModifyAffinityMultiplier, NoopHandler);
		Bind(SkillEffectType.ExtraTime, NoopHandler);
		Bind(SkillEffectType.ModifyTeamRecoveryPercent, NoopHandler);
		Bind(SkillEffectType.ConvertDamage, NoopHandler);
		Bind(SkillEffectType.MultiProc, NoopHandler);
		Bind(SkillEffectType.ActiveTurns, NoopHandler);
		Bind(SkillEffectType.Status, NoopHandler);
		Bind(SkillEffectType.UI, NoopHandler);
		Bind(SkillEffectType.MultiplyTeamRecovery, NoopHandler);
		Bind(SkillEffectType.ModifyHeroAffinity, NoopHandler);
		Bind(SkillEffectType.ModifyEnemyAffinity, NoopHandler);
		Bind(SkillEffectType.Flee, NoopHandler);
		Bind(SkillEffectType.Taunt, NoopHandler);
		Bind(SkillEffectType.Silence, NoopHandler);
		Bind(SkillEffectType.ResetOnWaveClear, NoopHandler);
		Bind(SkillEffectType.ModifyHealthFlat, NoopHandler);
		Bind(SkillEffectType.ModifyHealthTotalPercent, NoopHandler);
		Bind(SkillEffectType.ModifyHeroesHealth, NoopHandler);
		Bind(SkillEffectType.IgnoreDefenseFlat, NoopHandler);
		Bind(SkillEffectType.IgnoreDefensePercent, NoopHandler);
		Bind(SkillEffectType.FlyOff, FlyOff);
		Bind(SkillEffectType.Dodge, NoopHandler);
		Bind(SkillEffectType.Blind, NoopHandler);
		Bind(SkillEffectType.ModifyHeroesRecoveryPercent, NoopHandler);
		Bind(SkillEffectType.ModifyAttack, NoopHandler);
		Bind(SkillEffectType.ModifyRecovery, NoopHandler);
		Bind(SkillEffectType.ModifyRes, NoopHandler);

		// Both types create and trigger sub-skills, and neither is proxied.
		Bind(SkillEffectType.NewSkill, SubSkill, proxyEvent: false);
		Bind(SkillEffectType.SubSkill, SubSkill, proxyEvent: false);
		Bind(SkillEffectType.Cooldown, Cooldown);

		// Board, gem and tile effects go straight to the board controller; several gem and tile
		// types share one status handler that tells them apart by the effect passed in.
		Bind(SkillEffectType.PickGems, boardController.PickGems);
		Bind(SkillEffectType.GetGems, boardController.GetGems);
		Bind(SkillEffectType.DestroyGems, boardController.DestroyGems);
		Bind(SkillEffectType.ConvertGem, boardController.ConvertGem);
		Bind(SkillEffectType.PlaceGem, boardController.PlaceGem);
		Bind(SkillEffectType.ModifyDropRate, boardController.ModifyDropRate);
		Bind(SkillEffectType.GemHeal, boardController.GemStatusEffect);
		Bind(SkillEffectType.GemLeech, boardController.GemStatusEffect);
		Bind(SkillEffectType.GemPetrify, boardController.GemStatusEffect);
		Bind(SkillEffectType.GemBomb, boardController.GemStatusEffect);
		Bind(SkillEffectType.GemCharge, boardController.GemStatusEffect);
		Bind(SkillEffectType.GemPoison, boardController.GemStatusEffect);
		Bind(SkillEffectType.TileArmor, boardController.TileArmor);
		Bind(SkillEffectType.TileHeal, boardController.TileStatusEffect);
		Bind(SkillEffectType.TileInfected, boardController.TileStatusEffect);
		Bind(SkillEffectType.TilePunchout, boardController.TileStatusEffect);
		Bind(SkillEffectType.TilePoison, boardController.TileStatusEffect);
		Bind(SkillEffectType.Shuffle, boardController.Shuffle);
		Bind(SkillEffectType.GemCleanse, boardController.CleanseGemStatus);

		// All four icon types share PlaceIcon, which switches on effect.Type.
		Bind(SkillEffectType.BattleIcon, PlaceIcon, proxyEvent: false);
		Bind(SkillEffectType.EnemyIcon, PlaceIcon, proxyEvent: false);
		Bind(SkillEffectType.HealthIcon, PlaceIcon, proxyEvent: false);
		Bind(SkillEffectType.HeroIcon, PlaceIcon, proxyEvent: false);

		// Each of these changes the named expression variable and then queues the skills watching
		// it.
		Bind(SkillEffectType.AddVar, ManipulateVar, proxyEvent: false);
		Bind(SkillEffectType.ClampVar, ManipulateVar, proxyEvent: false);
		Bind(SkillEffectType.ResetVar, ManipulateVar, proxyEvent: false);
		Bind(SkillEffectType.ScaleVar, ManipulateVar, proxyEvent: false);
		Bind(SkillEffectType.SetVar, ManipulateVar, proxyEvent: false);
		Bind(SkillEffectType.SubVar, ManipulateVar, proxyEvent: false);
		Bind(SkillEffectType.WatchVar, WatchVar, proxyEvent: false);
	}

	/// <summary>
	/// Ends on its first step; ResolveEffect still starts it as a coroutine and waits on the result
	/// when one is returned.
	/// </summary>
	IEnumerator NoopHandler(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		yield break;
	}

	/// <summary>
	/// Builds the handler used for hero skills, adding only types the constructor has not bound,
	/// since Bind throws on a second binding.
	/// </summary>
	public static SkillEffectHandler CreateHeroSkillsHandler(Battle battle, BoardRenderController boardController) {
		SkillEffectHandler handler = new SkillEffectHandler(boardController);
		handler.battle = battle;

		// Hero events go to HeroSkillEvent, which may trigger other skills of the same hero.
		handler.Bind(SkillEffectType.Event, handler.HeroSkillEvent, proxyEvent: false);

		// HealPlayer and HealFlat both add effect.Value to the team heal.
		handler.Bind(SkillEffectType.HealPlayer, handler.HealFlat);
		// heal player flat
		handler.Bind(SkillEffectType.HealFlat, handler.HealFlat);
		// Percent of the team's maximum health.
		handler.Bind(SkillEffectType.HealPlayerPercent, handler.HealPlayerPercent);
		// heal hero percent of hero recovery
		handler.Bind(SkillEffectType.HealHeroPercent, handler.HealHeroPercent);
		// healed a percentage of last attack
		handler.Bind(SkillEffectType.HealAttackPercent, handler.HealAttackPercent);
		// healed an amount based on the number of gems cleared
		handler.Bind(SkillEffectType.HealGems, handler.HealGems);

		// discharge slot
		handler.Bind(SkillEffectType.DischargeHero, BattleController.instance.SkillDischargeHero);
		//heal enemy from hero skill
		handler.Bind(SkillEffectType.HealEnemy, BattleController.instance.SkillHealEnemy);
		// Every enemy-heal variant uses the same BattleController method.
		handler.Bind(SkillEffectType.HealEnemyFlat, BattleController.instance.SkillHealEnemy);
		handler.Bind(SkillEffectType.HealEnemyPercent, BattleController.instance.SkillHealEnemy);
		// turns increase for enemies when player uses skill
		handler.Bind(SkillEffectType.TurnIncreaseMultiple, handler.TurnIncreaseMultiple);
		// Adds to the turn counter of one enemy rather than of all of them.
		handler.Bind(SkillEffectType.TurnIncreaseSingle, handler.TurnIncreaseSingle);
		// add a shield that absorbs damage
		handler.Bind(SkillEffectType.DefenseFlat, handler.DefenseFlat);
		// knockout an hero
		handler.Bind(SkillEffectType.KnockoutHero, handler.KnockoutHero);
		// dispel one or more enemies buff's
		handler.Bind(SkillEffectType.DispelPlayerSkills, handler.DispelPlayerSkills);
		// Dispels matching enemy skills and then matching hero skills on the caster's hero.
		handler.Bind(SkillEffectType.DispelTarget, handler.DispelTarget);
		// assassinate all enemies one shot each
		handler.Bind(SkillEffectType.Assassinate, handler.Assassinate);
		// spawn enemies from the enemies table
		handler.Bind(SkillEffectType.SpawnEnemy, handler.SpawnEnemy);
		// loads new enemy hero bundle in asynchronous fashion, doesn't wait for done
		handler.Bind(SkillEffectType.LoadEnemyHeroAsset, BattleController.instance.SkillLoadEnemyHeroAsset);
		// dispel enemy skills
		handler.Bind(SkillEffectType.DispelEnemySkills, BattleController.instance.DispelEnemySkills, proxyEvent: false);
		// add announcement for skill effect
		handler.Bind(SkillEffectType.Announce, BattleController.instance.AnnounceSkill, proxyEvent: false);

		// player attacks
		handler.Bind(SkillEffectType.Damage, handler.HeroSkillDamage);
		// All damage variants share HeroSkillDamage, which reads effect.Type to set the attack's
		// shape.
		handler.Bind(SkillEffectType.DamagePierce, handler.HeroSkillDamage);
		// single target flat damage dependent on a hero
		handler.Bind(SkillEffectType.DamageSingleFlat, handler.HeroSkillDamage);
		// Pierce variants differ from their base type only by setting attack.pierce.
		handler.Bind(SkillEffectType.DamageSingleFlatPierce, handler.HeroSkillDamage);
		// single target attack percent damage dependent on a hero
		handler.Bind(SkillEffectType.DamageSingleAttackPercent, handler.HeroSkillDamage);
		// Percent of the owner's attack; HeroSkillDamage marks it as not flat.
		handler.Bind(SkillEffectType.DamageSingleAttackPercentPierce, handler.HeroSkillDamage);
		// single target health percent damage dependent on a hero
		handler.Bind(SkillEffectType.DamageSingleHPPercent, handler.HeroSkillDamage);
		// Scaled by the owner's recovery stat inside HeroSkillDamage.
		handler.Bind(SkillEffectType.DamageSingleRCVPercent, handler.HeroSkillDamage);
		// HP percent with pierce.
		handler.Bind(SkillEffectType.DamageSingleHPPercentPierce, handler.HeroSkillDamage);
		// RCV percent with pierce.
		handler.Bind(SkillEffectType.DamageSingleRCVPercentPierce, handler.HeroSkillDamage);
		// single target health percent damage dependent on a hero
		handler.Bind(SkillEffectType.DamageSingleHealthPercent, handler.HeroSkillDamage);
		// Health-type attack with pierce.
		handler.Bind(SkillEffectType.DamageSingleHealthPercentPierce, handler.HeroSkillDamage);
		// single target gems percent damage dependent on a hero
		handler.Bind(SkillEffectType.DamageSingleGemsFlat, handler.HeroSkillDamage);
		// Gem-count damage with pierce.
		handler.Bind(SkillEffectType.DamageSingleGemsFlatPierce, handler.HeroSkillDamage);
		// multiple target flat damage dependent on a hero
		handler.Bind(SkillEffectType.DamageMultipleFlat, handler.HeroSkillDamage);
		// Multiple-target flat damage with pierce.
		handler.Bind(SkillEffectType.DamageMultipleFlatPierce, handler.HeroSkillDamage);
		// multiple target attack percent damage dependent on a hero
		handler.Bind(SkillEffectType.DamageMultipleAttackPercent, handler.HeroSkillDamage);
		// Multiple-target attack percent with pierce.
		handler.Bind(SkillEffectType.DamageMultipleAttackPercentPierce, handler.HeroSkillDamage);
		// multiple target health percent damage dependent on a hero
		handler.Bind(SkillEffectType.DamageMultipleHPPercent, handler.HeroSkillDamage);
		// Multiple-target recovery percent.
		handler.Bind(SkillEffectType.DamageMultipleRCVPercent, handler.HeroSkillDamage);
		// Multiple-target HP percent with pierce.
		handler.Bind(SkillEffectType.DamageMultipleHPPercentPierce, handler.HeroSkillDamage);
		// Multiple-target RCV percent with pierce.
		handler.Bind(SkillEffectType.DamageMultipleRCVPercentPierce, handler.HeroSkillDamage);
		// multiple target health percent damage dependent on a hero
		handler.Bind(SkillEffectType.DamageMultipleHealthPercent, handler.HeroSkillDamage);
		// Multiple-target health-type attack with pierce.
		handler.Bind(SkillEffectType.DamageMultipleHealthPercentPierce, handler.HeroSkillDamage);
		// multiple target gems percent damage dependent on a hero
		handler.Bind(SkillEffectType.DamageMultipleGemsFlat, handler.HeroSkillDamage);
		// Multiple-target gem-count damage with pierce.
		handler.Bind(SkillEffectType.DamageMultipleGemsFlatPierce, handler.HeroSkillDamage);

		// Returned with battle set, so handlers that use it can run.
		return handler;
	}

	/// <summary>
	/// Builds the handler used for enemy skills, binding only types the constructor leaves open.
	/// </summary>
	public static SkillEffectHandler CreateEnemySkillsHandler(Battle battle, BoardRenderController boardController) {
		SkillEffectHandler handler = new SkillEffectHandler(boardController);
		handler.battle = battle;

		// Enemy events are handled entirely by BattleController, with no chained triggering here.
		handler.Bind(SkillEffectType.Event, BattleController.instance.EnemySkillEvent, proxyEvent: false);

		// turns increase for heroes when enemy uses skill
		handler.Bind(SkillEffectType.TurnIncreaseMultiple, handler.TurnIncreaseMultiple);
		// Single-target turn change, as on the hero side.
		handler.Bind(SkillEffectType.TurnIncreaseSingle, handler.TurnIncreaseSingle);
		// knockout an hero
		handler.Bind(SkillEffectType.KnockoutHero, handler.KnockoutHero);
		// dispel one or more heros buff's
		handler.Bind(SkillEffectType.DispelPlayerSkills, handler.DispelPlayerSkills);
		// Dispel by target, as on the hero side.
		handler.Bind(SkillEffectType.DispelTarget, handler.DispelTarget);
		// assassinate all heros one shot each
		handler.Bind(SkillEffectType.Assassinate, handler.Assassinate);
		// spawn enemies from the enemies table
		handler.Bind(SkillEffectType.SpawnEnemy, handler.SpawnEnemy);
		// loads new enemy hero bundle in asynchronous fashion, doesn't wait for done
		handler.Bind(SkillEffectType.LoadEnemyHeroAsset, BattleController.instance.SkillLoadEnemyHeroAsset);
		// dispel enemy skills
		handler.Bind(SkillEffectType.DispelEnemySkills, BattleController.instance.DispelEnemySkills, proxyEvent: false);
		// add announcement for skill effect
		handler.Bind(SkillEffectType.Announce, BattleController.instance.AnnounceSkill, proxyEvent: false);

		// discharge slot
		handler.Bind(SkillEffectType.DischargeHero, BattleController.instance.SkillDischargeHero);
		// heal hero health
		handler.Bind(SkillEffectType.HealPlayer, handler.HealFlat);
		// Player-side heals keep the same handlers as for heroes.
		handler.Bind(SkillEffectType.HealPlayerPercent, handler.HealPlayerPercent);
		// Bound to do nothing for enemies, though ProxyEvent still runs for it.
		handler.Bind(SkillEffectType.HealHeroPercent, handler.NoopHandler);
		// heal enemies from skill damage source
		handler.Bind(SkillEffectType.HealFlat, BattleController.instance.SkillHealEnemy);
		// Every enemy-heal variant goes to SkillHealEnemy.
		handler.Bind(SkillEffectType.HealEnemy, BattleController.instance.SkillHealEnemy);
		// Flat enemy heal.
		handler.Bind(SkillEffectType.HealEnemyFlat, BattleController.instance.SkillHealEnemy);
		// Percent enemy heal.
		handler.Bind(SkillEffectType.HealEnemyPercent, BattleController.instance.SkillHealEnemy);
		// Gem-based heal, enemy side.
		handler.Bind(SkillEffectType.HealGems, BattleController.instance.SkillHealEnemy);
		// Attack-percent heal, enemy side.
		handler.Bind(SkillEffectType.HealAttackPercent, BattleController.instance.SkillHealEnemy);

		// enemy attacks
		handler.Bind(SkillEffectType.Damage, BattleController.instance.EnemySkillDamageHandler);
		// Only the six types bound to EnemySkillDamageHandler deal damage from enemy skills.
		handler.Bind(SkillEffectType.DamagePierce, BattleController.instance.EnemySkillDamageHandler);
		// Single flat enemy damage.
		handler.Bind(SkillEffectType.DamageSingleFlat, BattleController.instance.EnemySkillDamageHandler);
		// Single attack-percent enemy damage.
		handler.Bind(SkillEffectType.DamageSingleAttackPercent, BattleController.instance.EnemySkillDamageHandler);
		// Single health-percent enemy damage.
		handler.Bind(SkillEffectType.DamageSingleHealthPercent, BattleController.instance.EnemySkillDamageHandler);
		// Single HP-percent enemy damage.
		handler.Bind(SkillEffectType.DamageSingleHPPercent, BattleController.instance.EnemySkillDamageHandler);
		// The remaining damage types do nothing for enemies but keep the default proxyEvent, so
		// ProxyEvent still fires for them.
		handler.Bind(SkillEffectType.DamageSingleFlatPierce, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageSingleAttackPercentPierce, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageSingleRCVPercent, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageSingleHPPercentPierce, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageSingleRCVPercentPierce, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageSingleHealthPercentPierce, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageSingleGemsFlat, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageSingleGemsFlatPierce, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageMultipleFlat, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageMultipleFlatPierce, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageMultipleAttackPercent, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageMultipleAttackPercentPierce, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageMultipleHPPercent, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageMultipleRCVPercent, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageMultipleHPPercentPierce, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageMultipleRCVPercentPierce, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageMultipleHealthPercent, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageMultipleHealthPercentPierce, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageMultipleGemsFlat, handler.NoopHandler);
		// No-op for enemies.
		handler.Bind(SkillEffectType.DamageMultipleGemsFlatPierce, handler.NoopHandler);

		// Enemy shields are not applied through this handler.
		handler.Bind(SkillEffectType.DefenseFlat, handler.NoopHandler);

		// Returned with battle set.
		return handler;
	}
	/// <summary>
	/// Registers a handler and its proxy flag together. A second Bind for the same type throws a
	/// UnityException, which is why each factory binds only the types the constructor leaves open.
	/// </summary>
	void Bind(SkillEffectType effect, EffectHandler func, bool proxyEvent = true) {
		if (handlers.ContainsKey(effect))
			throw new UnityException(string.Format("Cannot multiply bind handler for skill effect type: {0}", effect));
		handlers[effect] = func;
		proxyEvents[effect] = proxyEvent;
	}

	/// <summary>
	/// Runs one effect to completion: an unbound type ends at once with no proxy event, and a bound
	/// one runs ProxyEvent (if flagged) and then the handler, each fully waited on in that order.
	/// </summary>
	public IEnumerator ResolveEffect(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		EffectHandler handler = null;
		if (!handlers.TryGetValue(effect.Type, out handler))
			yield break;
		// Safe indexer use, because Bind always writes this dictionary with handlers.
		if (proxyEvents[effect.Type]) {
			// The proxy event receives the skill and effect with a null third argument and must
			// finish before the handler starts.
			Coroutine pcr = component.StartCoroutine_FastNull(BattleController.instance.ProxyEvent(skill, effect, null));
			if (pcr != null) yield return pcr;
		}
		// Calling the delegate only creates the enumerator; it runs once started on the component.
		Coroutine cr = component.StartCoroutine_FastNull(handler(component, skill, effect, resolveThese));
		if (cr != null) yield return cr;
		yield break;
	}

	/// <summary>
	/// Changes an expression variable in its shared context, using the binding set named by the
	/// effect, or else by the skill, or null when neither names one, and then queues every active
	/// watcher of that variable.
	/// </summary>
	IEnumerator ManipulateVar(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		string varId = effect.ExprVar;
		string varTarget = effect.ExprTarget;
		ExpressionContext context = SharedExpressionContext.instance.GetContext(varId);
		// Used by Add, Set, Sub and Scale; Clamp and Reset ignore it.
		double varValue = effect.Value;
		Dictionary<string, object> varBindings = null;

		// The effect's target wins: if the effect names one, the skill's own ExprTarget is never
		// consulted.
		if (!string.IsNullOrEmpty(varTarget)) {
			// An unknown target name aborts the whole effect, so the variable is left unchanged
			// and no watchers are queued.
			if (!SharedExpressionContext.instance.VarTargetBindingSets.TryGetValue(varTarget, out varBindings)) {
				yield break;
			}
		}
		else if (!string.IsNullOrEmpty(skill.skill.ExprTarget)) {
			// Same abort rule for the skill's target.
			if (!SharedExpressionContext.instance.VarTargetBindingSets.TryGetValue(skill.skill.ExprTarget, out varBindings)) {
				yield break;
			}
		}

		// Only the six types bound to this method reach the switch; WatchVar has its own handler,
		// so the default branch just logs.
		switch(effect.Type) {
		case SkillEffectType.AddVar:
			context.Add(varId, varValue, varBindings);
			break;
		case SkillEffectType.SetVar:
			context.Set(varId, varValue, varBindings);
			break;
		case SkillEffectType.ClampVar:
			// Bounds come from ExprMin and ExprMax rather than from Value.
			context.Clamp(varId, effect.ExprMin, effect.ExprMax, varBindings);
			break;
		case SkillEffectType.SubVar:
			context.Sub(varId, varValue, varBindings);
			break;
		case SkillEffectType.ScaleVar:
			context.Scale(varId, varValue, varBindings);
			break;
		case SkillEffectType.ResetVar:
			context.Reset(varId, varBindings);
			break;
		default:
			Debug.LogWarningFormat("Unknown set var effect type {0}.", effect.Type);
			break;
		}
		// Runs after any outcome of the switch, including the logged default, and adds the live
		// list's entries.
		foreach (AbstractSkill otherSkill in GetWatchers(varId)) {
			resolveThese.Add(otherSkill);
		}
		yield break;
	}

	/// <summary>
	/// Returns the live list of skills watching exprVarId from a two-level map in
	/// battle.exprVarWatchers, keyed by the context's source and then the variable id.
	/// </summary>
	List<AbstractSkill> GetWatchers(string exprVarId) {
		ExpressionContext context = SharedExpressionContext.instance.GetContext(exprVarId);
		Dictionary<string, List<AbstractSkill>> watcherMap = null;
		// Missing levels are created and stored, so the result is never null and callers that add
		// to it, as WatchVar does, change the stored list.
		if (!battle.exprVarWatchers.TryGetValue(context.source, out watcherMap)) {
			battle.exprVarWatchers[context.source] = watcherMap = new Dictionary<string, List<AbstractSkill>>();
		}

		List<AbstractSkill> watcherList = null;
		if (!watcherMap.TryGetValue(exprVarId, out watcherList)) {
			watcherMap[exprVarId] = watcherList = new List<AbstractSkill>();
		}
		// Drops skills that are no longer activated. Going backward keeps RemoveAt from skipping
		// entries: with [A active, B inactive, C inactive], i=2 removes C, i=1 removes B, and [A]
		// is returned.
		for (int i = watcherList.Count - 1; i >= 0; i--) {
			if (!watcherList[i].activated) watcherList.RemoveAt(i);
		}
		return watcherList;
	}

	/// <summary>
	/// Registers the skill as a watcher of effect.ExprVar so later ManipulateVar changes queue it
	/// for resolution.
	/// </summary>
	IEnumerator WatchVar(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		List<AbstractSkill> watchers = GetWatchers(effect.ExprVar);
		// Prevents duplicates, so one variable change queues the skill once. A skill that becomes
		// inactive is pruned by GetWatchers and needs WatchVar again.
		if (!watchers.Contains(skill)) {
			watchers.Add(skill);
		}
		yield break;	
	}

	/// <summary>
	/// Creates the effect's sub-skills, gives each a view, tries an immediate trigger, and queues
	/// only those that trigger.
	/// </summary>
	IEnumerator SubSkill(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		List<AbstractSkill> subskills = skill.CreateSubSkills(effect);
		// Walking backward lets RemoveAt drop failed sub-skills safely, and survivors keep their
		// original order in resolveThese.
		for (int i = subskills.Count - 1; i >= 0; i--) {
			AbstractSkill subskill = subskills[i];
			// A view is created and waited on for every sub-skill, including ones whose trigger
			// then fails.
			Coroutine cr = component.StartCoroutine_FastNull(BattleController.instance.CreateSkillView(subskill));
			if (cr != null) yield return cr;
			// Tried with 0 and AffinityID.Any.
			if (!subskill.TryTrigger(SkillTriggerType.Immediate, 0, AffinityID.Any))
				subskills.RemoveAt(i);
		}
		resolveThese.AddRange(subskills);
		yield break;
	}

	/// <summary>
	/// Replaces the skill's cooldown with effect.Turns cast to int, rather than adding to it.
	/// </summary>
	IEnumerator Cooldown(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		skill.cooldown = (int)effect.Turns;
		yield break;
	}

	/// <summary>
	/// Stores effect.Icon in the skill field for this icon type, then starts and waits for the
	/// matching BattleController update.
	/// </summary>
	IEnumerator PlaceIcon(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		switch(effect.Type) {
		case SkillEffectType.BattleIcon:
			// The field is set before the update coroutine, which receives the skill, is started.
			skill.battleIcon = effect.Icon;
			Coroutine bcr = component.StartCoroutine_FastNull(BattleController.instance.UpdateBattleSkillIcon(skill));
			if (bcr != null) yield return bcr;
			break;
		case SkillEffectType.EnemyIcon:
			// Same order for enemy icons.
			skill.enemyIcon = effect.Icon;
			Coroutine ecr = component.StartCoroutine_FastNull(BattleController.instance.UpdateEnemySkillIcon(skill));
			if (ecr != null) yield return ecr;
			break;
		case SkillEffectType.HealthIcon:
			// Same order for health icons.
			skill.healthIcon = effect.Icon;
			Coroutine hcr = component.StartCoroutine_FastNull(BattleController.instance.UpdateHSHealthIcon(skill));
			if (hcr != null) yield return hcr;
			break;
		case SkillEffectType.HeroIcon:
			// Same order for hero icons.
			skill.heroIcon = effect.Icon;
			Coroutine hcr2 = component.StartCoroutine_FastNull(BattleController.instance.UpdateHSHeroIcon(skill));
			if (hcr2 != null) yield return hcr2;
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Heals a fraction of the team's maximum health; with Value 0.25 and maxTeamHealthPoints 1000
	/// the amount is 250.
	/// </summary>
	IEnumerator HealPlayerPercent(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		long value = Util.Floor(effect.Value * battle.maxTeamHealthPoints);
		Debug.LogFormat("{0} healing {1}, pMHP = {2}*{3}.", skill.OwnerDisplay, value, effect.Value, battle.maxTeamHealthPoints);
		// SkillHealPlayer receives only the skill, so this pending total on battle is how the
		// amount reaches it; each heal handler adds here before starting it.
		battle.skillTeamHealthPointsIncrease += value;

		Coroutine cr = component.StartCoroutine_FastNull(BattleController.instance.SkillHealPlayer(skill));
		if (cr != null) yield return cr;
	}

	/// <summary>
	/// Heals the team by a multiple of one hero's recovery stat, and works only for hero skills.
	/// </summary>
	IEnumerator HealHeroPercent(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		if (!(skill is BattleHeroSkill)) {
			yield break;
		}
		BattleTeamHero hero = null;
		// A set hero target wins over the skill's owner.
		if (skill.hasHeroTarget && skill.heroTarget != null) {
			hero = skill.heroTarget;
		} else {
			BattleHeroSkill hskill = skill as BattleHeroSkill;
			hero = hskill.owner;
		}
		if (hero == null) {
			Debug.LogWarningFormat("Skill had no hero for healing percent: {0}", skill);
			yield break;
		}
		double heroRCV = hero.healthRecoveryPoints;
		// With Value 2 and healthRecoveryPoints 300, 600 is added to the team heal.
		long value = Util.Floor(effect.Value * heroRCV);
		Debug.LogFormat("{0} healing {1}, heroRCV percent = {2}*{3}.", skill.OwnerDisplay, value, effect.Value, heroRCV);
		battle.skillTeamHealthPointsIncrease += value;

		Coroutine cr = component.StartCoroutine_FastNull(BattleController.instance.SkillHealPlayer(skill));
		if (cr != null) yield return cr;
	}

	/// <summary>
	/// Heals a fraction of the skill's last attack; Value 0.5 of a lastAttack of 800 gives 400.
	/// </summary>
	IEnumerator HealAttackPercent(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		long value = Util.Floor(effect.Value * skill.lastAttack);
		Debug.LogFormat("{0} healing {1}, last attack percent = {2}*{3}.", skill.OwnerDisplay, value, effect.Value, skill.lastAttack);
		battle.skillTeamHealthPointsIncrease += value;

		Coroutine cr = component.StartCoroutine_FastNull(BattleController.instance.SkillHealPlayer(skill));
		if (cr != null) yield return cr;
	}

	/// <summary>
	/// Heals effect.Value, converted to a long by Util.Floor.
	/// </summary>
	IEnumerator HealFlat(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		long value = Util.Floor(effect.Value);
		Debug.LogFormat("{0} healing {1}, flat {2}.", skill.OwnerDisplay, value, effect.Value);
		battle.skillTeamHealthPointsIncrease += value;

		Coroutine cr = component.StartCoroutine_FastNull(BattleController.instance.SkillHealPlayer(skill));
		if (cr != null) yield return cr;
	}

	/// <summary>
	/// Heals per gem from the skill's last gem count, using Util.Round instead of Util.Floor, and
	/// only for hero skills; 10 per gem over 12 gems gives 120.
	/// </summary>
	IEnumerator HealGems(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		if (!(skill is BattleHeroSkill))
			yield break;
		long value = Util.Round(effect.Value * skill.lastGemCount);
		Debug.LogFormat("{0} healing {1}, gems {2}*{3}.", skill.OwnerDisplay, value, effect.Value, skill.lastGemCount);
		battle.skillTeamHealthPointsIncrease += value;

		Coroutine cr = component.StartCoroutine_FastNull(BattleController.instance.SkillHealPlayer(skill));
		if (cr != null) yield return cr;
	}

	/// <summary>
	/// Shifts turnsUntilAttack for the current wave's enemies. Hero skills use CanApplyToEnemy,
	/// enemy skills use CanApplyToComrade, and any other skill type changes nothing.
	/// </summary>
	IEnumerator TurnIncreaseMultiple(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		if (skill is BattleHeroSkill) {
			BattleHeroSkill hskill = skill as BattleHeroSkill;
			foreach (BattleEnemy enemy in battle.currentWave.enemies) {
				if (!hskill.CanApplyToEnemy(enemy)) continue;
				// Clamped to at least 1: with 2 turns left and Value -3, the sum -1 becomes 1.
				// Value is cast to int first.
				enemy.turnsUntilAttack = Mathf.Clamp(enemy.turnsUntilAttack + (int)effect.Value, 1, int.MaxValue);
			}
		}
		else if (skill is BattleEnemySkill) {
			BattleEnemySkill eskill = skill as BattleEnemySkill;
			foreach (BattleEnemy enemy in battle.currentWave.enemies) {
				if (!eskill.CanApplyToComrade(enemy)) continue;
				enemy.turnsUntilAttack = Mathf.Clamp(enemy.turnsUntilAttack + (int)effect.Value, 1, int.MaxValue);
			}
		}
		yield break;
	}

	/// <summary>
	/// Shifts one enemy's turn counter, picking the skill's lastTarget, else a living
	/// selectedEnemy, else the applicable enemy with the most current health.
	/// </summary>
	IEnumerator TurnIncreaseSingle(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		// When lastTarget is set it is used as-is, with no health check.
		BattleEnemy selected = skill.lastTarget;
		if (selected == null && battle.selectedEnemy != null && battle.selectedEnemy.currentHealthPoints > 0) {
			selected = battle.selectedEnemy;
		}
		else if (selected == null) {
			// Starting at 0 with a strict > means enemies with 0 health are never picked, and on a
			// tie the first one found is kept.
			long health = 0;
			foreach (BattleEnemy enemy in battle.currentWave.enemies) {
				if (skill is BattleHeroSkill && !(skill as BattleHeroSkill).CanApplyToEnemy(enemy))
					continue;
				if (skill is BattleEnemySkill && !(skill as BattleEnemySkill).CanApplyToComrade(enemy))
					continue;
				if (enemy.currentHealthPoints > health) {
					selected = enemy;
					health = enemy.currentHealthPoints;
				}
			}
		}
		// If no enemy qualifies, nothing changes.
		if (selected != null)
			selected.turnsUntilAttack = Mathf.Clamp(selected.turnsUntilAttack + (int)effect.Value, 1, int.MaxValue);
		yield break;
	}

	/// <summary>
	/// Adds effect.Value, cast to int, to the team's shield points; a negative value lowers them.
	/// </summary>
	IEnumerator DefenseFlat(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		battle.currentTeamShieldPoints += (int)effect.Value;
		Debug.LogFormat("{0} shielding {1}, shield = {2}.", skill.OwnerDisplay, (int)effect.Value, battle.currentTeamShieldPoints);
		yield break;
	}

	/// <summary>
	/// Knocks out heroes, either one random available hero or every available one, depending on
	/// effect.Count.
	/// </summary>
	IEnumerator KnockoutHero(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		List<BattleTeamHero> availableHeroes = null;

		// The cast drops any fraction of Count.
		int count = (int)effect.Count;
		// Target "enemy", in any letter case, passes the skill to GetConsciousHeroTargets; any
		// other target passes null.
		if (string.Equals(effect.Target, "enemy", StringComparison.OrdinalIgnoreCase))
			availableHeroes = battle.GetConsciousHeroTargets(skill, (BattleTeamHero)null);
		else
			availableHeroes = battle.GetConsciousHeroTargets(null, (BattleTeamHero)null);
		// With no conscious heroes there is nothing to knock out and no knockout coroutine runs.
		if (availableHeroes.Count == 0) {
			yield break;
		}

		BattleTeamHero target = null;
		// A count below the number of available heroes knocks out one random hero. The ulong cast
		// makes a negative count compare as very large, so, like a count that covers them all, it
		// knocks out every available hero.
		if ((ulong)count < (ulong)availableHeroes.Count) {
			// The int overload of Random.Range excludes its upper bound, so the index stays within
			// the list.
			target = availableHeroes[UnityEngine.Random.Range(0, availableHeroes.Count)];
		}
		// Health is zeroed before the knockout coroutine runs.
		if (target != null) {
			target.currentHealthPoints = 0;
			Coroutine cr = component.StartCoroutine_FastNull(BattleController.instance.SkillHeroKnockout(skill, target));
			if (cr != null) yield return cr;
		}
		else {
			// Each hero's health is recorded before being zeroed, so the knockout routine gets the
			// values from before the knockout.
			List<LastHeroStanding> lastHeroesStanding = new List<LastHeroStanding>();
			foreach (BattleTeamHero hero in availableHeroes) {
				LastHeroStanding lhs = default(LastHeroStanding);
				lhs.hero = hero;
				lhs.health = hero.currentHealthPoints;
				lastHeroesStanding.Add(lhs);
				hero.currentHealthPoints = 0;
			}
			Coroutine cr = component.StartCoroutine_FastNull(BattleController.instance.SkillHeroKnockout(skill, lastHeroesStanding, effect));
			if (cr != null) yield return cr;
		}
	}

	/// <summary>
	/// Adds skill-defined enemies to the current wave, up to the formation's free slots, and starts
	/// the spawn presentation when any were added.
	/// </summary>
	IEnumerator SpawnEnemy(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		// At least one is requested even when Count is 0 or negative.
		int numberToSpawn = Math.Max((int)effect.Count, 1);
		Enemy enemyToSpawn = battle.skillEnemies[effect.Enemy];
		var newEnemies = new List<BattleEnemy>();
		// New enemies take the level of the wave's first enemy; an empty wave makes this index
		// throw.
		int level = battle.currentWave.enemies[0].waveEnemy.Level;

		// Summon slots are cleared when the utility says this wave number needs a reset, before
		// free slots are counted.
		if (BattleEnemySummonSlotsUtil.needsWaveReset(battle.currentWave.WaveNumber)) {
			BattleEnemySummonSlotsUtil.clearSlots();
		}
		int aliveInFormation = BattleEnemySummonSlotsUtil.getNumberAliveInFormation(effect.Formation);
		int totalInFormation = BattleEnemySummonSlotsUtil.getSizeOfFormation(effect.Formation);

		List<Relic> defenderRelics = battle.DefenderRelics;
		// aliveInFormation is not updated in the loop, so i counts the new spawns: with 5 slots, 3
		// alive and Count 4, only i=0 and i=1 spawn.
		for (int i = 0; i < numberToSpawn && aliveInFormation + i < totalInFormation; i++) {
			// Each spawn gets its own wave entry with count 1 and an empty reward list.
			var newWaveEnemy = new MissionWaveEnemy(enemyToSpawn.EnemyId, level, 1, new List<Reward>());
			newWaveEnemy.SetEnemy(enemyToSpawn, level);
			// Copied from the enemy definition.
			newWaveEnemy.InitialTurn = newWaveEnemy.Enemy.InitialTurn;
			var e = new BattleEnemy(newWaveEnemy.Enemy, newWaveEnemy, defenderRelics);
			e.SetBattle(battle);
			// Added to the wave before SkillSpawnEnemies starts, so the wave already holds them.
			battle.currentWave.enemies.Add(e);
			newEnemies.Add(e);
		}
		if (newEnemies.Count > 0) {
			Coroutine cr = component.StartCoroutine_FastNull(BattleController.instance.SkillSpawnEnemies(newEnemies, effect));
			if (cr != null) yield return cr;
		}
	}

	/// <summary>
	/// Dispels other active hero skills whose Types include effect.Skill, filtered by the caster's
	/// side, and queues each dispelled skill.
	/// </summary>
	IEnumerator DispelPlayerSkills(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		string targetType = effect.Skill;
		int count = (int)effect.Count;
		foreach (BattleHeroSkill otherSkill in battle.GetActiveHeroSkills()) {
			if (otherSkill == skill)
				continue;
			if (skill is BattleHeroSkill) {
				// Hero casters test the other skill's owner with a flag for whether it is their
				// own owner. Enemy casters use CanApplyToFoe, and other skill types skip side
				// filtering.
				if (!(skill as BattleHeroSkill).CanApplyToHero(otherSkill.owner, otherSkill.owner == (skill as BattleHeroSkill).owner))
					continue;
			}
			else if (skill is BattleEnemySkill && !(skill as BattleEnemySkill).CanApplyToFoe(otherSkill.owner))
				continue;
			if (!otherSkill.skill.Types.Contains(targetType))
				continue;
			otherSkill.Dispel();
			resolveThese.Add(otherSkill);
			// A positive count caps the number of dispels; for count 2 the loop ends after the
			// second. Zero or negative means no cap.
			if (count > 0) {
				count--;
				if (count == 0) break;
			}
		}
		yield break;
	}

	/// <summary>
	/// Dispels skills matching effect.Skill in two passes, first active enemy skills and then
	/// active hero skills on the caster's hero, queuing each dispelled skill.
	/// </summary>
	IEnumerator DispelTarget(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		string targetType = effect.Skill;
		int count = (int)effect.Count;
		foreach (BattleEnemySkill enemySkill in battle.GetActiveEnemySkills()) {
			if (enemySkill == skill)
				continue;
			// This pass matches against skillDesc.Types.
			if (!enemySkill.skillDesc.Types.Contains(targetType))
				continue;
			// The CanApplyToEnemy check applies only to skills whose owner is set and alive;
			// others pass this filter.
			if (enemySkill.owner != null &&
				enemySkill.owner.currentHealthPoints > 0 &&
				!skill.CanApplyToEnemy(enemySkill.owner)) {
				continue;
			}
			// When the caster has an enemy target, only skills aimed at that same enemy qualify;
			// the hero target below works the same way.
			if (skill.hasEnemyTarget) {
				if (!enemySkill.hasEnemyTarget)
					continue;
				else if(enemySkill.enemyTarget != skill.enemyTarget)
					continue;
			}
			if (skill.hasHeroTarget) {
				if (!enemySkill.hasHeroTarget)
					continue;
				else if(enemySkill.heroTarget != skill.heroTarget)
					continue;
			}
			enemySkill.Dispel();
			resolveThese.Add(enemySkill);
			// Positive count caps dispels in this pass; zero or negative means no cap.
			if (count > 0) {
				count--;
				if (count == 0) break;
			}
		}
		// The caster's hero is its hero target, else the owner of a hero skill; without one the
		// hero pass is skipped.
		BattleTeamHero thisTarget = skill.hasHeroTarget ? skill.heroTarget : (skill is BattleHeroSkill ? (skill as BattleHeroSkill).owner : null);
		if (thisTarget == null) yield break;
		foreach (BattleHeroSkill otherHeroSkill in battle.GetActiveHeroSkills()) {
			if (otherHeroSkill == skill)
				continue;
			if (!otherHeroSkill.skillDesc.Types.Contains(targetType))
				continue;
			// Each hero skill is compared through its own hero target, or its owner when it has
			// none.
			BattleTeamHero otherTarget = otherHeroSkill.hasHeroTarget ? otherHeroSkill.heroTarget : otherHeroSkill.owner;
			if (otherTarget != thisTarget) continue;
			if (!skill.CanApplyToHero(otherTarget)) 
				continue;
			otherHeroSkill.Dispel();
			resolveThese.Add(otherHeroSkill);
			if (count > 0) {
				count--;
				if (count == 0) break;
			}
		}
		yield break;
	}

	/// <summary>
	/// Sets every conscious enemy target's health to 0 and waits for all the assassination
	/// coroutines.
	/// </summary>
	IEnumerator Assassinate(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		// Copied into a new list so the loop walks a fixed snapshot.
		List<BattleEnemy> battlingEnemies = new List<BattleEnemy>(battle.GetConsciousEnemyTargets(skill));
		List<Coroutine> crs = new List<Coroutine>();
		foreach (BattleEnemy enemy in battlingEnemies) {
			LastHeroStanding lhs = default(LastHeroStanding);
			lhs.target = enemy;
			lhs.health = enemy.currentHealthPoints;
			// Health is recorded in lhs before being zeroed.
			enemy.currentHealthPoints = 0;
			// All coroutines start before any is waited on, so the presentations run together and
			// the handler ends when the last one finishes.
			Coroutine cr = component.StartCoroutine_FastNull(BattleController.instance.SkillAssassinateEnemy(skill, lhs, effect));
			if (cr != null) crs.Add(cr);
		}
		foreach (Coroutine cr in crs) {
			yield return cr;
		}
		yield break;
	}

	/// <summary>
	/// Announces a hero event, then may trigger other skills of the same owner that wait on this
	/// event kind, and queues the ones that trigger.
	/// </summary>
	IEnumerator HeroSkillEvent(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		if (!(skill is BattleHeroSkill)) yield break;
		BattleHeroSkill hskill = skill as BattleHeroSkill;
		string kind = effect.Event;
		// The event routine finishes before candidates are gathered.
		Coroutine cr = component.StartCoroutine_FastNull(BattleController.instance.HeroSkillEvent(skill, effect));
		if (cr != null) yield return cr;
		var chance = new Dictionary<BattleHeroSkill, float>();
		float totalChance = 0;
		// Candidates are the owner's other skills not yet activated; only each skill's first
		// OnEvent trigger whose Condition equals the event kind counts, and its Value is the
		// weight.
		foreach (BattleHeroSkill otherSkill in hskill.owner.skills) {
			if (otherSkill.activated || otherSkill == skill)
				continue;
			foreach (SkillTrigger trigger in otherSkill.skill.SkillTriggers) {
				if (trigger.Type == SkillTriggerType.OnEvent && trigger.Condition == kind) {
					chance[otherSkill] = (float)trigger.Value;
					totalChance += (float)trigger.Value;
					break;
				}
			}
		}
		// With one candidate, or all weights summing to 0, every candidate is tried; with none,
		// nothing happens.
		if (chance.Count == 1 || totalChance == 0) {
			foreach (BattleHeroSkill otherSkill in chance.Keys) {
				if (otherSkill.TryTrigger(SkillTriggerType.OnEvent, 0, AffinityID.Any)) {
					resolveThese.Add(otherSkill);
				}
			}
		} else {
			// Weighted pick in enumeration order: weights A 1 and B 3 give total 4, and a roll of
			// 2.5 becomes 1.5 after A and -1.5 after B, so B is chosen.
			float result = UnityEngine.Random.Range(0, totalChance);
			BattleHeroSkill chosen = null;
			foreach (var entry in chance) {
				chosen = entry.Key;
				result -= entry.Value;
				if (result <= 0) break;
			}
			// Only the chosen skill is tried; if its trigger fails, nothing is queued.
			if (chosen != null && chosen.TryTrigger(SkillTriggerType.OnEvent, 0, AffinityID.Any)) {
				resolveThese.Add(chosen);
			}
		}
		yield break;
	}

	/// <summary>
	/// Stores effect.Announce on the skill; HeroSkillDamage copies it onto the attack when
	/// non-empty, so it must resolve before the damage effect to appear there.
	/// </summary>
	IEnumerator FlyOff(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		skill.flyoff = effect.Announce;
		yield break;
	}

	IEnumerator ModifyHealthTotalPercent(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		yield break;
	}

	/// <summary>
	/// Builds one SkillAttack from a hero skill's effect and hands it to BattleController; other
	/// skill types do nothing.
	/// </summary>
	IEnumerator HeroSkillDamage(MonoBehaviour component, AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese) {
		if (!(skill is BattleHeroSkill)) {
			yield break;
		}
		BattleHeroSkill hskill = skill as BattleHeroSkill;
		BattleController.SkillAttack attack = new BattleController.SkillAttack();
		attack.skill = hskill;
		attack.hero = hskill.owner;
		// Base amount is effect.Value; the HP, RCV and gem cases below replace or scale it.
		attack.amount = (float)effect.Value;
		attack.effect = effect;
		attack.effectAmount = effect.Value;
		// effect.Hero is used as a key into the configured hero types to limit targets.
		attack.limitTargetHeroType = ConfigManager.Data.HeroTypes[effect.Hero];
		attack.limitTargetAffinity = skill.GetSkillAffinity(effect);
		if (!string.IsNullOrEmpty(skill.flyoff))
			attack.flyoff = skill.flyoff;
		// Each case sets only the fields that differ from the defaults: Multiple variants clear
		// single, Pierce variants set pierce, and percent and gem variants clear flat.
		switch(effect.Type) {
		case SkillEffectType.Damage:
			// Only Damage and DamagePierce use the expression type and pass effect.Count on.
			attack.type = BattleController.SkillAttackType.Expression;
			attack.count = (int)effect.Count;
			break;
		case SkillEffectType.DamagePierce:
			attack.type = BattleController.SkillAttackType.Expression;
			attack.count = (int)effect.Count;
			attack.pierce = true;
			break;
		// Keeps every default of the attack.
		case SkillEffectType.DamageSingleFlat:
			break;
		case SkillEffectType.DamageSingleFlatPierce:
			attack.pierce = true;
			break;
		case SkillEffectType.DamageSingleAttackPercent:
			attack.flat = false;
			break;
		case SkillEffectType.DamageSingleAttackPercentPierce:
			attack.flat = false;
			attack.pierce = true;
			break;
		case SkillEffectType.DamageSingleHPPercent:
			// HP and RCV percents scale by the owner's stat but leave flat as it is: Value 1.5
			// with 400 points gives amount 600.
			attack.amount = (float)effect.Value * hskill.owner.healthPoints;
			break;
		case SkillEffectType.DamageSingleRCVPercent:
			attack.amount = (float)effect.Value * hskill.owner.healthRecoveryPoints;
			break;
		case SkillEffectType.DamageSingleHPPercentPierce:
			attack.amount = (float)effect.Value * hskill.owner.healthPoints;
			attack.pierce = true;
			break;
		case SkillEffectType.DamageSingleRCVPercentPierce:
			attack.amount = (float)effect.Value * hskill.owner.healthRecoveryPoints;
			attack.pierce = true;
			break;
		case SkillEffectType.DamageSingleHealthPercent:
			attack.type = BattleController.SkillAttackType.Health;
			attack.flat = false;
			break;
		case SkillEffectType.DamageSingleHealthPercentPierce:
			attack.type = BattleController.SkillAttackType.Health;
			attack.flat = false;
			attack.pierce = true;
			break;
		case SkillEffectType.DamageSingleGemsFlat:
			attack.type = BattleController.SkillAttackType.Gems;
			attack.flat = false;
			// Gem types multiply the base by the last gem count: Value 20 with 6 gems gives 120.
			attack.amount *= skill.lastGemCount;
			break;
		case SkillEffectType.DamageSingleGemsFlatPierce:
			attack.type = BattleController.SkillAttackType.Gems;
			attack.flat = false;
			attack.pierce = true;
			attack.amount *= skill.lastGemCount;
			break;
		case SkillEffectType.DamageMultipleFlat:
			attack.single = false;
			break;
		case SkillEffectType.DamageMultipleFlatPierce:
			attack.single = false;
			attack.pierce = true;
			break;
		case SkillEffectType.DamageMultipleAttackPercent:
			attack.single = false;
			attack.flat = false;
			break;
		case SkillEffectType.DamageMultipleAttackPercentPierce:
			attack.single = false;
			attack.flat = false;
			attack.pierce = true;
			break;
		case SkillEffectType.DamageMultipleHPPercent:
			attack.single = false;
			attack.amount = (float)effect.Value * hskill.owner.healthPoints;
			break;
		case SkillEffectType.DamageMultipleRCVPercent:
			attack.single = false;
			attack.amount = (float)effect.Value * hskill.owner.healthRecoveryPoints;
			break;
		case SkillEffectType.DamageMultipleHPPercentPierce:
			attack.single = false;
			attack.amount = (float)effect.Value * hskill.owner.healthPoints;
			attack.pierce = true;
			break;
		case SkillEffectType.DamageMultipleRCVPercentPierce:
			attack.single = false;
			attack.amount = (float)effect.Value * hskill.owner.healthRecoveryPoints;
			attack.pierce = true;
			break;
		case SkillEffectType.DamageMultipleHealthPercent:
			attack.single = false;
			attack.type = BattleController.SkillAttackType.Health;
			attack.flat = false;
			break;
		case SkillEffectType.DamageMultipleHealthPercentPierce:
			attack.single = false;
			attack.type = BattleController.SkillAttackType.Health;
			attack.flat = false;
			attack.pierce = true;
			break;
		case SkillEffectType.DamageMultipleGemsFlat:
			attack.single = false;
			attack.type = BattleController.SkillAttackType.Gems;
			attack.flat = false;
			attack.amount *= skill.lastGemCount;
			break;
		case SkillEffectType.DamageMultipleGemsFlatPierce:
			attack.single = false;
			attack.type = BattleController.SkillAttackType.Gems;
			attack.flat = false;
			attack.pierce = true;
			attack.amount *= skill.lastGemCount;
			break;
		case SkillEffectType.DefensePercent:
			// reduces players defense, just a forewarning
			attack.type = BattleController.SkillAttackType.Debuff;
			attack.amount = 0;
			break;
		}
		// The attack object is the only thing passed on; BattleController applies it and this
		// handler waits for it.
		Coroutine cr = component.StartCoroutine_FastNull(BattleController.instance.ApplySkillAttack(attack));
		if (cr != null) yield return cr;
	}

}
