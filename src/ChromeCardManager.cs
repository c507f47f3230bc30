using UnityEngine;
using DORTATIA.Config;

/// <summary>
/// The chrome's card prefabs, shared by every scene that shows cards, and a pool of each kind of
/// card. A pool is made from its prefab, under this object, the first time it is asked for, or by
/// its Setup...PoolForUi under the container given there. A store view keeps its own manager with
/// the chrome's prefabs (ChromeCardManager.Store.cs, with the store's 3-wide item view).
/// </summary>
public partial class ChromeCardManager : MonoBehaviour
{
	/// <summary>
	/// The modal shown when a store item costs more than the player holds.
	/// </summary>
	public GameObject unaffordableModal;

	public HeroCard heroCardPrefab;
	public RelicCard relicCardPrefab;
	public ScrollCard scrollCardPrefab;
	public CatalystCard catalystCardPrefab;
	public CrateCard crateCardPrefab;
	public CurrencyCard currencyCardPrefab;
	public GiftCard giftCardPrefab;
	public GachaCard gachaMediumCardPrefab;
	public GachaCard gachaLargeCardPrefab;
	public StorePack storeItemPackPrefab;

	/// <summary>
	/// The frames of small card thumbnails, by rarity: rarity 1 is at index 0.
	/// </summary>
	public Sprite[] SmallRarityFrames;

	private ObjectPool _heroCardObjectPool;
	private ObjectPool _relicCardObjectPool;
	private ObjectPool _scrollCardObjectPool;
	private ObjectPool _catalystCardObjectPool;
	private ObjectPool _crateCardObjectPool;
	private ObjectPool _currencyCardObjectPool;
	private ObjectPool _giftCardObjectPool;
	private ObjectPool _gachaMediumCardObjectPool;
	private ObjectPool _gachaLargeCardObjectPool;
	private ObjectPool _storeItemPackObjectPool;
	private ObjectPool _storeInventory3WideLargeObjectPool;

	public ObjectPool heroCardObjectPool
	{
		get { return _heroCardObjectPool ?? (_heroCardObjectPool = PoolFor(heroCardPrefab)); }
	}

	public ObjectPool relicCardObjectPool
	{
		get { return _relicCardObjectPool ?? (_relicCardObjectPool = PoolFor(relicCardPrefab)); }
	}

	public ObjectPool scrollCardObjectPool
	{
		get { return _scrollCardObjectPool ?? (_scrollCardObjectPool = PoolFor(scrollCardPrefab)); }
	}

	public ObjectPool catalystCardObjectPool
	{
		get { return _catalystCardObjectPool ?? (_catalystCardObjectPool = PoolFor(catalystCardPrefab)); }
	}

	public ObjectPool crateCardObjectPool
	{
		get { return _crateCardObjectPool ?? (_crateCardObjectPool = PoolFor(crateCardPrefab)); }
	}

	public ObjectPool currencyCardObjectPool
	{
		get { return _currencyCardObjectPool ?? (_currencyCardObjectPool = PoolFor(currencyCardPrefab)); }
	}

	public ObjectPool giftCardObjectPool
	{
		get { return _giftCardObjectPool ?? (_giftCardObjectPool = PoolFor(giftCardPrefab)); }
	}

	/// <summary>
	/// The pools made so far; a pool not yet asked for holds no copies.
	/// </summary>
	private ObjectPool[] madePools
	{
		get
		{
			return System.Array.FindAll(new ObjectPool[] {
				_heroCardObjectPool, _relicCardObjectPool, _scrollCardObjectPool, _catalystCardObjectPool,
				_crateCardObjectPool, _currencyCardObjectPool, _giftCardObjectPool, _gachaMediumCardObjectPool,
				_gachaLargeCardObjectPool, _storeItemPackObjectPool, _storeInventory3WideLargeObjectPool
			}, pool => pool != null);
		}
	}

