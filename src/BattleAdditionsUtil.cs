/*
 * Turns server battle data into the client's mission model. CreateMissionWaves rebuilds each PvP
 * wave as a standard MissionWave and builds one proxy config Enemy per PvP enemy through
 * CreateProxyConfigEnemy. GetFilteredDefenderRelics narrows a defender's relics to those that
 * apply to the current situations. All of these helpers read ConfigManager.Data, so config must be
 * loaded before they run.
 */
using System.Collections.Generic;
using Common.Overrides;
using UnityEngine;
using DORTATIA.Config;
using DORTATIA.Protocol;
using DORTATIA.Protocol.Battle;
using DORTATIA.Protocol.GuildWar;
using DORTATIA.Protocol.POW;
using DORTATIA.Profile;

public static class BattleAdditionsUtil
{

	/// <summary>
	/// Output keeps input order, with one MissionWave per input wave and one MissionWaveEnemy per
	/// PvPEnemy. When skipIntros is false, SkipIntro is left at its default rather than forced to
	/// false.
	/// </summary>
	public static List<MissionWave> CreateMissionWaves(List<PvPBattleWave> pvpWaves, bool skipIntros = false)
	{
		List<MissionWave> missionWaves = new List<MissionWave>();
		
		foreach (PvPBattleWave wave in pvpWaves)
		{
			List<MissionWaveEnemy> missionWaveEnemies = new List<MissionWaveEnemy>();

			foreach (PvPEnemy e in wave.Enemies) {
				Enemy proxyEnemy = CreateProxyConfigEnemy(e);

				MissionWaveEnemy missionWaveEnemy = new MissionWaveEnemy(e.EnemyInstanceId.ToString(), 0, e.InitialTurn, e.Rewards);
				// Health is passed as both of the last two arguments, so each enemy starts at
				// exactly the health the server sent.
				missionWaveEnemy.SetProxyEnemy(proxyEnemy, e.Attack, e.Defense, e.Health, e.Health);
				missionWaveEnemy.EnemyInstanceId = e.EnemyInstanceId;
				if(skipIntros)
				{
					missionWaveEnemy.SkipIntro = true;
				}
				missionWaveEnemies.Add(missionWaveEnemy);
			}
			
			MissionWave missionWave = new MissionWave(wave.WaveNumber, MissionWaveType.Standard, wave.EnemyFormationId, missionWaveEnemies);
			missionWaves.Add(missionWave);
		}
		
		return missionWaves;
	}
	
	public static Enemy CreateProxyConfigEnemy(PvPEnemy e) {
		// Growth values are zero and the hero asset id fills both asset slots, so the PvP stats
		// are used exactly as sent. Setup must follow construction to bind the loaded config.
		Enemy proxyEnemy = new Enemy(e.EnemyInstanceId.ToString(), e.HeroAssetId, e.HeroAssetId, e.HeroTypeIds, e.Turn,
		                        e.Attack, e.Defense, e.Health, e.EnemyFxAssetId, e.InitialTurn, e.DeathFxAssetId,
		                        0.0, 0.0, 0.0, 0, e.SkillIds);
		proxyEnemy.Setup(ConfigManager.Data);
		proxyEnemy.Display = string.Empty;
		return proxyEnemy;
	}
	
	public static Enemy CreateProxyConfigEnemy(DORTATIA.Profile.RaidBoss rb)
	{
		// Unlike the PvP overload, the growth rates and display text come from the boss's config.
		Enemy proxyEnemy = new Enemy(rb.Id, rb.ConfigRaidBoss.HeroAssetId, rb.ConfigRaidBoss.HeroAssetId, rb.ConfigRaidBoss.HeroTypeIds, rb.ConfigRaidBoss.Turn,
		                             rb.ConfigRaidBoss.Attack, rb.ConfigRaidBoss.Defense, rb.ConfigRaidBoss.Health, rb.ConfigRaidBoss.EnemyFxAssetId, rb.ConfigRaidBoss.InitialTurn, rb.ConfigRaidBoss.DeathFxAssetId,
		                             rb.ConfigRaidBoss.AttackGrowth, rb.ConfigRaidBoss.DefenseGrowth, rb.ConfigRaidBoss.HealthGrowth, 0, rb.ConfigRaidBoss.SkillIds);
		proxyEnemy.Setup(ConfigManager.Data);
		proxyEnemy.Display = rb.ConfigRaidBoss.Display;
		return proxyEnemy;
	}

    /// <summary>
    /// A relic is kept only when Situation.SkillAppliesToSituations accepts its gear situation's
    /// ids against the given ones. Order is preserved, and an empty input yields an empty list.
    /// </summary>
    public static List<DORTATIA.Profile.Relic> GetFilteredDefenderRelics(List<DORTATIA.Profile.Relic> defenderRelics, IEnumerable<string> situationIds)
    {
        var filteredRelics = new List<DORTATIA.Profile.Relic>();

        foreach(var defenderRelic in defenderRelics)
        {
            var configGearSituation = ConfigManager.Data.GearSituations[defenderRelic.ConfigRelic.GearSituationId];
            var gearSituationIds = configGearSituation.SituationIds;
            if(!Situation.SkillAppliesToSituations(gearSituationIds, situationIds))
            {
                continue;
            }
            filteredRelics.Add(defenderRelic);
        }

        return filteredRelics;
    }

}
