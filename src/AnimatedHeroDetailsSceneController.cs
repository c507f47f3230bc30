/*
 * Controls the animated hero details scene, showing the model's hero through an AnimatedHero and
 * putting the hero's name and visible type names in the navigation bar. SetupAssetDependencies
 * queues the hero's assets, SetupLayout then shows them, and the back button pops the scene. When
 * debug options are on and a debug skeleton is assigned, Awake skips this flow and shows the debug
 * skeleton directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using PELDENOR;

using Spine;

public class AnimatedHeroDetailsSceneController : SceneController<AnimatedHeroDetailsSceneModel> {
	public AnimatedHero animatedHero;

	public SkeletonDataAsset debugHeroSkeleton;
	public Transform debugHeroAmbientFX;

    /// <summary>
    /// On the debug path base.Awake is not called.
    /// </summary>
    void Awake() {
        if (debugHeroSkeleton != null && Constants.showDebugOptions) {
			StartCoroutine(SetupDebugHero());
        } else {
        	base.Awake();
        }
    }

    public override SceneModel DebugSceneModel() {
        var heroes = ConfigManager.Data.Heroes;
        // Picks a random configured hero and builds a temporary hero from its id, passing zero for
        // the three numeric arguments.
        var rndId = heroes.RandomValue().HeroId;
        var hero = DORTATIA.Profile.Hero.TempHero(rndId, 0, 0, 0);
        return new AnimatedHeroDetailsSceneModel {
            hero = hero,
        };
    }

    public override IEnumerator SetupAssetDependencies() {
		animatedHero.AssetsForHero(model.hero, assetLoader);
		yield break;
	}

    public override IEnumerator SetupLayout() {
		Singleton<AudioManager>.instance.PlayNonBattleMusic(false);

		// With auto-focus, the hero is moved only when its helper bone falls outside the camera's
		// view.
		animatedHero.Setup(model.hero, assetLoader, autoFocusIfHelperBoneClipped: true);

		var heroConfig = model.hero.ConfigHero;
		var typeString = (string)HeroCardText.HERO_CARD_NO_TYPES;
		DORTATIA.Config.HeroType[] heroTypes = heroConfig.HeroTypes;
		if (heroTypes.Length > 0) {
			// Joins the display names of types not hidden in UI with ", ", e.g. visible A and B
			// plus hidden C give "A, B". If every type is hidden the result is empty, because the
			// no-types text is used only for an empty array.
			typeString = heroTypes.Aggregate (string.Empty, (string aggregate, HeroType heroType) => {
				if (heroType.HideInUi) {
					return aggregate;
				}
				return aggregate.Equals (string.Empty) ? (string)heroType.Display : aggregate + ", " + (string)heroType.Display;
			});
		}

        var navigationBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
		navigationBar.SetupNavigationItems(OnBackButtonPressed, heroConfig.LocalizedDisplay, typeString, null, false);
		yield break;
	}

    private void OnBackButtonPressed(object param) {
        Singleton<DORTATIA.SceneManager>.instance.PopScene();
    }

    /// <summary>
    /// Repeats AnimatedHero's setup for the skeleton and effect assigned in the inspector, without
    /// a loader or helper-bone focus.
    /// </summary>
    IEnumerator SetupDebugHero() {
		var skeletonAnimation = animatedHero.skeletonAnimation;
		skeletonAnimation.skeletonDataAsset = debugHeroSkeleton;
		skeletonAnimation.Reset();

		foreach (var anim in debugHeroSkeleton.GetSkeletonData (true).animations) {
			if (!string.IsNullOrEmpty(anim.name) && anim.name.ToLower().Equals("idle")) {
				skeletonAnimation.loop = true;
				skeletonAnimation.AnimationName = anim.name;
				break;
			}
		}
		skeletonAnimation.Update();

		// need to wait one frame for world to be setup so we can get bounds
		yield return null;
		animatedHero.shadowProjector.orthographicSize = skeletonAnimation.GetComponent<MeshRenderer>().bounds.size.x * 0.75f;

		if (debugHeroAmbientFX != null) {
			var ambientFx = UnityEngine.Object.Instantiate<Transform>(debugHeroAmbientFX);
			ambientFx.transform.SetParent(skeletonAnimation.transform, false);
			ambientFx.GetComponent<MonsterFXView>().BurnComplete();
			foreach (var bf in ambientFx.GetComponentsInChildren<BoneFollower>(true)) {
				var go = bf.skeletonRenderer.gameObject;
				bf.skeletonRenderer = skeletonAnimation;
				bf.Reset();

				UnityEngine.Object.Destroy(go.GetComponent<SkeletonRenderer>());
				UnityEngine.Object.Destroy(go.GetComponent<MeshRenderer>());
				UnityEngine.Object.Destroy(go.GetComponent<MeshFilter>());
			}
		}
	}
}
