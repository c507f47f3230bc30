/*
 * Numbers each kind of skill effect with explicit values, grouped by theme rather than by value,
 * so the listing order says nothing about the numbers. UI is -1, and UnusedEnumSize is 132, one
 * above the largest member, ModifyHeroesHealth at 131. The values 37, 78, 81, 118 and 119 have no
 * member. Because the values are explicit, a new member needs a value that is not already in use.
 */
namespace DORTATIA.Config {
    public enum SkillEffectType {
        UI = -1,

        /// <summary>
        /// Takes 0 as the implicit successor of UI's -1, so the six DamageSingle members without
        /// values run 0 to 5.
        /// </summary>
        DamageSingleFlat,
        DamageSingleFlatPierce,
        DamageSingleAttackPercent,
        DamageSingleAttackPercentPierce,
        DamageSingleHealthPercent,
        DamageSingleHealthPercentPierce,
        DamageSingleGemsFlat = 53,
        DamageSingleGemsFlatPierce = 54,
        /// <summary>
        /// In the Flat, AttackPercent and HealthPercent groups each Pierce form is one above its
        /// base, but the HP and RCV groups put both bases first (84, 85) and both Pierce forms
        /// after (86, 87); the Multiple set repeats this at 88 to 91.
        /// </summary>
        DamageSingleHPPercent = 84,
        DamageSingleRCVPercent = 85,
        DamageSingleHPPercentPierce = 86,
        DamageSingleRCVPercentPierce = 87,
        DamageMultipleHPPercent = 88,
        DamageMultipleRCVPercent = 89,
        DamageMultipleHPPercentPierce = 90,
        DamageMultipleRCVPercentPierce = 91,
        DamageMultipleFlat = 6,
        DamageMultipleFlatPierce = 7,
        DamageMultipleAttackPercent = 8,
        DamageMultipleAttackPercentPierce = 9,
        DamageMultipleHealthPercent = 10,
        DamageMultipleHealthPercentPierce = 11,
        DamageMultipleGemsFlat = 51,
        DamageMultipleGemsFlatPierce = 52,

        Damage = 107,
        DamagePierce = 108,
        ConvertDamage = 110, // Mods make effect do damage increase.
        Assassinate = 98,

        TurnIncreaseSingle = 12,
        TurnIncreaseMultiple = 13,
        HealPlayer = 114,
        HealPlayerPercent = 14,
        HealHeroPercent = 15,
        HealAttackPercent = 16,
        HealFlat = 17,
        HealGems = 55,
        HealEnemy = 115,
        HealEnemyPercent = 68,
        HealEnemyFlat = 69,
        DefensePercent = 18,
        MultiplyTeamRecovery = 116,
        ModifyRecovery = 117,
        DefenseFlat = 19,
        ModifyHealthTotalPercent = 20,
        ModifyHealthFlat = 21,
        ModifyHeroesHealth = 131,
        ModifyHeroesRecoveryPercent = 72,
        ModifyTeamRecoveryPercent = 71,
        ModifyAffinityMultiplier = 79,
        ModifyHeroAffinity = 93,
        ModifyEnemyAffinity = 94,
        BaseSelfFlat = 22,
        BaseSelfPercent = 23,
        BaseTeamFlat = 24,
        BaseTeamPercent = 25,
        CriticalSelfFlat = 26,
        CriticalSelfPercent = 27,
        CriticalTeamFlat = 28,
        CriticalTeamPercent = 29,
        TeamUpSelfFlat = 30,
        TeamUpSelfPercent = 31,
        TeamUpTeamFlat = 32,
        TeamUpTeamPercent = 33,
        AllSelfFlat = 73,
        AllSelfPercent = 74,
        AllTeamFlat = 75,
        AllTeamPercent = 76,

        MultiStrike = 34,
        IgnoreDefenseFlat = 35,
        IgnoreDefensePercent = 36,
        MinimumHealthPercent = 49,

        PickGems = 120,
        GetGems=121,
        DestroyGems = 38,
        ConvertGem = 39,
        PlaceGem = 40,
        Shuffle = 41,
        ExtraTime = 42,

        GemPoison = 56,
        GemHeal = 57,
        GemLeech = 58,
        GemPetrify = 59,
        GemBomb = 60,
        GemCleanse=100,
        /// <summary>
        /// A member added here without a value would take one more than GemCleanse, which is 101, a
        /// value Status already holds.
        /// </summary>
        GemCharge = 77,
    
        TilePoison = 61,
        TileHeal = 62,
        TileArmor = 63,
        TileInfected = 64,
        TilePunchout = 65,
    
        DischargeHero = 66,
        KnockoutHero = 67,
        DispelPlayerSkills=82,
        DispelEnemySkills=83,
        DispelTarget = 112,
        ActiveTurns = 43,
        ResetOnWaveClear = 44,
        HeroIcon = 45,
        BattleIcon = 46,
        EnemyIcon = 47,
        HealthIcon = 48,
        ModifyRes = 122,
        Announce = 50,
        Event=70,
        FlyOff = 80,

        Status=101,
        SpawnEnemy = 92,
        Silence = 102,
        Blind = 103,
        Dodge=111,
        ModifyAttack=104,
        ModifyDropRate=113,
        LoadEnemyHeroAsset=95,
        Flee = 96,
        Taunt = 97,
        MuteAttack=99,
        NewSkill=105,
        SubSkill=106,

        MultiProc=109,
		/// <summary>
		/// Cooldown is 123, and the variable operations SetVar through WatchVar take 124 to 130 in
		/// order.
		/// </summary>
		Cooldown=123,
		SetVar=124,
		ResetVar=125,
		AddVar=126,
		SubVar=127,
		ScaleVar=128,
		ClampVar=129,
		/// <summary>
		/// UnusedEnumSize, just below, stays above every value only while no member goes past 131.
		/// </summary>
		WatchVar=130,

		// Max.
		UnusedEnumSize = 132,
    }
}