	/// <summary>
	/// Destroys every unused copy in the pools, to free memory; cards in use stay.
	/// </summary>
	public void PurgeObjectPools()
	{
		foreach (ObjectPool pool in madePools)
		{
			pool.Purge(0);
		}
	}

	/// <summary>
	/// Makes every pool a UI pool (see ObjectPool.OptimizeForUi) with at least count copies ready,
	/// parked off the given rect.
	/// </summary>
	public void OptimizeAllPoolsForUI(int count, RectTransform rectTransform)
	{
		heroCardObjectPool.OptimizeForUi(false, false, count, rectTransform);
		relicCardObjectPool.OptimizeForUi(false, false, count, rectTransform);
		scrollCardObjectPool.OptimizeForUi(false, false, count, rectTransform);
		catalystCardObjectPool.OptimizeForUi(false, false, count, rectTransform);
		crateCardObjectPool.OptimizeForUi(false, false, count, rectTransform);
		currencyCardObjectPool.OptimizeForUi(false, false, count, rectTransform);
		giftCardObjectPool.OptimizeForUi(false, false, count, rectTransform);
	}

	/// <summary>
	/// Undoes OptimizeAllPoolsForUI: the parked copies are destroyed and the pools deactivate what
	/// they take back again.
	/// </summary>
	public void ResetOptimizeAllPoolsForUI()
	{
		RectTransform rectTransform = GetComponent<RectTransform>();
		foreach (ObjectPool pool in madePools)
		{
			pool.Purge(0);
			pool.OptimizeForUi(true, false, 0, rectTransform);
		}
	}

	/// <summary>
	/// A relic card from the pool, set up with the relic; a locked relic is dimmed, and a small
	/// thumbnail shows the icon without the name. The icon is fetched on view, or on the card
	/// itself when no view is given.
	/// </summary>
	public RelicCard CardForRelic(DORTATIA.Profile.Relic relic, bool locked, bool smallThumb, MonoBehaviour view = null)
	{
		RelicCard card = relicCardObjectPool.SpawnObject().GetComponent<RelicCard>();
		card.Setup(relic, view != null ? view : card, locked);
		card.nameText.gameObject.SetActive(!smallThumb);
		return card;
	}

	/// <summary>
	/// A scroll card from the pool, set up with the scroll and amount; a locked scroll is dimmed,
	/// and a small thumbnail shows the icon without the name and amount. The icon is fetched on
	/// view, or on the card itself when no view is given.
	/// </summary>
	public ScrollCard CardForScroll(Scroll scroll, int amount, bool locked = false, bool smallThumb = false, MonoBehaviour view = null)
	{
		ScrollCard card = scrollCardObjectPool.SpawnObject().GetComponent<ScrollCard>();
		card.Setup(scroll, view != null ? view : card, amount, locked);
		card.nameText.gameObject.SetActive(!smallThumb);
		card.amountText.gameObject.SetActive(!smallThumb);
		return card;
	}

	/// <summary>
	/// The card of a gacha offer in its large store view.
	/// </summary>
	public GachaCard CardLargeForGacha(GachaOffer offer)
	{
		if (_gachaLargeCardObjectPool == null)
		{
			_gachaLargeCardObjectPool = PoolFor(gachaLargeCardPrefab);
		}
		GachaCard card = _gachaLargeCardObjectPool.SpawnObject().GetComponent<GachaCard>();
		card.Setup(offer, card);
		return card;
	}

	/// <summary>
	/// The card of a gacha offer in its medium store view.
	/// </summary>
	public GachaCard CardMediumForGacha(GachaOffer offer)
	{
		if (_gachaMediumCardObjectPool == null)
		{
			_gachaMediumCardObjectPool = PoolFor(gachaMediumCardPrefab);
		}
		GachaCard card = _gachaMediumCardObjectPool.SpawnObject().GetComponent<GachaCard>();
		card.Setup(offer, card);
		return card;
	}

