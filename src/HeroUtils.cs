/*
 * Coroutine helper that loads a hero's card sprite from an asset bundle, releases the request,
 * then passes the sprite to an optional callback.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections;
using DORTATIA.Config;

public class HeroUtils {
	
	public static IEnumerator FetchHeroSprite(HeroAsset heroAsset, UnityAction<Sprite> onComplete = null) {
		
		AssetRequest<Sprite> spriteReq =
			BundleManager.instance.GetAsset<Sprite>(heroAsset.BundleId, heroAsset.CardAssetPath, AssetType.HeroAvatar);
		
		yield return spriteReq.Coroutine;
		var heroSprite = spriteReq.Asset;
		
		spriteReq.Release(true);

		if (onComplete != null)
			onComplete(heroSprite);
		
		yield return 0;
	}

}
