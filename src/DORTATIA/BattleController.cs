/*
 * Declares two enumerations with no behaviour of their own: the kinds of battle event, ending in
 * None, and three attack types, Base, Critical and TeamUp.
 */
using UnityEngine;
using UnityEngine.UI;

namespace DORTATIA
{
	/// <summary>
	/// Values run from 0 in declaration order, so StartBattle is 0 and None is the highest; adding
	/// a member anywhere but the end renumbers every later one.
	/// </summary>
	public enum BattleControllerEvent
	{
		StartBattle,
		PlaceCamera,
		DropInitialBoard,
		OpenPortalToHell,
		SpawnEnemies,
		NextWave,
		SetupWave,
		NewMatch,
		SimulateHeroMultipliers,
		GamerTimerReset,
		GamerTimeout,
		GamerScoreTimeout,
		GamerSkillActivated,
		GamerAttackStart,
		GamerTapHero,
		GamerAttack,
		GamerMultiAttack,
		GamerSkillAttack,
		GamerSkillMultiAttack,
		GamerAttackEnd,
		OtherAttack,
		EnemyDeath,
		CollectAllEnemyDrops,
		CollectEnemyDrop,
		EnemyAttack,
		EnemyAttacksComplete,
		ShieldBlock,
		EnemyHealthChanged,
		TeamHealthChanged,
		ResolveBoardStatus,
		TurnBegin,
		ActivateSkills,
		AnnounceSkill,
		TeamHeroSkillChargeChanged,
		TeamHeroSkillsCharged,
		TeamHeroAffinityAdvantageChanged,
		TeamHeroKO,
		TurnEnd,
		FXSkillEvent,
		FXEnemySkillEvent,
		FXEnemySkillAnnounce,
		UpdateHint,
		ShowHint,
		RestartBattle,
		GamerWin,
		GamerLose,
		GamerDramaLose,
		HaltUserInteraction,
		SetupWithConfig,
		None,
	}
	public enum BuffAttackType
	{
		Base,
		Critical,
		TeamUp,
	}
}