	/// <summary>
	/// The pack of a store inventory item (an inbox campaign's).
	/// </summary>
	public StorePack PackForStoreInventoryItem(StoreInventoryItem item)
	{
		if (_storeItemPackObjectPool == null)
		{
			_storeItemPackObjectPool = PoolFor(storeItemPackPrefab);
		}
		StorePack pack = _storeItemPackObjectPool.SpawnObject().GetComponent<StorePack>();
		pack.Setup(item, pack);
		return pack;
	}

	// Each Setup...PoolForUi makes its pool under poolContainerOverride (else this object) unless
	// it is already made, then readies it for UI: at least animatorCount copies, parked off rootRT.

	public void SetupHeroPoolForUi(int animatorCount, RectTransform rootRT, GameObject poolContainerOverride = null)
	{
		SetupPoolForUi(ref _heroCardObjectPool, heroCardPrefab, animatorCount, rootRT, poolContainerOverride);
	}

	public void SetupRelicPoolForUi(int animatorCount, RectTransform rootRT, GameObject poolContainerOverride = null)
	{
		SetupPoolForUi(ref _relicCardObjectPool, relicCardPrefab, animatorCount, rootRT, poolContainerOverride);
	}

	public void SetupScrollPoolForUi(int animatorCount, RectTransform rootRT, GameObject poolContainerOverride = null)
	{
		SetupPoolForUi(ref _scrollCardObjectPool, scrollCardPrefab, animatorCount, rootRT, poolContainerOverride);
	}

	public void SetupCatalystPoolForUi(int animatorCount, RectTransform rootRT, GameObject poolContainerOverride = null)
	{
		SetupPoolForUi(ref _catalystCardObjectPool, catalystCardPrefab, animatorCount, rootRT, poolContainerOverride);
	}

	public void SetupCratePoolForUi(int animatorCount, RectTransform rootRT, GameObject poolContainerOverride = null)
	{
		SetupPoolForUi(ref _crateCardObjectPool, crateCardPrefab, animatorCount, rootRT, poolContainerOverride);
	}

	public void SetupCurrencyPoolForUi(int animatorCount, RectTransform rootRT, GameObject poolContainerOverride = null)
	{
		SetupPoolForUi(ref _currencyCardObjectPool, currencyCardPrefab, animatorCount, rootRT, poolContainerOverride);
	}

	public void SetupGiftPoolForUi(int animatorCount, RectTransform rootRT, GameObject poolContainerOverride = null)
	{
		SetupPoolForUi(ref _giftCardObjectPool, giftCardPrefab, animatorCount, rootRT, poolContainerOverride);
	}

	public void SetupGachaMediumPoolForUi(int animatorCount, RectTransform rootRT, GameObject poolContainerOverride = null)
	{
		SetupPoolForUi(ref _gachaMediumCardObjectPool, gachaMediumCardPrefab, animatorCount, rootRT, poolContainerOverride);
	}

	public void SetupGachaLargePoolForUi(int animatorCount, RectTransform rootRT, GameObject poolContainerOverride = null)
	{
		SetupPoolForUi(ref _gachaLargeCardObjectPool, gachaLargeCardPrefab, animatorCount, rootRT, poolContainerOverride);
	}

	public void SetupStoreItemPackPoolForUi(int animatorCount, RectTransform rootRT, GameObject poolContainerOverride = null)
	{
		SetupPoolForUi(ref _storeItemPackObjectPool, storeItemPackPrefab, animatorCount, rootRT, poolContainerOverride);
	}

	private void SetupPoolForUi(ref ObjectPool pool, Component prefab, int animatorCount, RectTransform rootRT, GameObject poolContainerOverride)
	{
		if (pool == null)
		{
			pool = new ObjectPool(prefab.gameObject, 0, poolContainerOverride != null ? poolContainerOverride : gameObject);
		}
		pool.OptimizeForUi(false, false, animatorCount, rootRT);
	}

	private ObjectPool PoolFor(Component prefab)
	{
		return new ObjectPool(prefab.gameObject, 0, gameObject);
	}
}
