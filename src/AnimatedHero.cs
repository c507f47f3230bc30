/*
 * Shows a hero's Spine skeleton playing its idle loop, with a shadow sized to the rendered mesh
 * and optional ambient effects, and can shift the hero so a helper bone stays in view.
 * AssetsForHero queues the skeleton and effect assets on a loader. Once the loader has them, Setup
 * runs a coroutine that reads them back with GetSync. At most one setup coroutine runs at a time,
 * because a new Setup stops the one before it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Spine;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;

public class AnimatedHero : MonoBehaviour {
	public Projector shadowProjector;
	public SkeletonAnimation skeletonAnimation;
	public Camera heroCamera;

	private Coroutine setupCR = null;

	/// <summary>
	/// Call this before Setup with the same loader, since SetupCR fetches these same paths with
	/// GetSync; a null hero queues nothing.
	/// </summary>
	public void AssetsForHero(DORTATIA.Profile.Hero hero, AssetLoader loader) {
		if (hero == null) {
			return;
		}
		var heroAsset = hero.ConfigHero.HeroAsset;
		loader.AddSync<SkeletonDataAsset>(heroAsset.BundleId, heroAsset.AnimAssetPath, DORTATIA.Config.AssetType.HeroAnimated);
		if (!string.IsNullOrEmpty(heroAsset.AmbientFxAssetPath)) {
			loader.AddSync<GameObject>(heroAsset.BundleId, heroAsset.AmbientFxAssetPath, AssetType.HeroAmbientFX);
		}
	}

	public void Setup(DORTATIA.Profile.Hero hero, AssetLoader loader, bool focusOnHelperBone = false, bool autoFocusIfHelperBoneClipped = false) {
		if (hero == null) {
			return;
		}
		// Stopping the running setup keeps two coroutines from both reassigning the skeleton and
		// attaching ambient effects.
		if (setupCR != null) {
			StopCoroutine(setupCR);
			setupCR = null;
		}
		setupCR = StartCoroutine(SetupCR(hero, loader, focusOnHelperBone, autoFocusIfHelperBoneClipped));
	}

	private IEnumerator SetupCR(DORTATIA.Profile.Hero hero, AssetLoader loader, bool focusOnHelperBone = false, bool autoFocusIfHelperBoneClipped = false) {
		var heroAsset = hero.ConfigHero.HeroAsset;
		var skeleton = loader.GetSync<SkeletonDataAsset>(heroAsset.AnimAssetPath);
		var skeletonData = skeleton.GetSkeletonData (true);

		skeletonAnimation.skeletonDataAsset = skeleton;
		skeletonAnimation.Reset();

		foreach (var anim in skeletonData.animations) {
			// Loops the first animation named "idle" in any letter case; if none matches, no
			// animation is chosen here.
			if (!string.IsNullOrEmpty(anim.name) && anim.name.ToLower().Equals("idle")) {
				skeletonAnimation.loop = true;
				skeletonAnimation.AnimationName = anim.name;
				break;
			}
		}
		// Applies the first pose now, so that after the one-frame wait below the mesh bounds
		// reflect the idle skeleton.
		skeletonAnimation.Update();

		// need to wait one frame for world to be setup so we can get bounds
		yield return null;
		// The shadow size is three quarters of the mesh width, e.g. a mesh 4 units wide gives an
		// orthographic size of 3.
		shadowProjector.orthographicSize = skeletonAnimation.GetComponent<MeshRenderer>().bounds.size.x * 0.75f;

		if (!string.IsNullOrEmpty(heroAsset.AmbientFxAssetPath)) {
			var ambientAsset = loader.GetSync<GameObject>(heroAsset.AmbientFxAssetPath);
			var ambientFx = UnityEngine.Object.Instantiate<GameObject>(ambientAsset);
			ambientFx.transform.SetParent(skeletonAnimation.transform, false);
			ambientFx.GetComponent<MonsterFXView>().BurnComplete();

			// Each BoneFollower in the effect is rebound to the hero's skeleton. The renderer
			// components on the object it used to follow are then destroyed, so that skeleton is
			// not drawn.
			foreach (var bf in ambientFx.GetComponentsInChildren<BoneFollower>(true)) {
				var go = bf.skeletonRenderer.gameObject;
				bf.skeletonRenderer = skeletonAnimation;
				bf.Reset();

				UnityEngine.Object.Destroy(go.GetComponent<SkeletonRenderer>());
				UnityEngine.Object.Destroy(go.GetComponent<MeshRenderer>());
				UnityEngine.Object.Destroy(go.GetComponent<MeshFilter>());
			}
		}

		if (focusOnHelperBone || autoFocusIfHelperBoneClipped) {
			var settings = ConfigManager.Data.Settings;
			var bone = skeletonAnimation.skeleton.FindBone(ConfigManager.Data.Settings.HelperPositionBone);
			// By default the offset moves the hero by minus half the bone's x. Outside the
			// min..max range the offset puts the bone on that bound instead, e.g. with min -1 and
			// bone x -3 the offset is 2.
			float posX = -bone.worldX / 2f;
			if (bone.worldX < settings.GachaPositionMin) {
				posX = (float)settings.GachaPositionMin - bone.worldX;
			}
			if (bone.worldX > settings.GachaPositionMax) {
				posX = (float)settings.GachaPositionMax - bone.worldX;
			}

			if (autoFocusIfHelperBoneClipped) {
				var worldPos = skeletonAnimation.transform.position;
				worldPos.Set(bone.worldX, worldPos.y, worldPos.z);
				var viewPos = heroCamera.WorldToViewportPoint(worldPos);
				// When the bone's viewport x is outside 0..1, the hero's transform is moved to the
				// world point at viewport x 0.25 (bone off the right) or 0.75 (off the left). The
				// viewport y and depth are kept, and posX is not used on this path.
				if (viewPos.x > 1f || viewPos.x < 0f) {

                    var fixedViewPos = new Vector3(viewPos.x > 1f ? 0.25f : 0.75f, viewPos.y, viewPos.z);
                    var fixedWorldPos = heroCamera.ViewportToWorldPoint(fixedViewPos);
                    skeletonAnimation.transform.position = fixedWorldPos;
                }
			} else {
				// The computed offset is applied, as a local position, only when focusing without
				// auto-focus.
				skeletonAnimation.transform.localPosition = new Vector3(posX, 0, 0);
			}
		}

		// clean up
		setupCR = null;
	}
}
