/*
 * Shows a catalyst's sprite on the attached Image, tinted by a base color multiplied by a scrim
 * color. Setup clears any earlier load and hides the object when there is no catalyst. Otherwise
 * it requests the sprite from the BundleManager singleton. A sprite that is already loaded is
 * applied at once; otherwise a coroutine waits for it and then fades it in. Reset stops that
 * coroutine, releases the request and clears the sprite, and it runs both before each Setup and on
 * destroy.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DORTATIA.Config;

[RequireComponent(typeof(Image))]
public class CatalysCardImage : CatalystCardElement {
	private Image image;
	private Color baseColor;
	private Color targetColor;
	private MonoBehaviour setupCoroutineSource;
	private Coroutine setupCoroutine;
	private AssetRequest<Sprite> request;
	private bool initialized = false;

	private void Init() {
		if (initialized) {
			return;
		}

		initialized = true;
		image = GetComponent<Image>();
		// The tint base is read once from the Image's color on first use; SetColor replaces it for
		// later Setup calls.
		baseColor = image.color;
	}

	private void OnDestroy() {
		Reset();
	}

	public override void Reset() {
		if (setupCoroutine != null && setupCoroutineSource != null) {
			setupCoroutineSource.StopCoroutine(setupCoroutine);
			setupCoroutine = null;
		}

		if (request != null) {
			request.Release();
			request = null;
		}

		if (image) {
			image.sprite = null;
		}
	}

	public void SetColor(Color color) {
		baseColor = color;
	}

	public override void Setup(Catalyst catalyst, AssetLoader loader, int amount, int requiredAmount, Color scrimColor) {
		Init();
		Reset();

		gameObject.SetActive(catalyst != null);
		if (catalyst == null) {
			return;
		}

		// Colors multiply per channel, so a white base with scrim (0.5, 0.5, 0.5, 1) gives mid
		// grey.
		targetColor = baseColor * scrimColor;

		Asset asset = catalyst.CatalystAsset;
		request = Singleton<BundleManager>.instance.GetAsset<Sprite>(asset.BundleId, asset.AssetPath, asset.AssetType);

		if (request.Done) {
			image.color = targetColor;
			image.sprite = request.Asset;
			request.Release();
			request = null;
		} else {
			// The coroutine runs on the BundleManager rather than on this object, so Reset must
			// stop it through the same source.
			setupCoroutineSource = Singleton<BundleManager>.instance;
			setupCoroutine = setupCoroutineSource.StartCoroutine(SetupAsync());
		}
	}

	IEnumerator SetupAsync() {
		// The image is kept invisible while the sprite is still loading.
		image.color = Color.clear;

		while (!request.Done) {
			yield return 0;
		}

		image.sprite = request.Asset;
		request.Release();
		request = null;

		// fade in
		Color c = targetColor;
		c.a = 0f;

		// Alpha rises by deltaTime / 0.2 each frame, so the fade lasts about 0.2 seconds and ends
		// at alpha 1 or more, whatever targetColor's alpha was.
		while (image.color.a < 1f) {
			yield return 0;
			c.a += Time.deltaTime / 0.2f;
			image.color = c;
		}

		this.setupCoroutine = null;
	}
}
