/*
 * Closes out a battle wave and applies heals to enemies. GameEnded queues a wave-clear request for
 * guild war or PvP, unless the mode equals debugGameMode. It attaches proof-of-work data and emits
 * four stats per hero, then starts a coroutine to handle the reply. Meanwhile it ends skills and
 * notifies observers, and waits for that reply coroutine last. EnemyHealed heals each living
 * enemy, reports each health change to battle, then raises the effect event matching the source
 * skill type.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;

using DORTATIA;
using DORTATIA.Protocol.Pvp;
using DORTATIA.Profile;
using DORTATIA.Config;


public partial class BattleController : SceneController<BattleSceneModel> {
	public IEnumerator GameEnded() {
		Coroutine co = null;
		// When the mode equals debugGameMode no request is sent, co stays null and the final wait
		// is skipped.
		if (debugGameMode != model.gameMode) {
			if (model.gameMode == MissionParentType.GuildWar) {
				DORTATIA.Protocol.GuildWar.GuildWarBattleWaveClearRequest request = new DORTATIA.Protocol.GuildWar.GuildWarBattleWaveClearRequest(model.missionProvider.missionInstanceId);
				request.ProofOfWork = battle.POWChop();
				foreach (var hero in battle.teamHeroes) {
					battle.POWEmitStat(HeroStat.ATK, hero);
					battle.POWEmitStat(HeroStat.HP, hero);
					battle.POWEmitStat(HeroStat.RCV, hero);
					battle.POWEmitStat(HeroStat.RES, hero);
				}
				request.WaveNumber = battle.currentWave.WaveNumber;

				ThriftServer.Request tReq = new ThriftServer.Request {
					url = "guildwar/battle/waveclear",
					payload = request,
				};
				ThriftServer.ResponseWithErrors<DORTATIA.Protocol.GuildWar.GuildWarMatchDetailsResponse> tRes = Singleton<ThriftServer>.instance.QueueRequestWithErrors<DORTATIA.Protocol.GuildWar.GuildWarMatchDetailsResponse>(tReq);
				// If queuing returns null, no reply coroutine starts and GameEnded finishes
				// without waiting on the server.
				if (null != tRes) {
					co = StartCoroutine(this.GvgWaveClear(tRes));
				}
			} else if (model.gameMode == MissionParentType.PvP) {
				// Unlike the guild war request, the wave number here is passed through the
				// constructor.
				BattleWaveClearRequest request = new BattleWaveClearRequest(model.missionProvider.missionInstanceId, battle.currentWave.WaveNumber);
				request.ProofOfWork = battle.POWChop();
				foreach (var hero in battle.teamHeroes) {
					battle.POWEmitStat(HeroStat.ATK, hero);
					battle.POWEmitStat(HeroStat.HP, hero);
					battle.POWEmitStat(HeroStat.RCV, hero);
					battle.POWEmitStat(HeroStat.RES, hero);
				}

				ThriftServer.Request tReq = new ThriftServer.Request {
					url = "pvp/battlewaveclear",
					payload = request,
				};

				ThriftServer.ResponseWithErrors<DORTATIA.Protocol.Pvp.BattleWaveClearResponse> tRes = Singleton<ThriftServer>.instance.QueueRequestWithErrors<DORTATIA.Protocol.Pvp.BattleWaveClearResponse>(tReq);
				if (null != tRes) {
					co = StartCoroutine(this.PvpWaveClear(tRes));
				}
			}
		}

		yield return StartCoroutine(EndSkills());

		yield return StartCoroutine(NotifyObservers(BattleControllerEvent.GamerAttackEnd, new System.Object[] { }));

		yield return StartCoroutine(NotifyObservers(BattleControllerEvent.CollectAllEnemyDrops, new System.Object[] { battle.currentWave }));

		// The reply coroutine runs alongside the skill-end and observer steps and is awaited only
		// after them, so server latency overlaps the local end-of-wave work.
		if (null != co) yield return co;

		yield break;
	}

	public IEnumerator EnemyHealed(int heal, AbstractSkill source) {
		// Only enemies above zero health are taken, before healing, so dead enemies are not
		// revived and this same list goes to the effect event.
		List<BattleEnemy> alive = new List<BattleEnemy>(from enemy in battle.currentWave.enemies where enemy.currentHealthPoints > 0L select enemy);
		foreach (BattleEnemy enemy in alive) {
			// The change is reported with the health value from before the heal is applied.
			battle.POWEnemyHealthChange(enemy, enemy.currentHealthPoints, heal, source, null);
			// Health is clamped to 0..max, so an enemy at 80 of 100 healed by 50 ends at 100.
			enemy.currentHealthPoints = Util.Clamp(enemy.currentHealthPoints + heal, 0L, enemy.maxHealthPoints);
		}

		BattleEnemySkill enemySkill = source as BattleEnemySkill;
		BattleHeroSkill heroSkill = source as BattleHeroSkill;
		Dictionary<string, object> vargs;
		UnityEngine.Coroutine co;

		// A null source, or one of neither skill type, heals without raising an effect event.
		if (null != source) {
			if (null != enemySkill) {
				vargs = new Dictionary<string, object>();
				vargs["eventname"] = "Heal";
				vargs["enemies"] = alive;
				co = StartCoroutine(NotifyObservers(BattleControllerEvent.FXEnemySkillEvent, new object[] { source, vargs }));
				if (co != null) yield return co;
			} else if (null != heroSkill) {
				vargs = new Dictionary<string, object>();
				vargs["eventname"] = "Heal";
				vargs["enemies"] = alive;
				co = StartCoroutine(NotifyObservers(BattleControllerEvent.FXSkillEvent, new object[] { source, vargs }));
				if (co != null) yield return co;
			}
		}

		yield break;
	}
}
