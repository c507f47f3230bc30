/*
 * Drives the PvP tower screen: it builds one tower's background, floors and animated emblems from
 * config, picks one entry animation by comparing the model's old and current activity info, and
 * plays that animation as a chain of coroutines, LeanTween tweens and emblem state callbacks.
 * SetupAssetDependencies must run before SetupLayout, because it fills towerIdsToAssetLoaders,
 * which SetupTower and the reveal helpers read. The fields animationOnAppear and
 * targetAnimationFloor are shared state: SetupLayout and later server responses set them,
 * ControllerDidAppear starts the sequence, and OnStateUpdated advances it each time the target
 * emblem reports a new state. Server requests for the next opponent, the defender team and streak
 * resets are polled once per frame until done, and timed coroutines pop the scene when the event
 * ends or force the streak reset flow when the streak timer lapses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol.Pvp;
using DORTATIA.Profile;
using TMPro;
using Hero = DORTATIA.Profile.Hero;
using Relic = DORTATIA.Profile.Relic;

public class PvpTowerSceneController : SceneController<PvpTowerSceneModel> {
	public NWScrollRect scrollRect;
	public Image scrim;
	public RectTransform overlayCanvas;
	InputBlocker inputBlocker;

	GameObject widgetObject;
	GameObject backgroundObject;
	public PvpOpponentButtonOverlay opponentButtonOverlay;
	public RectTransform nodeCanvas;
	public RectTransform emblemCanvas;
	public PvpOpponentView opponentEmblemPrefab;
	ObjectPool opponentEmblemPool;
	ObjectPool opponentEmblemAnimatedPool;
	/// <summary>
	/// Maps each tower id to the loader that holds that tower's assets. Entries may point at the
	/// scene's own assetLoader (filled in SetupAssetDependencies) or at loaders created later for a
	/// tower switch. ControllerDidDisappear releases only the latter and then clears the map.
	/// </summary>
	Dictionary<string, AssetLoader> towerIdsToAssetLoaders = new Dictionary<string, AssetLoader>();
	/// <summary>
	/// Floor id to the instantiated floor object of the tower SetupTower last built.
	/// VerticalPositionForFloor reads the floor rects from here, and the reveal helpers refresh the
	/// floor views through it.
	/// </summary>
	Dictionary<string, GameObject> floorObjects = new Dictionary<string, GameObject>();
	/// <summary>
	/// Floor id to the animated emblem placed on that floor. OnStateUpdated finds an emblem's floor
	/// through the emblem's lastConfiguredContext, not through this map.
	/// </summary>
	Dictionary<string, PvpOpponentEmblemAnimated> floorIdsToEmblems = new Dictionary<string, PvpOpponentEmblemAnimated>();
	/// <summary>
	/// SetupTower compares the tower it is asked to build with this id. When they differ, it tears
	/// everything down and rebuilds; when they match, it only refreshes the existing floors and
	/// emblems.
	/// </summary>
	string lastConfiguredTowerId = string.Empty;
	public PvpStreakProgressView streakProgressView;
	public PvpEditTeamModal editTeamModalPrefab;

	/// <summary>
	/// Entry animation chosen in SetupLayout (or in WaitForResetExpirationResponse) and started
	/// from ControllerDidAppear. The SameTower variants make OnStateUpdated scroll within the tower
	/// already built, while the Promoted and Demoted variants make it fade to black and build
	/// another tower.
	/// </summary>
	enum Animation {
		None,
		ScrollToBase,
		OpponentDeathSameTower,
		OpponentDeathPromotedTower,
		PlayerDeathSameTower,
		PlayerDeathDemotedTower
	}
	Animation animationOnAppear;
	/// <summary>
	/// Duration of the ScrollToBase scroll, computed in SetupLayout once the floors exist and
	/// consumed in ControllerDidAppear.
	/// </summary>
	float scrollDurationOnAppear;
	/// <summary>
	/// Floor whose emblem plays the entry animation. OnStateUpdated ignores callbacks from every
	/// other emblem, so this must be updated whenever the animated floor changes, as
	/// WaitForNextOpponent, FadeOutThenScrollToFloor and WaitForResetExpirationResponse do.
	/// </summary>
	PvpFloor targetAnimationFloor;
	/// <summary>
	/// Set and cleared by the modal callbacks. WaitForResetExpirationResponse waits on it, so the
	/// defeat animation starts only after the streak reset alert has gone.
	/// </summary>
	bool modalIsVisible;
	static LocalizedString STREAK_RESET_MODAL_TITLE = LocalizedString.Create("STREAK_RESET_MODAL_TITLE", "Streak Reset");
	static LocalizedString STREAK_RESET_MODAL_BODY = LocalizedString.Create("STREAK_RESET_MODAL_BODY", "You ran out of time to start the next battle.\n\nWhen your Streak Timer runs out, it is the same as if you lost a battle. You lose one chance to beat the tower and either start over at the bottom of the tower or are demoted to the previous tower.");
	public static LocalizedString NO_OPPONENT_FOUND_TITLE = LocalizedString.Create("NO_OPPONENT_FOUND_TITLE", "No Opponent Found");
	public static LocalizedString NO_OPPONENT_FOUND_BODY = LocalizedString.Create("NO_OPPONENT_FOUND_BODY", "We experienced an error and no opponent was found for you. Please try again.");
	static LocalizedString EDIT_DEFENDERS_MODAL_TITLE = LocalizedString.Create("EDIT_DEFENDERS_MODAL_TITLE", "Edit Event Defenders?");
	public CanvasGroup towerNameGroup;
	public TextMeshProUGUI towerNameText;
	static LocalizedString TOWER_CLEARED = LocalizedString.Create("TOWER_CLEARED", "Tower Cleared");
	static LocalizedString FINAL_TOWER_CLEARED = LocalizedString.Create("FINAL_TOWER_CLEARED", "Final Tower Cleared");
	static LocalizedString DEFEATED = LocalizedString.Create("DEFEATED", "Defeated");
	static LocalizedString OUT_OF_TIME = LocalizedString.Create("OUT_OF_TIME", "Out of Time");
	static LocalizedString DEMOTED = LocalizedString.Create("DEMOTED", "Demoted");
	static float SLIDE_OVERLAY_DURATION = 0.5f;
	/// <summary>
	/// Pause before each entry animation, scroll or tower switch starts. It is also how long the
	/// "Out of Time" tower name stays fully visible before it fades.
	/// </summary>
	static float SCROLL_DELAY = 1.2f;
	static float FADE_DURATION = 1f;
	/// <summary>
	/// Anchored Y position of the streak view while its hearts are hidden. An anchored Y of 0 shows
	/// them.
	/// </summary>
	static float NO_HEARTS_POSITION_Y = 23f;
	/// <summary>
	/// Scroll time is the number of floors crossed multiplied by the per-floor value, capped by the
	/// max value. The defeat pair is used when scrolling back down after a loss.
	/// </summary>
	static float MAX_SCROLL_DURATION = 6f;
	static float PER_FLOOR_SCROLL_DURATION = 0.8f;
	static float DEFEAT_MAX_SCROLL_DURATION = 3f;
	static float DEFEAT_PER_FLOOR_SCROLL_DURATION = 0.75f;
	public GameObject tapStealer;
	public bool useDebugPieces;

	// Debug Overrides
	GameObject floorPrefabOverride = null;
	GameObject backgroundPrefabOverride = null;
	GameObject opponentEmblemAnimatedOverride = null;

	#region Lifecycle
	/// <summary>
	/// The emblem pools outlive ControllerDidDisappear, so they are torn down here. Either pool may
	/// still be null if layout never ran.
	/// </summary>
	public override void OnDestroy() {
		if (opponentEmblemPool != null) {
			opponentEmblemPool.Destroy();
			opponentEmblemPool = null;
		}

		if (opponentEmblemAnimatedPool != null) {
			opponentEmblemAnimatedPool.Destroy();
			opponentEmblemAnimatedPool = null;
		}

		base.OnDestroy();
	}

	/// <summary>
	/// Builds a model for a randomly chosen configured activity, so the scene can be opened without
	/// a real navigation path.
	/// </summary>
	public override SceneModel DebugSceneModel() {
		string activityId = DictionaryExtensions.RandomKey(ConfigManager.Data.PvpActivities);
		return new PvpTowerSceneModel(activityId);
	}

	/// <summary>
	/// Loads the activity info into the model first (the debug info when the model asks for it),
	/// because the towers to load depend on both old and current info. The widget, the old tower
	/// and, when it differs, the current tower are all queued on the scene's own assetLoader, so
	/// everything is ready by SetupLayout.
	/// </summary>
	public override IEnumerator SetupAssetDependencies() {
		if (model.useDebugNextInfo) {
			model.UpdateWithInfo(model.debugNextInfo);
		} else {
			PvpActivityInfo activityInfo = ProfileManager.Player.PvpActivityInfos[model.activityId];
			model.UpdateWithInfo(activityInfo);
		}

		TemplateUtilities.PrefetchAssets(assetLoader, model.activity.TemplatePrefetch);
		assetLoader.AddSync<GameObject>(model.activity.Asset);

		PvpFloor oldFloor = ConfigManager.Data.PvpFloors[model.oldInfo.FloorId];
		PvpTower oldTower = oldFloor.PvpTower;
		PrimeAssetLoaderForTower(oldTower, assetLoader);

		PvpFloor currentFloor = ConfigManager.Data.PvpFloors[model.currentInfo.FloorId];
		PvpTower currentTower = currentFloor.PvpTower;

		// Only a different current tower needs its own priming. For the same tower, both map
		// entries would point at the same loader anyway.
		if (!currentTower.PvpTowerId.Equals(oldTower.PvpTowerId)) {
			PrimeAssetLoaderForTower(currentTower, assetLoader);
		}

		yield break;
	}

	/// <summary>
	/// Records the loader under the tower id before queuing anything, so later lookups in
	/// SetupTower, the reveal helpers and ControllerDidDisappear find it. It then queues the tower
	/// background, the animated emblem node and every floor asset, each with its template prefetch
	/// list.
	/// </summary>
	void PrimeAssetLoaderForTower(PvpTower tower, AssetLoader loader) {
		towerIdsToAssetLoaders[tower.PvpTowerId] = loader;

		TemplateUtilities.PrefetchAssets(loader, tower.TemplatePrefetch);
		loader.AddSync<GameObject>(tower.Asset);
		loader.AddSync<GameObject>(tower.AnimatedNodeAsset);
		foreach (PvpFloor floor in tower.PvpFloors) {
			TemplateUtilities.PrefetchAssets(loader, floor.TemplatePrefetch);
			loader.AddSync<GameObject>(floor.Asset);
		}
	}

	public override IEnumerator SetupLayout() {
		Util.Unused(floorPrefabOverride);
		Util.Unused(backgroundPrefabOverride);
		Util.Unused(opponentEmblemAnimatedOverride);

		// Pool of static opponent portraits. SetupTower takes one portrait per floor emblem.
		opponentEmblemPool = new ObjectPool(opponentEmblemPrefab.gameObject, 5, mainPanel.gameObject);
		RefreshNavigationBar();
		opponentButtonOverlay.overlay.GetOrAddComponent<DarkenButton>().Setup(OnOverlayPressed);

		GameObject widgetPrefab = assetLoader.GetSync<GameObject>(model.activity.Asset);
		widgetObject = Instantiate(widgetPrefab);
		RectTransform widgetTransform = widgetObject.GetComponent<RectTransform>();
		widgetTransform.SetParentAndFill(overlayCanvas);
		// After SetParentAndFill the widget is the last child, and this index moves it in front of
		// the two children that followed it. Example: with five children including the widget, it
		// moves from index 4 to index 2, so two children still draw above it.
		widgetTransform.SetSiblingIndex(overlayCanvas.childCount - 3);

		PvpActivityView widgetView = widgetObject.GetComponent<PvpActivityView>();
		widgetView.Setup(model.activity, assetLoader, model.activity.TemplateIds);

		// figure out if we should animate to a previous location first
		PvpActivity activity = model.activity;
		// Without event info the activity cannot be shown, so the scene returns to the activity
		// map and setup stops here.
		EventInfo eventInfo = UnlockUtils.GetEventInfo(activity.EventIds, activity.EventPhases, false);
		if (eventInfo == null) {
			Singleton<DORTATIA.SceneManager>.instance.PopToScene(Scene.ActivityMap);
			yield break;
		}

		// Preview and Recap replace the real progress with the first floor of the old tower and
		// zero losses. Clearing isFirstSetup keeps the ScrollToBase branch below from firing.
		if (eventInfo.phase == EventPhase.Preview || eventInfo.phase == EventPhase.Recap) {
			PvpFloor floor = ConfigManager.Data.PvpFloors[model.oldInfo.FloorId];
			PvpTower tower = floor.PvpTower;
			PvpActivityInfo activityInfo = new PvpActivityInfo(model.activityId, tower.PvpFloorIds[0], 0);
			model.UpdateWithInfo(activityInfo); // simulate being defeated at the start of the tower to render team
			model.UpdateWithInfo(activityInfo); // simulate streak expiring to hide heart progress
			model.isFirstSetup = false;
		}

		PvpFloor oldFloor = ConfigManager.Data.PvpFloors[model.oldInfo.FloorId];
		PvpTower oldTower = oldFloor.PvpTower;
		int oldFloorIndex = oldFloor.FloorIndex;

		PvpFloor currentFloor = ConfigManager.Data.PvpFloors[model.currentInfo.FloorId];
		PvpTower currentTower = currentFloor.PvpTower;
		int currentFloorIndex = currentFloor.FloorIndex;

		int oldTowerIndex = oldTower.TowerIndex;
		int currentTowerIndex = currentTower.TowerIndex;

		// Defaults: the view sits on the current floor and the streak view shows current info.
		// Every animated branch below moves all three values to the old floor and old info,
		// because the animation starts where the player was before.
		PvpFloor targetFloor = currentFloor;
		targetAnimationFloor = currentFloor;
		PvpActivityInfo streakProgressViewInfo = model.currentInfo;

		towerNameGroup.alpha = 0f;

		// set up animation logic
		if (model.isFirstSetup && currentFloor.IsFirstFloor && model.currentInfo.Opponent == null) {
			// first time setting up the first floor of the pvp tower, we should scroll to the 'base' of the tower
			animationOnAppear = Animation.ScrollToBase;
			targetFloor = currentTower.PvpFloors[currentTower.PvpFloors.Count - 1];
			towerNameText.text = currentTower.Display;
			towerNameGroup.alpha = 1f;
		} else if (oldTower.PvpTowerId.Equals(currentTower.PvpTowerId) && oldFloorIndex + 1 == currentFloorIndex) {
			// received a new opponent, should animate and scroll to the floor the player is on
			animationOnAppear = Animation.OpponentDeathSameTower;
			targetFloor = oldFloor;
			targetAnimationFloor = oldFloor;
			streakProgressViewInfo = model.oldInfo;
			// SCENE FLOW: same tower, new opponent
		} else if (!oldTower.PvpTowerId.Equals(currentTower.PvpTowerId) && currentFloor.IsFirstFloor && model.currentInfo.Opponent == null) {
			// opponent defeated, new tower unlocked
			if (oldTowerIndex < currentTowerIndex) {
				// promoted
				animationOnAppear = Animation.OpponentDeathPromotedTower;
				targetFloor = oldFloor;
				targetAnimationFloor = oldFloor;
				streakProgressViewInfo = model.oldInfo;
				towerNameText.text = TOWER_CLEARED;
				// SCENE FLOW: tower cleared
			} else if (oldTowerIndex > currentTowerIndex) {
				// demoted
				animationOnAppear = Animation.PlayerDeathDemotedTower;
				targetFloor = oldFloor;
				targetAnimationFloor = oldFloor;
				streakProgressViewInfo = model.oldInfo;
				// SCENE FLOW: defeated, demoted
				towerNameText.text = DEMOTED;
				towerNameGroup.alpha = 1f;
			}
		} else if (oldTower.PvpTowerId.Equals(currentTower.PvpTowerId)) {
			// player defeated on the same tower
			if (currentFloorIndex < oldFloorIndex) {
				animationOnAppear = Animation.PlayerDeathSameTower;
				targetFloor = oldFloor;
				targetAnimationFloor = oldFloor;
				streakProgressViewInfo = model.oldInfo;
				// SCENE FLOW: defeated, returning to base
				towerNameText.text = DEFEATED;
				towerNameGroup.alpha = 1f;
			} else if (oldFloor.IsFirstFloor && currentFloorIndex == oldFloorIndex && model.oldInfo.Opponent != null && model.currentInfo.Opponent == null) {
				animationOnAppear = Animation.PlayerDeathSameTower;
				targetFloor = oldFloor;
				targetAnimationFloor = oldFloor;
				streakProgressViewInfo = model.oldInfo;
				// SCENE FLOW: defeated, streak timer expired
				towerNameText.text = DEFEATED;
				towerNameGroup.alpha = 1f;
			}
		}

		// tower victory
		if (model.fromBattleVictory && oldTower.IsLastTower && oldFloor.IsLastFloor) {
			animationOnAppear = Animation.OpponentDeathPromotedTower;
			targetFloor = oldFloor;
			targetAnimationFloor = oldFloor;
			streakProgressViewInfo = model.oldInfo;
			model.fromBattleVictory = false;
			towerNameText.text = FINAL_TOWER_CLEARED;

			// only first tower
			if (oldTower.IsFirstTower && oldTower.IsLastTower) {
				towerNameText.text = TOWER_CLEARED;
			}
		}

		// The streak view is shown without animation, in its pre-animation state. OnStateUpdated
		// and the reveal helpers animate it to current info later.
		SetupStreakProgressView(model.activity, streakProgressViewInfo, animate: false);

		// For an opponent defeat, the timer shows victory while the death animation plays.
		if (animationOnAppear == Animation.OpponentDeathSameTower || animationOnAppear == Animation.OpponentDeathPromotedTower) {
			streakProgressView.SetTimerToVictory();
		}

		// The null check skips the wait when no coroutine object is returned.
		Coroutine setupTowerCoroutine = this.StartCoroutine_FastNull(SetupTower(streakProgressViewInfo));
		if (setupTowerCoroutine != null) {
			yield return setupTowerCoroutine;
		}

		// The scroll position jumps before the scene appears. The emblem lookup needs
		// targetAnimationFloor to lie on the tower SetupTower just built, and it does: in every
		// branch above, targetAnimationFloor and streakProgressViewInfo come from the same info.
		scrollRect.verticalNormalizedPosition = VerticalPositionForFloor(targetFloor);
		PvpOpponentEmblemAnimated animatedEmblem = floorIdsToEmblems[targetAnimationFloor.PvpFloorId];

		// Sets each emblem's starting pose. With no animation, the emblem shows reveal prep if no
		// opponent is chosen yet and idles otherwise. Both death variants hide the overlay
		// instantly, so it can slide back in when the sequence ends.
		switch (animationOnAppear) {
			case Animation.None: {
				if (model.currentInfo.Opponent == null) {
					animatedEmblem.OpponentRevealPrep();
				} else {
					animatedEmblem.Idle();
				}
			} break;
			case Animation.PlayerDeathSameTower:
			case Animation.PlayerDeathDemotedTower: {
				animatedEmblem.PlayerDefeatPrep();
				opponentButtonOverlay.SlideOverlayOut(0f);
			} break;
			case Animation.OpponentDeathSameTower:
			case Animation.OpponentDeathPromotedTower: {
				animatedEmblem.OpponentDiePrep();
				opponentButtonOverlay.SlideOverlayOut(0f);
			} break;
			case Animation.ScrollToBase: {
				animatedEmblem.OpponentRevealPrep();
				// Example: on a ten-floor tower, first floor to top is 9 floors × 0.8 s = 7.2 s,
				// which is capped at 6 s.
				scrollDurationOnAppear = CalculateScrollDuration(currentFloor, targetFloor, false);
			} break;
		}

		// all towers are in preview/recap, lock them
		if (eventInfo.phase == EventPhase.Preview || eventInfo.phase == EventPhase.Recap) {
			// Every emblem is reset and locked and the overlay is moved off screen, so the whole
			// tower reads as locked outside the playable phases.
			opponentButtonOverlay.SlideOverlayOut(0f);

			foreach (PvpOpponentEmblemAnimated animatedEmblem2 in floorIdsToEmblems.Values) {
				animatedEmblem2.Reset();
				animatedEmblem2.Locked();
			}
		}

		model.isFirstSetup = false;
	}

	/// <summary>
	/// Saves the scroll position in the model and stops all three timed coroutines, so none of them
	/// fires after the scene has gone. It releases only the loaders created for tower switches; the
	/// scene's own assetLoader is skipped even though the map may hold it under several tower ids.
	/// </summary>
	public override void ControllerDidDisappear() {
		model.verticalNormalizedPosition = scrollRect.verticalNormalizedPosition;
		StopExpiredStreakTimerTask();
		StopEventInfoTask();
		StopRefreshNavigationBarTask();

		foreach (KeyValuePair<string, AssetLoader> pair in towerIdsToAssetLoaders) {
			if (pair.Value != assetLoader) {
				pair.Value.ReleaseAll();
			}
		}
		towerIdsToAssetLoaders.Clear();

		foreach (KeyValuePair<string, PvpOpponentEmblemAnimated> pair in floorIdsToEmblems) {
			pair.Value.Destroy();
		}
		floorIdsToEmblems.Clear();
	}

	/// <summary>
	/// Entry animations run only in the Main or None phases, so Preview and Recap leave the locked
	/// tower static. Each animation begins SCROLL_DELAY (1.2 s) after the scene appears, through
	/// InvokeAfterDelay or the scroll's own delay.
	/// </summary>
	public override void ControllerDidAppear() {
		PvpActivity activity = model.activity;
		EventInfo eventInfo = UnlockUtils.GetEventInfo(activity.EventIds, activity.EventPhases, false);
		if (eventInfo != null) {
			if (eventInfo.phase == EventPhase.Main || eventInfo.phase == EventPhase.None) {
				Action delayedAnimation = null;
				PvpOpponentEmblemAnimated emblemToAnimate = floorIdsToEmblems[targetAnimationFloor.PvpFloorId];

				switch (animationOnAppear) {
					case Animation.None: {
						// With no entry animation, the streak expiry alert is scheduled right
						// away. Animated paths schedule it later, in RevealAfterOpponentDeath or
						// WaitForNextOpponent.
						if (model.currentInfo.StreakExpirationTime != null) {
							SetupFutureExpiredStreakModal(model.currentInfo.StreakExpirationTime.ToDateTime());
						}
					} break;
					case Animation.OpponentDeathSameTower:
					case Animation.OpponentDeathPromotedTower: {
						// The tap stealer is switched on for the whole sequence. OnStateUpdated or
						// the reveal helpers switch it off when the sequence ends.
						EnableTapStealer();
						delayedAnimation = () => {
							emblemToAnimate.OpponentDie();
						};
					} break;
					case Animation.PlayerDeathSameTower:
					case Animation.PlayerDeathDemotedTower: {
						EnableTapStealer();
						// Timing for a player defeat: after the 1.2 s delay, the tower name fades
						// out over 1 s, so PlayerDefeat fires at about 2.2 s. Its state callback
						// then drives the scroll back down the tower.
						delayedAnimation = () => {
							Action onFadeOutComplete = () => {
								emblemToAnimate.PlayerDefeat();
							};
							LeanTween.alphaCanvas(towerNameGroup, 0f, FADE_DURATION).setOnComplete(onFadeOutComplete);
						};
					} break;
					case Animation.ScrollToBase: {
						EnableTapStealer();
						// The scroll and the tower-name fade both start after SCROLL_DELAY. The
						// tap stealer is released only when the scroll finishes.
						StartCoroutine(ScrollToFloor(targetAnimationFloor, scrollDurationOnAppear, SCROLL_DELAY, DisableTapStealer));
						LeanTween.alphaCanvas(towerNameGroup, 0f, FADE_DURATION).setDelay(SCROLL_DELAY);
					} break;
				}

				if (delayedAnimation != null) {
					StartCoroutine(InvokeAfterDelay(SCROLL_DELAY, delayedAnimation));
				}

				// Only the Main phase starts the event-end watcher, which pops the scene when the
				// phase ends.
				if (eventInfo.phase == EventPhase.Main) {
					SetupFutureEventInfoExpired();
				}
			}
		}
	}

	public override IEnumerator ModalDidAppear(IModalController modal) {
		// Tracked so WaitForResetExpirationResponse can wait for the reset alert to close before
		// animating.
		modalIsVisible = true;
		yield break;
	}

	public override IEnumerator ModalDidDisappear(IModalController modal) {
		modalIsVisible = false;
		yield break;
	}

	/// <summary>
	/// Builds or refreshes the tower that contains info's floor, using the loader mapped for that
	/// tower, then moves the opponent overlay onto that floor's emblem. When a new tower is built,
	/// the old background, emblems, animated pool and floor objects go first. Each object is
	/// reparented to this transform before Destroy, because Unity destroys objects only at the end
	/// of the frame, and this takes them out of scrollRect.content before the new layout is
	/// measured.
	/// </summary>
	IEnumerator SetupTower(PvpActivityInfo info) {
		PvpFloor floor = ConfigManager.Data.PvpFloors[info.FloorId];
		PvpTower tower = floor.PvpTower;
		AssetLoader loader = towerIdsToAssetLoaders[tower.PvpTowerId];

		if (tower.PvpTowerId.Equals(lastConfiguredTowerId) == false) {
			if (backgroundObject != null) {
				backgroundObject.transform.SetParent(transform);
				Destroy(backgroundObject);
				backgroundObject = null;
			}

			foreach (KeyValuePair<string, PvpOpponentEmblemAnimated> pair in floorIdsToEmblems) {
				pair.Value.Destroy();
			}
			floorIdsToEmblems.Clear();
			if (opponentEmblemAnimatedPool != null) {
				opponentEmblemAnimatedPool.Reset();
				opponentEmblemAnimatedPool.Destroy();
				opponentEmblemAnimatedPool = null;
			}

			foreach (GameObject obj in floorObjects.Values) {
				obj.transform.SetParent(transform);
				Destroy(obj);
			}
			floorObjects.Clear();

			// enable content size fitter and vertical layout group while the floors are laid out
			ContentSizeFitter contentFitter = scrollRect.content.GetComponent<ContentSizeFitter>();
			VerticalLayoutGroup verticalGroup = scrollRect.content.GetComponent<VerticalLayoutGroup>();
			contentFitter.enabled = true;
			verticalGroup.enabled = true;

			// setup background
			if (backgroundPrefabOverride != null) {
				backgroundObject = Instantiate(backgroundPrefabOverride);
			} else {
				GameObject backgroundPrefab = loader.GetSync<GameObject>(tower.Asset);
				backgroundObject = Instantiate(backgroundPrefab);
			}

			RectTransform backgroundTransform = backgroundObject.GetComponent<RectTransform>();
			// The background becomes the content's first child, so the floors follow it in sibling
			// order and draw over it.
			backgroundTransform.SetParentAndFill(scrollRect.content);
			backgroundTransform.SetAsFirstSibling();

			TemplateAssetView templateView = backgroundObject.GetComponent<TemplateAssetView>();
			templateView.Setup(loader, tower.TemplateIds, null, true);

			// The parallax layers are pointed at this scroll view. The true argument includes
			// inactive children as well.
			ScrollRectParallax[] backgroundParallax = backgroundObject.GetComponentsInChildren<ScrollRectParallax>(true);
			for (int i = 0; i < backgroundParallax.Length; i++) {
				ScrollRectParallax parallax = backgroundParallax[i];
				parallax.scrollRect = scrollRect;
			}

			// setup emblem pool
			if (opponentEmblemAnimatedOverride != null) {
				opponentEmblemAnimatedPool = new ObjectPool(opponentEmblemAnimatedOverride, 5, mainPanel.gameObject);
			} else {
				GameObject emblemPrefab = loader.GetSync<GameObject>(tower.AnimatedNodeAsset);
				opponentEmblemAnimatedPool = new ObjectPool(emblemPrefab, 5, mainPanel.gameObject);
			}

			// setup each floor
			for (int i = tower.PvpFloors.Count - 1; i >= 0; i--) {
				PvpFloor towerFloor = tower.PvpFloors[i];

				// setup floor
				GameObject floorPrefab = null;

				if (floorPrefabOverride != null) {
					floorPrefab = floorPrefabOverride;
				} else {
					floorPrefab = loader.GetSync<GameObject>(towerFloor.Asset);
				}

				GameObject floorObject = Instantiate(floorPrefab);
				RectTransform floorTransform = floorObject.GetComponent<RectTransform>();
				floorTransform.SetParent(scrollRect.content, false);

				PvpFloorView floorView = floorObject.GetComponent<PvpFloorView>();
				floorView.activityInfo = info;
				floorView.Setup(towerFloor, loader, towerFloor.TemplateIds);

				floorObjects.Add(towerFloor.PvpFloorId, floorObject);

				// setup emblem
				PvpFloorEmblemAnchor[] emblemAnchors = floorObject.GetComponentsInChildren<PvpFloorEmblemAnchor>(true);
				// Only the first anchor found is used, and indexing it requires every floor prefab
				// to contain at least one anchor.
				PvpFloorEmblemAnchor emblemAnchor = emblemAnchors[0];
				RectTransform emblemTransform = emblemAnchor.GetComponent<RectTransform>();

				GameObject emblemObject = opponentEmblemAnimatedPool.SpawnObject(false);
				PvpOpponentEmblemAnimated emblemView = emblemObject.GetComponent<PvpOpponentEmblemAnimated>();
				// The callback and context let OnStateUpdated recover which floor an emblem
				// belongs to when the emblem changes state.
				emblemView.stateChangeCallback = OnStateUpdated;
				emblemView.lastConfiguredContext = towerFloor;
				floorIdsToEmblems.Add(towerFloor.PvpFloorId, emblemView);

				RectTransform emblemObjectTransform = emblemObject.GetComponent<RectTransform>();
				emblemObjectTransform.SetParentAndCenter(emblemTransform);
				// Each emblem is sized to its anchor's rect. The portrait and the reward card
				// below follow the same pattern.
				emblemObjectTransform.SetDimensionsWithCurrentAnchors(emblemTransform.GetWidth(), emblemTransform.GetHeight());

				// setup opponent picture
				emblemView.opponentView = opponentEmblemPool.SpawnObject(false).GetComponent<PvpOpponentView>();
				RectTransform opponentAnchor = emblemView.opponentAnchor;
				RectTransform opponentTransform = emblemView.opponentView.GetComponent<RectTransform>();
				opponentTransform.SetParentAndCenter(opponentAnchor);
				opponentTransform.SetDimensionsWithCurrentAnchors(opponentAnchor.GetWidth(), opponentAnchor.GetHeight());

				// setup reward item
				if (towerFloor.FeaturedRewardType != LootItemType.Nothing) {
					GameObject rewardCard = LootUtils.CardForLootItem(towerFloor.FeaturedRewardType, towerFloor.FeaturedRewardId, towerFloor.FeaturedRewardAmount, false, false);
					emblemView.rewardView = rewardCard.GetComponent<PoolableObject>();
					RectTransform rewardAnchor = emblemView.rewardAnchor;
					RectTransform rewardTransform = rewardCard.GetComponent<RectTransform>();
					rewardTransform.SetParentAndCenter(rewardAnchor);
					rewardTransform.SetDimensionsWithCurrentAnchors(rewardAnchor.GetWidth(), rewardAnchor.GetHeight());
				}

				// setup node state
				emblemView.Reset();
				if (towerFloor.DisplayOrder < floor.DisplayOrder) {
					emblemView.opponentView.Setup(null, this.assetLoader, emptyTemplates);
					emblemView.Cleared();
				} else if (towerFloor.DisplayOrder > floor.DisplayOrder) {
					emblemView.opponentView.Setup(null, this.assetLoader, emptyTemplates);
					emblemView.Locked();
				} else if (towerFloor.DisplayOrder == floor.DisplayOrder) {
					emblemView.opponentView.Setup(info.Opponent, this.assetLoader, emptyTemplates);
				}
			}

			// Yields one frame so the layout group and the size fitter can place the floors, then
			// freezes them where they are.
			yield return null;
			contentFitter.enabled = false;
			verticalGroup.enabled = false;

			// force floor ordering
			int ordering = 1;
			foreach (string floorId in tower.PvpFloorIds) {
				GameObject floorObject = floorObjects[floorId];
				floorObject.transform.SetSiblingIndex(ordering++);
			}

			// set up emblems to be over the floors
			foreach (PvpOpponentEmblemAnimated emblem in floorIdsToEmblems.Values) {
				// The true argument keeps world positions, so the node images and emblems stay
				// where the layout placed them while drawing from separate canvases. Moving
				// emblemCanvas last draws it above its siblings.
				emblem.node.SetParent(nodeCanvas, true);
				emblem.nodeDestroyed.SetParent(nodeCanvas, true);
				emblem.nodeInactive.SetParent(nodeCanvas, true);
				emblem.transform.SetParent(emblemCanvas, true);
			}
			emblemCanvas.SetAsLastSibling();
		} else {
			// configure the floors since we are swapping it out
			foreach (string floorId in tower.PvpFloorIds) {
				PvpFloor towerFloor = ConfigManager.Data.PvpFloors[floorId];
				GameObject floorObject = floorObjects[towerFloor.PvpFloorId];
				PvpFloorView floorView = floorObject.GetComponent<PvpFloorView>();
				floorView.activityInfo = info;
				floorView.Setup(towerFloor, loader, towerFloor.TemplateIds);

				// setup node state
				PvpOpponentEmblemAnimated emblem = floorIdsToEmblems[towerFloor.PvpFloorId];
				emblem.Reset();
				if (towerFloor.DisplayOrder < floor.DisplayOrder) {
					emblem.opponentView.Setup(null, this.assetLoader, emptyTemplates);
					emblem.Cleared();
				} else if (towerFloor.DisplayOrder > floor.DisplayOrder) {
					emblem.opponentView.Setup(null, this.assetLoader, emptyTemplates);
					emblem.Locked();
				} else if (towerFloor.DisplayOrder == floor.DisplayOrder) {
					emblem.opponentView.Setup(info.Opponent, this.assetLoader, emptyTemplates);
				}
			}
		}

		// position the overlay
		PvpOpponentEmblemAnimated currentEmblem = floorIdsToEmblems[floor.PvpFloorId];
		Vector3 emblemPosition = currentEmblem.opponentView.transform.position;
		Vector3 overlayPosition = opponentButtonOverlay.transform.position;
		// The overlay takes the portrait's y position and keeps its own x and z. It is then made
		// the last sibling so it draws over the tower.
		opponentButtonOverlay.transform.position = new Vector3(overlayPosition.x, emblemPosition.y, overlayPosition.z);
		opponentButtonOverlay.transform.SetAsLastSibling();
		opponentButtonOverlay.Setup(info);

		yield return null;
	}
	#endregion

	#region Event Handlers
	void OnBackButtonPressed(object param) {
		Singleton<DORTATIA.SceneManager>.instance.PopScene();
	}

	/// <summary>
	/// Without an opponent, this hides the overlay, requests the next opponent, blocks taps and
	/// polls for the result. With an opponent but an empty defender team, it builds a suggested
	/// team and shows the edit-defenders modal before battle. Otherwise it opens battle prep
	/// directly.
	/// </summary>
	void OnOverlayPressed(object param) {
		if (model.currentInfo.Opponent == null) {
			opponentButtonOverlay.SlideOverlayOut(SLIDE_OVERLAY_DURATION);
			NextOpponentRequest request = new NextOpponentRequest(model.currentInfo.ActivityId);
			ThriftServer.Request r = new ThriftServer.Request();
			r.url = "pvp/nextopponent";
			r.payload = request;
			nextOpponentResponse = Singleton<ThriftServer>.instance.QueueRequestWithErrors<NextOpponentResponse>(r);
			EnableTapStealer();
			StartCoroutine(WaitForNextOpponent());
		} else {
			DefenderTeamInfo defenderTeamInfo = null;
			bool showModal = false;
			Player player = ProfileManager.Player;
			DefenderTeamInfo defenderTeam = player.PvpDefenderTeamInfo;
			if (defenderTeam.AsNonNullHeroes.Count == 0) {
				showModal = true;
				List<Relic> pvpRelics = new List<Relic>();
				// Suggested relics: the guild war defender relics that qualify for pvp defense; if
				// there are none, the player's strongest qualifying relics, capped at
				// MaxRelicsPerTeam.
				List<Relic> pvpGWRelics = player.GuildWarDefenderTeamInfo.AsNonNullRelics;
				pvpGWRelics = pvpGWRelics.FindAll((r) => {
					return r.ConfigRelic.IsPvpDefenderRelic;
				});
				if (pvpGWRelics.Count > 0) {
					pvpRelics = pvpGWRelics;
				} else {
					List<Relic> allRelics = player.RelicsList;
					allRelics = allRelics.FindAll((r) => {
						return r.ConfigRelic.IsPvpDefenderRelic;
					});
					// Multiplying by -1 flips the comparison, so the sort is descending. Example:
					// with a cap of 3 and powers 50, 90, 70 and 20, the sorted order is 90, 70,
					// 50, 20 and the range keeps the first three.
					allRelics.Sort((x, y) => x.DisplayPower.CompareTo(y.DisplayPower) * -1);
					pvpRelics = allRelics.GetRange(0, Math.Min(player.Stats.MaxRelicsPerTeam, allRelics.Count));
				}

				List<Hero> heroes = new List<Hero>();
				List<Hero> pvpGWHeroes = player.GuildWarDefenderTeamInfo.AsNonNullHeroes;
				if (pvpGWHeroes.Count > 0) {
					heroes = pvpGWHeroes;
				} else {
					List<Hero> allHeroes = player.HeroesList;
					// Heroes are ranked by defensive power with the chosen relics, and the top
					// five are taken and reversed so the weakest of them comes first. Example:
					// powers 900, 800, 700, 600, 500 and 400 give 500, 600, 700, 800 and 900.
					allHeroes.Sort((x, y) => x.DefensivePower(pvpRelics).CompareTo(y.DefensivePower(pvpRelics)) * -1);
					List<Hero> toReturn = allHeroes.GetRange(0, Math.Min(5, allHeroes.Count));
					toReturn.Reverse();
					heroes = toReturn;
				}
				List<string> heroIds = heroes.ConvertAll(h => h.HeroId);
				List<string> relicIds = pvpRelics.ConvertAll(r => r.RelicId);
				// The suggested team is set up against config data and travels to the modal as
				// userInfo.
				defenderTeamInfo = new DefenderTeamInfo(heroIds, relicIds);
				defenderTeamInfo.Setup(ConfigManager.Data);
			}
			if (showModal) {
				GenericPrefabModel genericEdit = new GenericPrefabModel("NagEditPvpDefenderTeam");
				genericEdit.title = EDIT_DEFENDERS_MODAL_TITLE;
				genericEdit.prefab = editTeamModalPrefab.gameObject;
				genericEdit.userInfo = defenderTeamInfo;
				genericEdit.overridePopupWidth = 300f;
				genericEdit.configureCB = ConfigureEditPvpDefenderTeamModal;
				genericEdit.middlePaddingHeightMinimum = 0f;
				genericEdit.middlePaddingHeightPreferred = 0f;
				genericEdit.bottomPaddingHeightMinimum = 0f;
				genericEdit.bottomPaddingHeightPreferred = 0f;
				genericEdit.closeButtonOverrideCanvas = true;
				genericEdit.closeButtonSortingOrder = 1;

				Singleton<ModalManager>.instance.PushModal(genericEdit);
			} else {
				PvpBattlePrepModel battlePrepModel = PvpBattlePrepModel.ModelForTower(model.currentInfo);
				Singleton<DORTATIA.SceneManager>.instance.PushScene(battlePrepModel);
			}
		}
	}

	/// <summary>
	/// Handle for the pending next-opponent request. WaitForNextOpponent polls it and clears it
	/// when done.
	/// </summary>
	ThriftServer.ResponseWithErrors<NextOpponentResponse> nextOpponentResponse;
	/// <summary>
	/// Once the request completes, the model is reloaded from the player profile rather than from
	/// the response, and targetAnimationFloor follows the current floor. On an error or a missing
	/// opponent, it clears the modals, shows an alert, unblocks taps and slides the overlay back
	/// in. On success, it reveals the opponent on the current floor's emblem and schedules the
	/// streak alert.
	/// </summary>
	IEnumerator WaitForNextOpponent() {
		while (nextOpponentResponse.done == false) {
			yield return null;
		}
		PvpActivityInfo info = ProfileManager.Player.PvpActivityInfos[model.currentInfo.ActivityId];
		model.UpdateWithInfo(info);
		targetAnimationFloor = ConfigManager.Data.PvpFloors[model.currentInfo.FloorId];

		if (nextOpponentResponse.error != null || info.Opponent == null) {
			Singleton<ModalManager>.instance.ClearAllModals();
			AlertViewModalModel alert = AlertViewModalModel.OneChoice(NO_OPPONENT_FOUND_TITLE, NO_OPPONENT_FOUND_BODY, LocalizedButtonStrings.OK,
															 (object obj) => { Singleton<ModalManager>.instance.PopModal(); });
			foreach (AlertViewModalModel.AlertViewButtonInfo b in alert.buttonInfo) {
				b.fontStyle = FontStyles.Bold | FontStyles.UpperCase;
			}
			Singleton<ModalManager>.instance.PushModal(alert);

			DisableTapStealer();
			opponentButtonOverlay.SlideOverlayIn(SLIDE_OVERLAY_DURATION);
			// Waits for the overlay slide to finish before the handle is cleared.
			yield return new WaitForSeconds(SLIDE_OVERLAY_DURATION);
		} else {

			// setup the opponent
			opponentButtonOverlay.Setup(info);
			PvpOpponentEmblemAnimated animatedEmblem = floorIdsToEmblems[model.currentInfo.FloorId];
			animatedEmblem.opponentView.Setup(model.currentInfo.Opponent, assetLoader, emptyTemplates);
			animatedEmblem.OpponentReveal();

			if (model.currentInfo.StreakExpirationTime != null) {
				SetupFutureExpiredStreakModal(model.currentInfo.StreakExpirationTime.ToDateTime());
			}
		}
		nextOpponentResponse = null;
	}

	/// <summary>
	/// A single callback shared by all emblems; only the target floor's emblem matters. Each
	/// reported state advances the entry sequence by one step, and many steps end by releasing the
	/// tap stealer.
	/// </summary>
	void OnStateUpdated(PvpOpponentEmblemAnimated.State state, PvpOpponentEmblemAnimated emblem) {
		PvpFloor floor = emblem.lastConfiguredContext as PvpFloor;
		if (floor.PvpFloorId.Equals(targetAnimationFloor.PvpFloorId)) {
			switch (state) {
				case PvpOpponentEmblemAnimated.State.Cleared: {
					// On the same tower, this scrolls from the defeated floor to the new current
					// floor after the delay and then reveals it. Example: index 3 to 4 takes 0.8
					// s. On promotion, the emblem plays its last-floor clear while the tower name
					// fades in, and that animation's ClearedLastFloorFinished state triggers the
					// tower switch.
					if (animationOnAppear == Animation.OpponentDeathSameTower) {
						PvpFloor scrollToFloor = ConfigManager.Data.PvpFloors[model.currentInfo.FloorId];
						float duration = CalculateScrollDuration(floor, scrollToFloor);
						StartCoroutine(ScrollToFloor(scrollToFloor, duration, SCROLL_DELAY, RevealAfterOpponentDeath));
					} else if (animationOnAppear == Animation.OpponentDeathPromotedTower) {
						emblem.ClearedLastFloor();
						LeanTween.alphaCanvas(towerNameGroup, 1f, FADE_DURATION);
					} else {
						DisableTapStealer();
					}
				}
				break;
				case PvpOpponentEmblemAnimated.State.ClearedLastFloorFinished: {
					// Fades to black and builds the tower of the current info, then scrolls to its
					// current floor.
					PvpFloor scrollToFloor = ConfigManager.Data.PvpFloors[model.currentInfo.FloorId];
					StartCoroutine(FadeOutThenScrollToFloor(scrollToFloor, model.currentInfo, SCROLL_DELAY, DisableTapStealer));
				}
				break;
				case PvpOpponentEmblemAnimated.State.PlayerDefeat: {
					if (animationOnAppear == Animation.PlayerDeathSameTower) {
						PvpFloor oldFloor = ConfigManager.Data.PvpFloors[model.oldInfo.FloorId];
						PvpFloor currentFloor = ConfigManager.Data.PvpFloors[model.currentInfo.FloorId];
						float scrollDuration = CalculateScrollDuration(floor, currentFloor, true);

						// find the floors that were locked to the previous floor
						PvpTower tower = currentFloor.PvpTower;
						List<PvpFloor> revertFloors = new List<PvpFloor>();
						for (int i = 0; i < tower.PvpFloors.Count; i++) {
							PvpFloor revertCheckFloor = tower.PvpFloors[i];
							if (revertCheckFloor.PvpFloorId.Equals(oldFloor.PvpFloorId)) {
								break;
							}
							revertFloors.Add(revertCheckFloor);
						}

						// Current info is fed back into the model before RefreshNavigationBar,
						// which takes the bar title from model.oldInfo.
						model.UpdateWithInfo(model.currentInfo);
						RefreshNavigationBar();
						SetupStreakProgressView(model.activity, model.currentInfo, animate: true);

						// The scroll and the revert run side by side with the same duration and
						// delay. The reveal waits for the revert, which completes only when the
						// lowest reverted emblem reaches Locked.
						if (revertFloors.Count > 0) {
							Action startFloors = () => {
								LeanTween.alphaCanvas(towerNameGroup, 0f, FADE_DURATION);
							};
							Action endFloors = () => {
								RevealAfterPlayerDeath();
								DisableTapStealer();
							};
							StartCoroutine(ScrollToFloor(currentFloor, scrollDuration, SCROLL_DELAY, startFloors));
							StartCoroutine(RevertFloorsToLocked(revertFloors, scrollDuration, SCROLL_DELAY, endFloors));
						} else {
							Action complete = () => {
								LeanTween.alphaCanvas(towerNameGroup, 0f, FADE_DURATION);
								RevealAfterPlayerDeath();
								DisableTapStealer();
							};
							StartCoroutine(ScrollToFloor(currentFloor, scrollDuration, SCROLL_DELAY, complete));
						}
					} else if (animationOnAppear == Animation.PlayerDeathDemotedTower) {
						// On demotion, the old tower's streak view first animates to one more
						// loss, for example from 1 loss to 2, before the fade to the lower tower.
						PvpActivityInfo info = new PvpActivityInfo(model.oldInfo.ActivityId, model.oldInfo.FloorId, model.oldInfo.Losses + 1);
						PvpActivity activity = ConfigManager.Data.PvpActivities[info.ActivityId];
						SetupStreakProgressView(activity, info, animate: true);
						PvpFloor scrollToFloor = ConfigManager.Data.PvpFloors[model.currentInfo.FloorId];
						StartCoroutine(FadeOutThenScrollToFloor(scrollToFloor, model.currentInfo, SCROLL_DELAY, DisableTapStealer));
					} else {
						DisableTapStealer();
					}
				}
				break;
				// Idle ends the sequence: taps are unblocked, the overlay slides in and the streak
				// view animates to current info.
				case PvpOpponentEmblemAnimated.State.Idle: {
					DisableTapStealer();
					opponentButtonOverlay.SlideOverlayIn(SLIDE_OVERLAY_DURATION);
					SetupStreakProgressView(model.activity, model.currentInfo, animate: true);
				}
				break;
				default: {
				}
				break;
			}
		}
	}

	/// <summary>
	/// Both buttons carry the suggested team. The team section is hidden when the suggestion has no
	/// heroes.
	/// </summary>
	void ConfigureEditPvpDefenderTeamModal(GameObject obj, object userInfo) {
		DefenderTeamInfo info = userInfo as DefenderTeamInfo;

		PvpEditTeamModal modal = obj.GetComponent<PvpEditTeamModal>();
		modal.continueButton.Setup(OnEditTeamContinuePressed, info);
		modal.editButton.Setup(OnEditTeamEditPressed, info);

		DefenderTeamInfoView teamInfo = modal.GetComponent<DefenderTeamInfoView>();
		teamInfo.activity = model.activity;
		teamInfo.customPowerFormatString = "{0:+}";
		teamInfo.Setup(info, assetLoader, emptyTemplates);

		modal.teamRoot.gameObject.SetActive(info.AsNonNullHeroes.Count > 0);
	}

	/// <summary>
	/// The team request always sends five hero slots, and slots with no hero keep the "empty"
	/// placeholder. After the save completes, it pops the modal and opens battle prep.
	/// </summary>
	void OnEditTeamContinuePressed(object param) {
		string empty = "empty";
		List<string> heroIds = new List<string>() { empty, empty, empty, empty, empty };
		DefenderTeamInfo defenderTeamInfo = param as DefenderTeamInfo;
		List<Hero> heroes = defenderTeamInfo.AsNonNullHeroes;
		for (int i = 0; i < heroes.Count; i++) {
			heroIds[i] = heroes[i].HeroId;
		}
		List<Relic> relics = defenderTeamInfo.AsNonNullRelics;
		List<string> relicIds = relics.ConvertAll(relic => relic.RelicId);

		SetTeamRequest req = new SetTeamRequest(heroIds, relicIds);
		ThriftServer.Request r = new ThriftServer.Request();
		r.url = "pvp/setteam";
		r.payload = req;
		ThriftServer.Response<SetTeamResponse> response = Singleton<ThriftServer>.instance.QueueRequest<SetTeamResponse>(r);
		StartCoroutine(WaitForTeamResponse(response, () => {
			Singleton<ModalManager>.instance.PopModal();
			PvpBattlePrepModel battlePrepModel = PvpBattlePrepModel.ModelForTower(model.currentInfo);
			Singleton<DORTATIA.SceneManager>.instance.PushScene(battlePrepModel);
		}));
	}

	/// <summary>
	/// Sends the same five-slot save as the continue button, then opens defender team management
	/// instead of battle prep.
	/// </summary>
	void OnEditTeamEditPressed(object param) {
		string empty = "empty";
		List<string> heroIds = new List<string>() { empty, empty, empty, empty, empty };
		DefenderTeamInfo defenderTeamInfo = param as DefenderTeamInfo;
		List<Hero> heroes = defenderTeamInfo.AsNonNullHeroes;
		for (int i = 0; i < heroes.Count; i++) {
			heroIds[i] = heroes[i].HeroId;
		}
		List<Relic> relics = defenderTeamInfo.AsNonNullRelics;
		List<string> relicIds = relics.ConvertAll(relic => relic.RelicId);

		SetTeamRequest req = new SetTeamRequest(heroIds, relicIds);
		ThriftServer.Request r = new ThriftServer.Request();
		r.url = "pvp/setteam";
		r.payload = req;
		ThriftServer.Response<SetTeamResponse> response = Singleton<ThriftServer>.instance.QueueRequest<SetTeamResponse>(r);
		StartCoroutine(WaitForTeamResponse(response, () => {
			Singleton<ModalManager>.instance.PopModal();
			DefenderTeamManagementModel teamModel = new DefenderTeamManagementModel(model.currentInfo.ActivityId, DefenderTeamManagementModel.ActivityType.PvpTower);
			Singleton<DORTATIA.SceneManager>.instance.PushScene(teamModel);
		}));
	}

	/// <summary>
	/// Polls once per frame until the request is done, then runs the callback.
	/// </summary>
	IEnumerator WaitForTeamResponse(ThriftServer.Response<SetTeamResponse> response, Action completeCallback) {
		while (response.done == false) {
			yield return null;
		}
		completeCallback();
	}
	#endregion

	#region Helpers
	void EnableTapStealer() {
		// Switched on when an animation sequence or a request starts and switched off when it
		// ends.
		tapStealer.SetActive(true);
	}

	void DisableTapStealer() {
		tapStealer.SetActive(false);
	}

	/// <summary>
	/// Maps a floor to a normalized scroll position, where 0 is the bottom and 1 is the top. Middle
	/// floors are placed from the floor's bottom inset less half its height. Example: content 3000
	/// tall in a 1000 viewport gives a scrollable height of 2000; an inset value of 1500 gives 1 −
	/// 500/2000 = 0.75.
	/// </summary>
	float VerticalPositionForFloor(PvpFloor floor) {
		float verticalPosition = 1f;

		if (floor.IsFirstFloor) {
			// scroll to the bottom of the tower
			verticalPosition = 0f;
		} else if (floor.IsLastFloor) {
			// scroll to the top of the tower
			verticalPosition = 1f;
		} else {
			RectTransform scrollTransform = this.scrollRect.GetComponent<RectTransform>();
			Rect scrollRect = scrollTransform.rect;
			Rect contentRect = this.scrollRect.content.rect;
			float scrollableHeight = contentRect.height - scrollRect.height;

			// we can scroll
			if (scrollRect.height < contentRect.height) {
				GameObject floorObject = floorObjects[floor.PvpFloorId];
				RectTransform floorTransform = floorObject.GetComponent<RectTransform>();

				float floorBottomInset = (floorTransform.GetInsetFromParentEdge(RectTransform.Edge.Bottom) - (floorTransform.GetHeight() / 2f));
				verticalPosition = 1f - (Mathf.Clamp(scrollableHeight - floorBottomInset, 0f, scrollableHeight) / scrollableHeight);
			} else {
				// no scrolling needed
				verticalPosition = 1f;
			}
		}

		return verticalPosition;
	}

	/// <summary>
	/// Floors on different towers always get the full maximum duration. Example on the same tower,
	/// from index 7 to 2: 5 × 0.8 s = 4 s, under the 6 s cap; a defeat gives 5 × 0.75 s = 3.75 s,
	/// capped at 3 s.
	/// </summary>
	float CalculateScrollDuration(PvpFloor fromFloor, PvpFloor toFloor, bool isPlayerDefeat = false) {
		float duration = isPlayerDefeat ? DEFEAT_MAX_SCROLL_DURATION : MAX_SCROLL_DURATION;

		if (fromFloor.PvpTowerId.Equals(toFloor.PvpTowerId)) {
			int fromFloorIndex = fromFloor.FloorIndex;
			int toFloorIndex = toFloor.FloorIndex;
			int floorsToScroll = Math.Abs(fromFloorIndex - toFloorIndex);
			if (isPlayerDefeat) {
				duration = Mathf.Min(DEFEAT_MAX_SCROLL_DURATION, floorsToScroll * DEFEAT_PER_FLOOR_SCROLL_DURATION);
			} else {
				duration = Mathf.Min(MAX_SCROLL_DURATION, floorsToScroll * PER_FLOOR_SCROLL_DURATION);
			}
		}

		return duration;
	}

	/// <summary>
	/// The floor of the current info and the one below it are refreshed so their views reflect the
	/// new info.
	/// </summary>
	void RevealAfterOpponentDeath() {
		PvpFloor newFloor = ConfigManager.Data.PvpFloors[model.currentInfo.FloorId];
		AssetLoader towerAssetLoader = towerIdsToAssetLoaders[newFloor.PvpTowerId];
		PvpTower tower = newFloor.PvpTower;
		int newFloorIndex = newFloor.FloorIndex;

		// update the new floor view
		GameObject newFloorObject = floorObjects[newFloor.PvpFloorId];
		PvpFloorView newFloorView = newFloorObject.GetComponent<PvpFloorView>();
		newFloorView.activityInfo = model.currentInfo;
		newFloorView.Setup(newFloor, towerAssetLoader, emptyTemplates);

		// update the old floor view
		if (!newFloor.IsFirstFloor) {
			string olderFloorId = tower.PvpFloorIds[newFloorIndex - 1];
			PvpFloor olderFloor = ConfigManager.Data.PvpFloors[olderFloorId];

			GameObject olderFloorObject = floorObjects[olderFloor.PvpFloorId];
			PvpFloorView olderFloorView = olderFloorObject.GetComponent<PvpFloorView>();
			olderFloorView.activityInfo = model.currentInfo;
			olderFloorView.Setup(olderFloor, towerAssetLoader, emptyTemplates);
		}

		// reveal the new opponent
		PvpOpponentEmblemAnimated newEmblem = floorIdsToEmblems[newFloor.PvpFloorId];
		Vector3 emblemPosition = newEmblem.transform.position;
		Vector3 overlayPosition = opponentButtonOverlay.transform.position;
		opponentButtonOverlay.transform.position = new Vector3(overlayPosition.x, emblemPosition.y, overlayPosition.z);
		opponentButtonOverlay.transform.SetAsLastSibling();
		opponentButtonOverlay.Setup(model.currentInfo);
		opponentButtonOverlay.SlideOverlayIn(SLIDE_OVERLAY_DURATION);
		// The emblem is reset, then revealed at once if an opponent is already assigned. Otherwise
		// it stays in reveal prep until the overlay requests one.
		newEmblem.Reset();

        if (model.currentInfo.Opponent != null)
        {
			newEmblem.opponentView.Setup(model.currentInfo.Opponent, assetLoader, emptyTemplates);
			newEmblem.OpponentRevealPrep();
			newEmblem.OpponentReveal();
		}
        else {
			newEmblem.OpponentRevealPrep();
		}

		SetupStreakProgressView(model.activity, model.currentInfo, animate: true);
		DisableTapStealer();

		if (model.currentInfo.StreakExpirationTime != null) {
			SetupFutureExpiredStreakModal(model.currentInfo.StreakExpirationTime.ToDateTime());
		}
	}

	/// <summary>
	/// Refreshes the floor the player fell back to, moves the overlay onto its emblem and leaves
	/// that emblem in reveal prep until a new opponent is requested. The tap stealer is left to the
	/// callers.
	/// </summary>
	void RevealAfterPlayerDeath() {
		PvpFloor oldFloor = ConfigManager.Data.PvpFloors[model.currentInfo.FloorId];
		AssetLoader towerAssetLoader = towerIdsToAssetLoaders[oldFloor.PvpTowerId];

		// update the old floor view
		GameObject floorObject = floorObjects[oldFloor.PvpFloorId];
		PvpFloorView floorView = floorObject.GetComponent<PvpFloorView>();
		floorView.activityInfo = model.currentInfo;
		floorView.Setup(oldFloor, towerAssetLoader, emptyTemplates);

		// reveal the new opponent
		PvpOpponentEmblemAnimated newEmblem = floorIdsToEmblems[oldFloor.PvpFloorId];
		Vector3 emblemPosition = newEmblem.transform.position;
		Vector3 overlayPosition = opponentButtonOverlay.transform.position;
		opponentButtonOverlay.transform.position = new Vector3(overlayPosition.x, emblemPosition.y, overlayPosition.z);
		opponentButtonOverlay.transform.SetAsLastSibling();
		opponentButtonOverlay.Setup(model.currentInfo);
		opponentButtonOverlay.SlideOverlayIn(SLIDE_OVERLAY_DURATION);
		newEmblem.Reset();
		newEmblem.OpponentRevealPrep();

		SetupStreakProgressView(model.activity, model.currentInfo, animate: true);
	}

	/// <summary>
	/// Uses unscaled time, so the game's time scale does not slow the scroll, with quadratic
	/// ease-in-out. The end position is set exactly after the loop, and a zero duration jumps
	/// straight to the end before the callback.
	/// </summary>
	IEnumerator ScrollToFloor(PvpFloor targetFloor, float scrollDuration, float delay = 0f, Action completeCallback = null) {
		if (delay > 0f) yield return new WaitForSeconds(delay);
		float startPos = scrollRect.verticalNormalizedPosition;
		float endPos = VerticalPositionForFloor(targetFloor);
		float startTime = Time.unscaledTime;
		PennerEasingFunctions.PennerEasingFunction ease = PennerEasingFunctions.GetFunction(PennerEasingFunctionType.QuadEaseInOut);

		if (scrollDuration > 0f) {
			while (Time.unscaledTime - startTime < scrollDuration) {
				float easeValue = ease(((Time.unscaledTime - startTime) / scrollDuration), 0f, 1f, 1f);
				scrollRect.verticalNormalizedPosition = Util.Lerp(startPos, endPos, easeValue);
				yield return null;
			}
		}
		scrollRect.verticalNormalizedPosition = endPos;
		if (completeCallback != null) {
			completeCallback();
		}
	}

	/// <summary>
	/// Timing: the delay, a 1 s fade to black, a load when the target tower has no loader yet, the
	/// tower build and a 1 s fade back. The view is placed on the target tower's top floor and then
	/// scrolls down to the given floor.
	/// </summary>
	IEnumerator FadeOutThenScrollToFloor(PvpFloor floor, PvpActivityInfo info, float delay = 0f, Action completeCallback = null) {
		if (delay > 0f) yield return new WaitForSeconds(delay);
		PvpTower targetTower = floor.PvpTower;

		scrim.color = Color.black.Alpha(0f);
		scrim.gameObject.SetActive(true);
		LeanTween.alpha(scrim.rectTransform, 1f, FADE_DURATION);
		yield return new WaitForSeconds(FADE_DURATION);

		AssetLoader loader = null;
		bool waitForLoader = false;
		// The new loader is registered through PrimeAssetLoaderForTower, so ControllerDidDisappear
		// releases it later.
		if (!towerIdsToAssetLoaders.ContainsKey(targetTower.PvpTowerId)) {
			if (loader == null) {
				loader = new AssetLoader();
			}
			waitForLoader = true;
			PrimeAssetLoaderForTower(targetTower, loader);
		}

		if (waitForLoader) {
			Coroutine cr = this.StartCoroutine_FastNull(loader.WaitForLoad());
			if (cr != null) {
				yield return cr;
			}
		}

		Coroutine setupTowerCoroutine = this.StartCoroutine_FastNull(SetupTower(info));
		if (setupTowerCoroutine != null) {
			yield return setupTowerCoroutine;
		}

		PvpFloor topFloor = targetTower.PvpFloors[targetTower.PvpFloors.Count - 1];
		scrollRect.verticalNormalizedPosition = VerticalPositionForFloor(topFloor);
		opponentButtonOverlay.SlideOverlayIn(0.1f);
		PvpOpponentEmblemAnimated animatedEmblem = floorIdsToEmblems[floor.PvpFloorId];
		animatedEmblem.OpponentRevealPrep();
		towerNameText.text = targetTower.Display;
		towerNameGroup.alpha = 1f;
		SetupStreakProgressView(model.activity, model.currentInfo, animate: false);

		LeanTween.alpha(scrim.rectTransform, 0f, FADE_DURATION);
		yield return new WaitForSeconds(FADE_DURATION);

		// Resetting animationOnAppear to None sends later emblem callbacks down the plain paths.
		// The tower-name tween is cancelled so the earlier fade-in cannot fight this fade-out,
		// which lasts as long as the scroll.
		model.UpdateWithInfo(model.currentInfo);
		RefreshNavigationBar();
		targetAnimationFloor = floor;
		animationOnAppear = Animation.None;
		float scrollDuration = CalculateScrollDuration(topFloor, floor);
		LeanTween.cancel(towerNameGroup.gameObject);
		LeanTween.alphaCanvas(towerNameGroup, 0f, scrollDuration);
		yield return StartCoroutine(ScrollToFloor(floor, scrollDuration, completeCallback: completeCallback));
	}

	/// <summary>
	/// Flips each listed emblem to player defeat once the downward scroll reaches its floor. It
	/// flips any left over when the time runs out, then waits for the lowest floor's emblem to
	/// reach Locked before calling back. An empty list returns at once without calling back.
	/// </summary>
	IEnumerator RevertFloorsToLocked(List<PvpFloor> floors, float scrollDuration, float delay = 0, Action completeCallback = null) {
		if (floors.Count == 0) yield break;
		if (delay > 0f) yield return new WaitForSeconds(delay);

		List<PvpOpponentEmblemAnimated> emblems = new List<PvpOpponentEmblemAnimated>();
		Dictionary<PvpOpponentEmblemAnimated, float> emblemPositions = new Dictionary<PvpOpponentEmblemAnimated, float>();

		// The list is walked from the top down so emblems are ordered highest first. Their
		// positions are computed once, since the layout is frozen.
		for (int i = floors.Count - 1; i >= 0; i--) {
			PvpFloor floor = floors[i];
			PvpOpponentEmblemAnimated emblem = floorIdsToEmblems[floor.PvpFloorId];
			emblems.Add(emblem);
			emblemPositions.Add(emblem, VerticalPositionForFloor(floor));
		}

		// wait until last emblem is locked
		PvpOpponentEmblemAnimated lastEmblem = emblems[emblems.Count - 1];
		float startTime = Time.unscaledTime;
		if (scrollDuration > 0f) {
			List<PvpOpponentEmblemAnimated> emblemsToRemove = new List<PvpOpponentEmblemAnimated>();
			while (Time.unscaledTime - startTime < scrollDuration && emblems.Count > 0) {
				foreach (PvpOpponentEmblemAnimated emblem in emblems) {
					float pos = emblemPositions[emblem];
					// While scrolling down, the scroll position falls. An emblem triggers as soon
					// as the scroll position is at or below its own floor's position.
					if (pos >= scrollRect.verticalNormalizedPosition) {
						emblem.PlayerDefeatPrep();
						emblem.PlayerDefeat();
						emblemsToRemove.Add(emblem);
					}
				}
				if (emblemsToRemove.Count > 0) {
					foreach (PvpOpponentEmblemAnimated toRemove in emblemsToRemove) {
						emblems.Remove(toRemove);
					}
				}
				emblemsToRemove.Clear();
				yield return null;
			}
		}

		if (emblems.Count > 0) {
			foreach (PvpOpponentEmblemAnimated emblem in emblems) {
				emblem.PlayerDefeatPrep();
				emblem.PlayerDefeat();
			}
		}
		// emblems was filled highest first, so lastEmblem is the lowest floor's emblem, which is
		// the last one to be passed.
		while (lastEmblem.currentState != PvpOpponentEmblemAnimated.State.Locked) {
			yield return null;
		}

		if (completeCallback != null) {
			completeCallback();
		}
	}

	IEnumerator InvokeAfterDelay(float delay, Action callback) {
		if (delay > 0f) yield return new WaitForSeconds(delay);
		callback();
	}

	/// <summary>
	/// Hearts are hidden on the first tower and shown on every other tower.
	/// </summary>
	void SetupStreakProgressView(PvpActivity activity, PvpActivityInfo info, bool animate) {
		streakProgressView.Setup(activity, info, animate);
		if (info.Tower.IsFirstTower) {
			HideStreakProgressHearts(animate);
		} else {
			ShowStreakProgressHearts(animate);
		}
	}

	void ShowStreakProgressHearts(bool animate = false) {
		RectTransform hearts = streakProgressView.GetComponent<RectTransform>();
		if (animate) {
			LeanTween.moveY(hearts, 0f, SLIDE_OVERLAY_DURATION);
		} else {
			Vector2 posY = new Vector2(hearts.anchoredPosition.x, 0f);
			hearts.anchoredPosition = posY;
		}
	}

	void HideStreakProgressHearts(bool animate = false) {
		RectTransform hearts = streakProgressView.GetComponent<RectTransform>();
		if (animate) {
			LeanTween.moveY(hearts, NO_HEARTS_POSITION_Y, SLIDE_OVERLAY_DURATION);
		} else {
			Vector2 posY = new Vector2(hearts.anchoredPosition.x, NO_HEARTS_POSITION_Y);
			hearts.anchoredPosition = posY;
		}
	}

	Coroutine eventInfoExpiredTask;
	void StopEventInfoTask() {
		if (eventInfoExpiredTask != null) {
			StopCoroutine(eventInfoExpiredTask);
			eventInfoExpiredTask = null;
		}
	}

	/// <summary>
	/// Replaces any pending watcher. It starts a new one only while the event is in its Main phase.
	/// </summary>
	void SetupFutureEventInfoExpired() {
		StopEventInfoTask();
		PvpActivity activity = model.activity;
		EventInfo eventInfo = UnlockUtils.GetEventInfo(activity.EventIds, activity.EventPhases, false);
		if (eventInfo != null && eventInfo.phase == EventPhase.Main) {
			eventInfoExpiredTask = StartCoroutine(EventInfoExpired(eventInfo.endTime));
		}
	}

	/// <summary>
	/// The wait is measured against server UTC. If the end time has already passed, no wait happens
	/// and the scene pops immediately.
	/// </summary>
	IEnumerator EventInfoExpired(DateTime dateTime) {
		TimeSpan eventTimeSpan = dateTime - Singleton<ServerTimeManager>.instance.GetUTC();
		if (eventTimeSpan.TotalSeconds > 0) {
			yield return new WaitForSeconds((float)eventTimeSpan.TotalSeconds);
		}

		StopExpiredStreakTimerTask();
		eventInfoExpiredTask = null;
		Singleton<DORTATIA.SceneManager>.instance.PopScene();
	}

	Coroutine expiredStreakTimerTask;
	void StopExpiredStreakTimerTask() {
		if (expiredStreakTimerTask != null) {
			StopCoroutine(expiredStreakTimerTask);
			expiredStreakTimerTask = null;
		}
	}

	/// <summary>
	/// Cancels any pending expiry watch before starting another, so at most one streak alert is
	/// scheduled at a time.
	/// </summary>
	void SetupFutureExpiredStreakModal(DateTime expirationDateTime) {
		StopExpiredStreakTimerTask();
		expiredStreakTimerTask = StartCoroutine(ShowExpiredStreakTimer(model.currentInfo.StreakExpirationTime.ToDateTime()));
	}

	/// <summary>
	/// After waiting until expiry by server UTC, it rechecks the event phase and quietly ends if
	/// the event is no longer in Main. Otherwise it shows the reset alert, where both Continue and
	/// the close button run the reset handler, sets the current emblem to defeat prep and shows the
	/// timer as out of time.
	/// </summary>
	IEnumerator ShowExpiredStreakTimer(DateTime expirationDateTime) {
		TimeSpan expirationTimeSpan = expirationDateTime - Singleton<ServerTimeManager>.instance.GetUTC();
		if (expirationTimeSpan.TotalSeconds > 0.0d) {
			yield return new WaitForSeconds((float)expirationTimeSpan.TotalSeconds);
		}

		// double-check event phase
		PvpActivity activity = model.activity;
		EventInfo eventInfo = UnlockUtils.GetEventInfo(activity.EventIds, activity.EventPhases, false);
		if (eventInfo == null || eventInfo.phase != EventPhase.Main) {
			expiredStreakTimerTask = null;
			yield break;
		}

		// time actually ran out, force streak reset flow
		opponentButtonOverlay.SlideOverlayOut(SLIDE_OVERLAY_DURATION);
		AlertViewModalModel alert = AlertViewModalModel.OneChoice(STREAK_RESET_MODAL_TITLE, STREAK_RESET_MODAL_BODY, LocalizedButtonStrings.CONTINUE, OnExpirationModalContinuePressed);
		alert.closeButtonCallback = OnExpirationModalContinuePressed;
		foreach (AlertViewModalModel.AlertViewButtonInfo b in alert.buttonInfo) {
			b.fontStyle = FontStyles.Bold | FontStyles.UpperCase;
		}
		Singleton<ModalManager>.instance.PushModal(alert);
		expiredStreakTimerTask = null;

		PvpOpponentEmblemAnimated emblemToAnimate = floorIdsToEmblems[model.currentInfo.FloorId];
		emblemToAnimate.Reset();
		emblemToAnimate.PlayerDefeatPrep();
		streakProgressView.SetTimerToOutOfTime();
	}

	void OnExpirationModalContinuePressed(object param) {
		// Input stays blocked until WaitForResetExpirationResponse has started the defeat
		// animation.
		inputBlocker = Singleton<BlockableEventSystem>.instance.ModalInputBlocker();
		ThriftServer.Request r = new ThriftServer.Request();
		r.url = "pvp/resetstreak";
		r.payload = new ResetStreakRequest(model.activityId);
		ThriftServer.Response<ResetStreakResponse> response = Singleton<ThriftServer>.instance.QueueRequest<ResetStreakResponse>(r);
		Coroutine cr = StartCoroutine(WaitForResetExpirationResponse(response));
		Singleton<ChromeManager>.instance.SpinnerWaitForCoroutine(cr, 2f, string.Empty);
	}

	/// <summary>
	/// Reloads the model after the server reset, loads any tower that has no loader yet, picks the
	/// same-tower or demoted defeat, and waits for the alert to close. Timing: the "Out of Time"
	/// name fades in over 1 s, holds for 1.2 s and fades out over 1 s, so PlayerDefeat fires after
	/// about 3.2 s and OnStateUpdated continues from there.
	/// </summary>
	IEnumerator WaitForResetExpirationResponse(ThriftServer.Response<ResetStreakResponse> response) {
		while (response.done == false) {
			yield return null;
		}

		if (model.useDebugNextInfo) {
			model.UpdateWithInfo(model.debugNextInfo);
		} else {
			PvpActivityInfo activityInfo = ProfileManager.Player.PvpActivityInfos[model.activityId];
			model.UpdateWithInfo(activityInfo);
		}

		AssetLoader loader = null;
		bool waitForLoader = false;
		PvpFloor oldFloor = ConfigManager.Data.PvpFloors[model.oldInfo.FloorId];
		PvpTower oldTower = oldFloor.PvpTower;
		// Both towers can share one new loader. PrimeAssetLoaderForTower registers it in the map,
		// so ControllerDidDisappear releases it.
		if (!towerIdsToAssetLoaders.ContainsKey(oldTower.PvpTowerId)) {
			waitForLoader = true;
			loader = new AssetLoader();
			PrimeAssetLoaderForTower(oldTower, loader);
		}

		PvpFloor currentFloor = ConfigManager.Data.PvpFloors[model.currentInfo.FloorId];
		PvpTower currentTower = currentFloor.PvpTower;
		if (!towerIdsToAssetLoaders.ContainsKey(currentTower.PvpTowerId)) {
			if (loader == null) {
				loader = new AssetLoader();
			}
			waitForLoader = true;
			PrimeAssetLoaderForTower(currentTower, loader);
		}

		if (waitForLoader) {
			Coroutine cr = this.StartCoroutine_FastNull(loader.WaitForLoad());
			if (cr != null) {
				yield return cr;
			}
		}

		if (currentTower.PvpTowerId.Equals(oldTower.PvpTowerId)) {
			animationOnAppear = Animation.PlayerDeathSameTower;
		} else {
			animationOnAppear = Animation.PlayerDeathDemotedTower;
		}

		// ensure modals are closed before animating
		Singleton<ModalManager>.instance.PopModal();
		while (modalIsVisible) {
			yield return null;
		}

		towerNameText.text = OUT_OF_TIME;
		targetAnimationFloor = model.oldInfo.Floor;
		PvpOpponentEmblemAnimated emblemToAnimate = floorIdsToEmblems[targetAnimationFloor.PvpFloorId];
		EnableTapStealer();

		Action onFadeOutComplete = () => {
			emblemToAnimate.PlayerDefeat();
		};

		Action onFadeInComplete = () => {
			LeanTween.alphaCanvas(towerNameGroup, 0f, FADE_DURATION).setDelay(SCROLL_DELAY).setOnComplete(onFadeOutComplete);
		};

		LeanTween.alphaCanvas(towerNameGroup, 1f, FADE_DURATION).setOnComplete(onFadeInComplete);

		// Input is unblocked as soon as the tweens start. The tap stealer covers the animation
		// until OnStateUpdated releases it.
		Singleton<BlockableEventSystem>.instance.ClearInputBlocker(inputBlocker);
		inputBlocker = null;
	}

	Coroutine refreshNavBar;
	void StopRefreshNavigationBarTask() {
		if (refreshNavBar != null) {
			StopCoroutine(refreshNavBar);
			refreshNavBar = null;
		}
	}

	/// <summary>
	/// Checks every 0.5 s whether server UTC has passed the refresh time. Once it has,
	/// RefreshNavigationBar stops this coroutine and may start a fresh one for the new phase's end
	/// time.
	/// </summary>
	IEnumerator RefreshNavigationBarCR(DateTime refreshDatetime) {
		while (true) {
			yield return new WaitForSeconds(0.5f);
			TimeSpan refreshTimeSpan = Singleton<ServerTimeManager>.instance.GetUTC() - refreshDatetime;
			if (refreshTimeSpan.TotalSeconds > 0.0d) {
				RefreshNavigationBar();
			}
		}
	}

	/// <summary>
	/// The bar title comes from the old tower. Outside the Main and None phases, or when the
	/// activity has no display currencies, the bar switches to title only and any pending streak
	/// alert is cancelled; with no event info, the alert is cancelled too. A refresh is scheduled
	/// for the phase end whenever the phase is not None.
	/// </summary>
	void RefreshNavigationBar() {
		StopRefreshNavigationBarTask();

		PvpActivity activity = model.activity;
		EventInfo eventInfo = UnlockUtils.GetEventInfo(activity.EventIds, activity.EventPhases, false);

		PvpFloor oldFloor = ConfigManager.Data.PvpFloors[model.oldInfo.FloorId];
		PvpTower oldTower = oldFloor.PvpTower;

		NavigationBar bar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
		bar.SetupNavigationItems(OnBackButtonPressed, oldTower.Display);

		if (eventInfo == null) {
			if (expiredStreakTimerTask != null) {
				StopCoroutine(expiredStreakTimerTask);
				expiredStreakTimerTask = null;
			}
		} else if ((eventInfo.phase != EventPhase.Main && eventInfo.phase != EventPhase.None) || activity.DisplayCurrencyIds.Count == 0) {
			bar.titleOnlyText.gameObject.SetActive(true);
			bar.titleText.gameObject.SetActive(false);

			bar.currenciesLayout.Clear();
			bar.currenciesLayout.gameObject.SetActive(false);
			if (expiredStreakTimerTask != null) {
				StopCoroutine(expiredStreakTimerTask);
				expiredStreakTimerTask = null;
			}
		} else {
			bar.titleOnlyText.gameObject.SetActive(false);
			bar.titleText.gameObject.SetActive(true);

			bar.currenciesLayout.gameObject.SetActive(true);
			bar.currenciesLayout.LoadCurrencies(activity.DisplayCurrencyIds, assetLoader);
		}

		if (eventInfo != null && eventInfo.phase != EventPhase.None) {
			refreshNavBar = StartCoroutine(RefreshNavigationBarCR(eventInfo.endTime));
		}
	}
#endregion
}
