using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The store's part of the card manager: its 3-wide item view (a store item shown without its own
/// asset or holder), and the copy of the chrome's prefabs that a store view's own manager takes.
/// </summary>
public partial class ChromeCardManager
{
	public TemplateStoreItemView storeInventory3Wide;

	/// <summary>
	/// Takes every card prefab of the given manager (the chrome's), so this one makes its own pools
	/// of the same cards.
	/// </summary>
	public void SetupWithPrefabsFromCardManager(ChromeCardManager cardManager)
	{
		unaffordableModal = cardManager.unaffordableModal;
		heroCardPrefab = cardManager.heroCardPrefab;
		relicCardPrefab = cardManager.relicCardPrefab;
		scrollCardPrefab = cardManager.scrollCardPrefab;
		catalystCardPrefab = cardManager.catalystCardPrefab;
		crateCardPrefab = cardManager.crateCardPrefab;
		currencyCardPrefab = cardManager.currencyCardPrefab;
		giftCardPrefab = cardManager.giftCardPrefab;
		gachaMediumCardPrefab = cardManager.gachaMediumCardPrefab;
		gachaLargeCardPrefab = cardManager.gachaLargeCardPrefab;
		storeItemPackPrefab = cardManager.storeItemPackPrefab;
		storeInventory3Wide = cardManager.storeInventory3Wide;
		SmallRarityFrames = cardManager.SmallRarityFrames;
	}

	/// <summary>
	/// The 3-wide view of a store item, from its pool, set up with the templates.
	/// </summary>
	public TemplateStoreItemView View3WideForStoreInventory(StoreFrontItem item, AssetLoader loader, List<string> withTemplates)
	{
		if (_storeInventory3WideLargeObjectPool == null)
		{
			_storeInventory3WideLargeObjectPool = PoolFor(storeInventory3Wide);
		}
		TemplateStoreItemView view = _storeInventory3WideLargeObjectPool.SpawnObject().GetComponent<TemplateStoreItemView>();
		view.Setup(item, loader, withTemplates);
		return view;
	}

	public void SetupStoreInventory3WideLargePoolForUi(int animatorCount, RectTransform rootRT, GameObject poolContainerOverride = null)
	{
		SetupPoolForUi(ref _storeInventory3WideLargeObjectPool, storeInventory3Wide, animatorCount, rootRT, poolContainerOverride);
	}
}
