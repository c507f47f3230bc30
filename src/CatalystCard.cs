using UnityEngine;
using DORTATIA.Config;

/// <summary>
/// Pooled card of a catalyst, drawn by its CatalystCardElement children; ResetForPool clears the
/// button and every element before the card is reused.
/// </summary>
public class CatalystCard : PoolableObject
{
	private RectTransform _rectTransform;
	private DarkenButton _darkenButton;

	public RectTransform rectTransform => _rectTransform ?? (_rectTransform = GetComponent<RectTransform>());

	public DarkenButton Button
	{
		get
		{
			if (_darkenButton == null)
			{
				_darkenButton = gameObject.GetOrAddComponent<DarkenButton>();
			}
			return _darkenButton;
		}
	}

	/// <summary>
	/// Queues the catalyst's icon on the loader, for the Setup that takes the loader.
	/// </summary>
	public void AssetsForCatalyst(Catalyst catalyst, AssetLoader loader)
	{
		loader.AddSync<Sprite>(catalyst.CatalystAsset);
	}

	public void Setup(Catalyst catalyst, AssetLoader loader, int amount, int requiredAmount, bool showScrim)
	{
		// Gray multiplies the elements' base colors to dim them; white leaves them unchanged.
		Color scrimColor = showScrim ? Color.gray : Color.white;
		foreach (var element in GetComponentsInChildren<CatalystCardElement>(true))
		{
			element.Setup(catalyst, loader, amount, requiredAmount, scrimColor);
		}
	}

	/// <summary>
	/// The elements load their art straight from the bundles.
	/// </summary>
	public void Setup(Catalyst catalyst, MonoBehaviour source, int amount, int requiredAmount, bool showScrim)
	{
		Setup(catalyst, (AssetLoader)null, amount, requiredAmount, showScrim);
	}

	public override void ResetForPool()
	{
		if (_darkenButton != null)
		{
			_darkenButton.Reset();
		}
		foreach (var element in GetComponentsInChildren<CatalystCardElement>(true))
		{
			element.Reset();
		}
	}
}
