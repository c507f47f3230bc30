/*
 * Links to a store's currency screen.
 */
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

public class StoreLinkView : DataDrivenAssetView<Store> {
	public DarkenButton linkButton;

	Store store;

	/// <summary>
	/// Child currency images and texts, including inactive ones, that have no currency id get the
	/// store's first currency. The model is kept here so that OnButton can read its StoreId, which
	/// means this must run before a press.
	/// </summary>
	public override void AssetsForModel(Store model, AssetLoader loader) {
		base.AssetsForModel(model, loader);

		store = model;

		foreach (var image in GetComponentsInChildren<AssetLoadedCurrencyImage>(true)) {
			if (string.IsNullOrEmpty(image.currencyId)) {
				image.currencyId = store.CurrencyIds[0];
			}

			image.GatherAssets(loader);
		}

		foreach (var text in GetComponentsInChildren<CurrencyText>(true)) {
			if (string.IsNullOrEmpty(text.currencyId)) {
				text.currencyId = store.CurrencyIds[0];
			}
		}
	}

	public override void Setup(Store model, AssetLoader loader) {
		base.Setup(model, loader);

		foreach (var image in GetComponentsInChildren<AssetLoadedCurrencyImage>(true)) {
			image.Setup(loader, this);
		}

		linkButton.Setup(OnButton);
	}

	/// <summary>
	/// Pushes the store's currencies scene.
	/// </summary>
	public void OnButton(object param) {
		var scene = new StoreCurrenciesSceneModel(store.StoreId);
		DORTATIA.SceneManager.instance.PushScene(scene);
	}
}
