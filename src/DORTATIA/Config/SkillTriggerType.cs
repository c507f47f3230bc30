using System;

namespace DORTATIA.Config {
    // trigger types that can be extended
    public enum SkillTriggerType {
        UI = -1,

        // special trigger types
        HeroTap,
        Match,
        NewGame,
        
        TurnBegin,
        AttackBegin,
        HeroWillAttack,
        /// <summary>
        /// HeroDidAttack is 44, out of sequence. TeamWillAttack then restarts the run at 6, after
        /// HeroWillAttack 5.
        /// </summary>
        HeroDidAttack = 44,
        TeamWillAttack = 6,
        HeroDamageDealt = 7,
        TeamDamageDealt = 8,
        AttackEnd = 9,
        EnemyAttack = 10,
        TurnEnd = 15,

        EnemyDamaged = 43,
        
        PlayerHeal = 40,
        PlayerDamaged = 41,
        
        ChargePercentGreaterEqual = 16,
        TurnCountGreaterEqual = 17,
        TurnCountLess = 18,
        HealthPercentLess = 19,
        EnemyCountGreaterEqual = 20,
        EnemyCountLess = 21,
        ComboCount = 36,
        HeroExists = 30,
        EnemyExists = 33,

        EnemyBirth = 25,
        EnemyDeath = 29,

        Always = 22,
        Leadership = 23,
        Mission = 24,
        Random = 34,

        EggHatch = 27,
        OnEvent = 28,
        IfStatus = 35,
        HeroSkill = 31,
		EnemySkill = 32,
		
		HeroSkillActivated = 38,
		EnemySkillActivated = 39,

		IfEnemySkill = 45,
		IfHeroSkill = 46,
        
		OnInstance = 37,
		// A hero's skill gains charge; a sub-skill made by a skill effect; a wave begins.
		HeroCharge = 11,
		Immediate = 12,
		WaveStart = 13,
		GemCount = 48,
		/// <summary>
		/// UnusedEnumSize below is 50, one above OnCompare 49. Raise it past any new maximum. 14,
		/// 26, 42 and 47 have no member.
		/// </summary>
		OnCompare = 49, // Check an expression.

		// Max.
		UnusedEnumSize = 50,
    }
}
