/*
 * Loads and starts one battle scene. Start queues the mission's environment, music, gem pack and
 * icon requests, waits for the server start response, then builds the Battle and queues assets for
 * every hero, enemy and skill it holds. SetupLayout waits until the battle exists or the response
 * has failed, waits for all queued assets, then runs Setup. Setup shows the transition cover,
 * starts the mission intro, handles start errors per game mode, registers observers, configures
 * the HUD for the mode, passes the board config to observers and starts the battle.
 * ResolveMatchSkills turns the gem groups of a match into per-affinity skill triggers.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Config;

public partial class BattleController : SceneController<BattleSceneModel> {
    protected IEnumerator Start() {
        // A battle scene started on its own waits for the app and takes its DebugSceneModel, as
        // every scene does.
        if (!managedByManager) {
            yield return StartCoroutine(base.Start());
        }
        // The intro has its own loader, separate from assetLoader. The mission provider fills it
        // once the response is in, and Setup waits on it on its own, so the intro can start
        // without waiting for the battle's assets.
        introLoader = new AssetLoader("BattleController-IntroLoader");
        // Requests that depend only on the mission config are queued before the wait for the
        // server response.
        assetLoader.AddSync<BattleEnvironment>(
            model.Mission.EnvironmentAsset.BundleId,
            model.Mission.EnvironmentAsset.AssetPath,
            AssetType.Environment);

        DORTATIA.Config.MusicAsset musicAsset = model.Mission.MusicAsset;
        assetLoader.AddSync<AudioClip>(
            musicAsset.BundleId,
            musicAsset.AssetPath,
            AssetType.Music);
        // Currency icons are queued for every mode except RaidBoss, GuildWar and Practice.
        if (model.gameMode != MissionParentType.RaidBoss &&
            model.gameMode != MissionParentType.GuildWar &&
            model.gameMode != MissionParentType.Practice) {
            Asset goldIconAsset = ConfigManager.Data.Assets["CurrencyIconGold"];
            assetLoader.AddSync<Sprite>(goldIconAsset);
            Asset soulIconAsset = ConfigManager.Data.Assets["CurrencyIconSoul"];
            assetLoader.AddSync<Sprite>(soulIconAsset);
            Asset lootIconAsset = ConfigManager.Data.Assets["CurrencyIconLoot"];
            assetLoader.AddSync<Sprite>(lootIconAsset);
        }
        Asset gemPackAsset;
        // A mission with no gem pack id falls back to the board's default gem pack.
        if (model.Mission.GemPackAssetId == null ||
            String.IsNullOrEmpty(model.Mission.GemPackAssetId)) {
            gemPackAsset = ConfigManager.Data.Assets[ConfigManager.Data.Board.DefaultGemPackAsset];
        } else {
            gemPackAsset = ConfigManager.Data.Assets[model.Mission.GemPackAssetId];
        }
        assetLoader.AddSync<GemPack>(gemPackAsset);
        // The path is kept on the model so that Setup can fetch the loaded GemPack under the same
        // path for the board config.
        model.GemPackAssetPath = gemPackAsset.AssetPath;

        // Polls once a frame. If the response carries an error, Start stops here and no battle is
        // built, so SetupLayout's wait ends on the error instead.
        while (!model.responseReady) {
            yield return null;
        }
        if (model.startResponse.error != null) {
            yield break;
        }

        // The handle to the intro wait may be null; Setup waits on introLoad only when it isn't.
        model.missionProvider.SetupAssetDependencies(introLoader);
        introLoad = this.StartCoroutine_FastNull(introLoader.WaitForLoad());
        Analytics.instance.BattleMissionStart(model, battle);
        if (model.gameMode == MissionParentType.GuildWar) {
            Analytics.instance.GuildWarBattleStart(model.battleStartWaveIndex, model.teamIndex,
                model.GuildWarEnemyPlayer.SocialBasicInfo.GamerId, model.missionProvider, model.GuildWarMatchDetails, model.scrolls);
        }
        // The rest of Start reads the battle's heroes, waves and enemies to queue their assets, so
        // the battle must be built here first.
        battle = Battle.CreateBattle(model.Mission, model);
        battle.ResetTurnStats();
        exprContext = SharedExpressionContext.instance.PushExpressionContext(battle);

        heroSkills = SkillEffectHandler.CreateHeroSkillsHandler(battle, puzzleView.GetComponent<BoardRenderController>());
        enemySkills = SkillEffectHandler.CreateEnemySkillsHandler(battle, puzzleView.GetComponent<BoardRenderController>());

        // A positive provider clock makes MoveClock drive the clock. With no clock, the clock
        // stays visible only if there is a turn limit. The turn counter is hidden whenever there
        // is no turn limit.
        if (model.missionProvider.moveClock > 0) {
            moveClock.timerSource = MoveClock;
        } else if (turnLimitExists() == false) {
            moveClock.gameObject.SetActive(false);
        }
        if (!turnLimitExists()) {
            turnCountContainer.SetActive(false);
        }

        // For each hero, queues the portrait, its FX and the icons of its additional, counter,
        // leader and active skills, skipping null icon entries. The battle skills then load their
        // own icon prefabs and skill assets.
        foreach (BattleTeamHero battleHero in battle.teamHeroes) {
            HeroAsset heroAsset = battleHero.profileHero.ConfigHero.HeroAsset;
            assetLoader.AddSync<Sprite>(
                heroAsset.BundleId,
                heroAsset.PortraitAssetPath,
                AssetType.HeroPortrait);
            battleHero.LoadFXAsset(assetLoader);

            Skill[] additionalSkills = battleHero.profileHero.ConfigHero.AdditionalSkills;
            foreach (Skill skill in additionalSkills) {
                foreach (Asset iconAsset in skill.IconAssets) {
                    if (iconAsset != null) {
                        assetLoader.AddSync<Sprite>(iconAsset);
                    }
                }
            }

            Skill[] counterSkills = battleHero.profileHero.ConfigHero.CounterSkills;
            foreach (Skill skill in counterSkills) {
                foreach (Asset iconAsset in skill.IconAssets) {
                    if (iconAsset != null) {
                        assetLoader.AddSync<Sprite>(iconAsset);
                    }
                }
            }

            foreach (Asset iconAsset in battleHero.profileHero.ConfigHero.LeaderSkill.IconAssets) {
                if (iconAsset != null) {
                    assetLoader.AddSync<Sprite>(iconAsset);
                }
            }

            foreach (Asset iconAsset in battleHero.profileHero.ConfigHero.ActiveSkill.IconAssets) {
                if (iconAsset != null) {
                    assetLoader.AddSync<Sprite>(iconAsset);
                }
            }

            foreach (BattleHeroSkill skill in battleHero.skills) {
                skill.LoadIconPrefabs(assetLoader);
                skill.LoadSkillAsset(assetLoader);
            }
        }
        // The mission proxy hero's skills load their assets the same way as the team heroes'
        // skills.
        foreach (BattleHeroSkill skill in battle.missionProxyHero.skills) {
            skill.LoadIconPrefabs(assetLoader);
            skill.LoadSkillAsset(assetLoader);
        }
        // Records whether any wave is of Boss type, so that the boss music is queued only once,
        // after the loop.
        bool bossWaveFound = false;
        foreach (BattleWave wave in battle.waves) {
            foreach (BattleEnemy battleEnemy in wave.enemies) {
                HeroAsset heroAsset = battleEnemy.enemy.HeroAsset;
                assetLoader.AddSync<SkeletonDataAsset>(
                    heroAsset.BundleId,
                    heroAsset.AnimAssetPath,
                    AssetType.HeroAnimated);
                assetLoader.AddSync<Texture>(
                    heroAsset.BundleId,
                    heroAsset.BurnAssetPath,
                    AssetType.HeroAnimated);

                assetLoader.AddSync<MonsterFXView>(battleEnemy.enemy.EnemyFxAsset);
                assetLoader.AddSync<GameObject>(battleEnemy.enemy.DeathFxAsset);

				// Ambient FX is queued only when the enemy has an ambient FX path and the quality
				// setting enables combat ambient FX.
				if(!String.IsNullOrEmpty(battleEnemy.enemy.HeroAsset.AmbientFxAssetPath) && QualityManager.instance.CombatAmbientFX) {
					assetLoader.AddSync<GameObject>(
						battleEnemy.enemy.HeroAsset.BundleId,
						battleEnemy.enemy.HeroAsset.AmbientFxAssetPath,
						AssetType.HeroAmbientFX);
				}

                foreach(AbstractSkill skill in battleEnemy.skills) {
                    skill.LoadIconPrefabs(assetLoader);
                    skill.LoadSkillAsset(assetLoader);
                }
            }

            if (wave.WaveType == MissionWaveType.Boss) {
                bossWaveFound = true;
            }
        }

        BattleEnemy missionProxyEnemy = battle.missionProxyEnemy;

        foreach (AbstractSkill skill in missionProxyEnemy.skills) {
            skill.LoadIconPrefabs(assetLoader);
            skill.LoadSkillAsset(assetLoader);
        }

        // Enemies in skillEnemies get the same animation, burn texture, FX and ambient FX requests
        // as wave enemies.
        foreach(Enemy enemy in battle.skillEnemies.Values) {
            HeroAsset heroAsset = enemy.HeroAsset;
            assetLoader.AddSync<SkeletonDataAsset>(
                heroAsset.BundleId,
                heroAsset.AnimAssetPath,
                AssetType.HeroAnimated);
            assetLoader.AddSync<Texture>(
                heroAsset.BundleId,
                heroAsset.BurnAssetPath,
                AssetType.HeroAnimated);

            assetLoader.AddSync<MonsterFXView>(enemy.EnemyFxAsset);
            assetLoader.AddSync<GameObject>(enemy.DeathFxAsset);

			if(!String.IsNullOrEmpty(enemy.HeroAsset.AmbientFxAssetPath) && QualityManager.instance.CombatAmbientFX) {
				assetLoader.AddSync<GameObject>(
					enemy.HeroAsset.BundleId,
					enemy.HeroAsset.AmbientFxAssetPath,
					AssetType.HeroAmbientFX);
			}

            // A BattleEnemySkill is built for each skill id only to queue its icon prefabs and
            // skill asset; the object is not kept.
            foreach(string skillId in enemy.SkillIds) {
                BattleEnemySkill skill = new BattleEnemySkill(
                    this.battle, ConfigManager.Data.EnemySkills[skillId], null, Double.MinValue, Int32.MaxValue);
                skill.LoadIconPrefabs(assetLoader);
                skill.LoadSkillAsset(assetLoader);
            }
        }

        // Skill hero assets need only their animation and burn texture.
        foreach(KeyValuePair<string, HeroAsset> skillHeroAsset in battle.skillHeroAssets)
        {
            HeroAsset heroAsset = skillHeroAsset.Value;
            assetLoader.AddSync<SkeletonDataAsset>(
                heroAsset.BundleId,
                heroAsset.AnimAssetPath,
                AssetType.HeroAnimated);
            assetLoader.AddSync<Texture>(
                heroAsset.BundleId,
                heroAsset.BurnAssetPath,
                AssetType.HeroAnimated);
        }

        // Boss music is queued as AssetType.Unique and only when a boss wave exists.
        if (bossWaveFound) {
            DORTATIA.Config.MusicAsset bossMusicAsset = model.Mission.BossMusicAsset;
            assetLoader.AddSync<AudioClip>(
                bossMusicAsset.BundleId,
                bossMusicAsset.AssetPath,
                AssetType.Unique);
        }

        battle.POWNewGame();
    }

    /// <summary>
    /// The battle is set up once Start has built it from the start response (or stopped on its
    /// error) and the queued assets are in.
    /// </summary>
    public override IEnumerator SetupLayout() {
        // Waits while there is no battle, unless the response is ready and failed. For example, if
        // the response is ready with an error, !responseReady and error == null are both false, so
        // the loop ends. If the response is ready without an error, the loop keeps waiting until
        // Start assigns battle.
        while (battle == null && (!model.responseReady || model.startResponse.error == null)) {
            yield return null;
        }
        // Assets queued by Start must all be loaded before Setup, which reads them with GetSync.
        yield return StartCoroutine(assetLoader.WaitForLoad());
        yield return StartCoroutine(Setup());
    }

    protected IEnumerator Setup() {
        if (introLoad != null) {
            yield return introLoad;
        }

        // The transition cover, its background and its camera are shown before the intro is
        // started.
        transitionCoverBackground.gameObject.SetActive(true);
        transitionCover.gameObject.SetActive(true);
        transitionCamera.gameObject.SetActive(true);

        yield return null;

        // The intro runs only when there is no start error, and its coroutine is kept in
        // introWait.
        if (model.startResponse.error == null) {
            introWait = this.StartCoroutine_FastNull(model.missionProvider.SetupIntro(introLoader, this));
        }
        TeamUtil.instance.SetTeamForSituation(model.teamIndex, model.Mission, useGuildWarDefaultTeam: false);
        BundleManager.instance.PurgeCache();
        ChromeManager.instance.cards.PurgeObjectPools();

        // handle server response errors before proceeding with battle
        if (model.startResponse.error != null) {
            // RaidBoss, GuildWar, Practice and PvP hand the error to their own handlers and end
            // setup. Quest, DungeonQuest and any other mode go on with setup.
            switch (model.gameMode) {
            case MissionParentType.Quest:
            case MissionParentType.DungeonQuest:
                break;
            case MissionParentType.RaidBoss:
                HandleRaidBossResponseError(model.startResponse.error);
                yield break;
            case MissionParentType.GuildWar:
                HandleGuildWarResponseError(model.startResponse.error);
                yield break;
            case MissionParentType.Practice:
                HandlePracticeBattleResponseError(model.startResponse.error);
                yield break;
            case MissionParentType.PvP:
                HandlePvpResponseError(model.startResponse.error);
                yield break;
            default:
                break;
            }
        }

        // The state machine gets "Setup" here and "Ready" once the battle has started at the end
        // of Setup.
        pmfsm.Fsm.Event("Setup");
        Debug.Log("BattleController starting");

        // Observers must be registered before the InvokeObservers and NotifyObservers calls below,
        // or they would miss SetupWithConfig and StartBattle.
        AddObserver(puzzleView.GetComponent<BattleController.IBattleControllerObserver>());
        AddObserver(teamView.GetComponent<BattleController.IBattleControllerObserver>());
        AddObserver(battleView.GetComponent<BattleController.IBattleControllerObserver>());
        AddObserver(battleHud.GetComponent<BattleController.IBattleControllerObserver>());

        Debug.Log("BattleController create battle");

        // Only Quest and DungeonQuest missions show a quest name; other modes clear it.
        switch (model.gameMode) {
        case MissionParentType.Quest:
            questName.text = model.Mission.Quest.Display;
            break;
        case MissionParentType.DungeonQuest:
            questName.text = model.Mission.DungeonQuest.Display;
            break;
        default:
            questName.text = string.Empty;
            break;
        }

        missionName.text = model.Mission.Display;
        gameInProgress = true;

        BoardConfig config = BoardConfig.LoadForMission(model.Mission);

        // Audio setup is started before the team view setup, so both run together. The team setup
        // is awaited first, then the audio, and both are done before the HUD is configured.
        Coroutine audioSetup = StartCoroutine(audioPlayer.Setup());

        Coroutine teamSetup = this.StartCoroutine_FastNull(GetComponentInChildren<BattleTeamView>().Setup(battle));
        if (teamSetup != null) {
            yield return teamSetup;
        }

        yield return audioSetup;

        // RaidBoss shows the raid boss HUD and requests a spinner. GuildWar and Practice hide both
        // HUDs. Other modes show the normal HUD and refresh the turn text when there is a turn
        // limit.
        if (model.gameMode == MissionParentType.RaidBoss) {
            hudBattle.gameObject.SetActive(false);
            hudRaidBoss.gameObject.SetActive(true);
            pauseButtonGroup.GetComponent<UnityEngine.UI.Image>().enabled = false;
            raidBossSpinner = ChromeManager.instance.RequestSpinner(0.1f);
        } else if (model.gameMode == MissionParentType.GuildWar || model.gameMode == MissionParentType.Practice) {
            hudBattle.gameObject.SetActive(false);
            hudRaidBoss.gameObject.SetActive(false);
            pauseButtonGroup.GetComponent<UnityEngine.UI.Image>().enabled = false;
        } else {
            hudBattle.gameObject.SetActive(true);
            hudRaidBoss.gameObject.SetActive(false);
            pauseButtonRaidBossBackground.SetActive(false);
            if (turnLimitExists()) {
                turnLimit.GetComponent<TurnLimitText>().UpdateTurns(battle);
            }
        }

        // Only RaidBoss and PvP move the move clock's anchors; other modes keep the anchors set in
        // the scene.
        if (model.gameMode == MissionParentType.RaidBoss) {
            moveClockAnimationAnchor.anchorMin = raidBossMoveClockAnchorMin;
            moveClockAnimationAnchor.anchorMax = raidBossMoveClockAnchorMax;
        } else if (model.gameMode == MissionParentType.PvP) {
            moveClockAnimationAnchor.anchorMin = pvpMoveClockAnchorMin;
            moveClockAnimationAnchor.anchorMax = pvpMoveClockAnchorMax;
        }

        // The gem pack loaded under the path saved in Start is attached to the config before
        // observers receive SetupWithConfig.
        config.gemPack = assetLoader.GetSync<GemPack>(model.GemPackAssetPath);
        InvokeObservers(BattleControllerEvent.SetupWithConfig, new object[] { config });

        // Preinstantiate relic and scroll UI cards
        foreach (BattleHeroSkill skill in battle.missionProxyHero.skills) {
            // Each relic or scroll card is built with its button disabled, parented under
            // allyAnchor with unit scale and a preferred height of 300, and then hidden. The skill
            // keeps a reference to it for later use.
            if (skill.relic != null) {
                var cardUI = ChromeManager.instance.cards.CardForRelic(skill.relic, false, true, view: this);
                var button  = cardUI.Button;
                button.enabled = false;
                skill.relicUI = cardUI;
                cardUI.transform.SetParent(allyAnchor);
                cardUI.transform.localScale = Vector3.one;
                var layout = cardUI.gameObject.AddComponent<LayoutElement>();
                layout.preferredHeight = 300f;
                cardUI.gameObject.SetActive(false);
            }
            if (skill.scroll != null) {
                var scrollUI = ChromeManager.instance.cards.CardForScroll(skill.scroll, 1, locked: false, smallThumb: true, view: this);
                var button = scrollUI.Button;
                button.enabled = false;
                skill.scrollUI = scrollUI;
                scrollUI.transform.SetParent(allyAnchor);
                scrollUI.transform.localScale = Vector3.one;
                var layout = scrollUI.gameObject.AddComponent<LayoutElement>();
                layout.preferredHeight = 300f;
                scrollUI.gameObject.SetActive(false);
            }
        }

        // Reads the skeleton data of each wave enemy from its loaded animation asset during setup.
        // Skill enemies and skill hero animations queued in Start are not read here.
        foreach (BattleWave wave in battle.waves) {
            foreach (BattleEnemy battleEnemy in wave.enemies) {
                SkeletonDataAsset anim = assetLoader.GetSync<SkeletonDataAsset>(
                    battleEnemy.enemy.HeroAsset.AnimAssetPath);
                anim.GetSkeletonData(true);
            }
        }

        // The tutorial setup finishes before the environment is configured with the scene's camera
        // render settings.
        yield return StartCoroutine(SetupTutorial());
        CameraRenderSettings[] renderSettings = FindObjectsOfType<CameraRenderSettings>();
        BattleEnvironment environment = assetLoader.GetSync<BattleEnvironment>(
            model.Mission.EnvironmentAsset.AssetPath);
        environmentManager.Configure(renderSettings, environment);

        // running is set before observers are told StartBattle.
        running = true;
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.StartBattle, new object[] { battle }));

        // Once observers have handled StartBattle, the skills visited by EachSkill get a WaveStart
        // trigger with a count of 0 and any affinity.
        EachSkill((b, skill) =>
                skill.TryTrigger(SkillTriggerType.WaveStart, 0, AffinityID.Any, string.Empty, null));

        pmfsm.Fsm.Event("Ready");
        Debug.Log("BattleController started");
    }

    /// <summary>
    /// Charges skills with each match group, counts the distinct matched gems per affinity,
    /// triggers Match skills once per affinity with that count, and then waits for the triggered
    /// skills to resolve.
    /// </summary>
    private IEnumerator ResolveMatchSkills(IMatchInfo match) {
        // A gem shared by two groups is counted once. For example, two red groups of three that
        // share a corner gem give a red count of 5, not 6.
        HashSet<BoardGem> countedGems = new HashSet<BoardGem>();
        Dictionary<AffinityID, int> affinityCounts = new Dictionary<AffinityID, int>();
        foreach (MatchGroup matchGroup in match.InfoGetMatchGroups()) {
            // The group charges the standing heroes' skills and is kept for the turn's attacks.
            ChargeSkills(matchGroup);
            foreach (BoardGem gem in matchGroup.gems) {
                if (countedGems.Contains(gem)) {
                    continue;
                }
                countedGems.Add(gem);
                if (affinityCounts.ContainsKey(gem.affinity.AffinityId)) {
                    affinityCounts[gem.affinity.AffinityId]++;
                } else {
                    affinityCounts[gem.affinity.AffinityId] = 1;
                }
            }
        }

        List<AbstractSkill> triggeredSkills = new List<AbstractSkill>();
        // For each affinity, the skills returned by EachEnemySkill are triggered first, then those
        // from EachSkill. All triggered skills are collected into one list. Affinities are visited
        // in dictionary enumeration order.
        foreach (KeyValuePair<AffinityID, int> affinityCount in affinityCounts) {
            triggeredSkills.AddRange(EachEnemySkill((b, skill) =>
                    skill.TryTrigger(SkillTriggerType.Match, affinityCount.Value, affinityCount.Key, string.Empty, null), null, false));
            triggeredSkills.AddRange(EachSkill((b, skill) =>
                    skill.TryTrigger(SkillTriggerType.Match, affinityCount.Value, affinityCount.Key, string.Empty, null)));
        }

        // The combined list is resolved in one pass, and the wait happens only when a coroutine
        // handle comes back.
        Coroutine resolve = this.StartCoroutine_FastNull(ResolveMixedSkills(triggeredSkills, true));
        if (resolve != null) {
            yield return resolve;
        }
    }
}
