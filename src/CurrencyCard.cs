using UnityEngine;
using DORTATIA.Config;

/// <summary>
/// Pooled card of one currency: its icon on the AsyncImage children and its amount on the child
/// named "Amount", when the prefab has one. A button is added on demand.
/// </summary>
public class CurrencyCard : PoolableObject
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
	/// Fetches the icon from its bundle on the source behaviour; showScrim dims it.
	/// </summary>
	public void Setup(Currency currency, MonoBehaviour source, long amount, bool showScrim)
	{
		foreach (var image in GetComponentsInChildren<AsyncImage>(true))
		{
			image.SetStartingColor(showScrim ? Color.gray : Color.white);
			image.Setup(currency.Asset, source);
		}
		SetupAmount(amount);
	}

	/// <summary>
	/// Queues the currency's icon on the loader, for the Setup that takes the loader.
	/// </summary>
	public void AssetsForCurrency(Currency currency, AssetLoader loader)
	{
		loader.AddSync<Sprite>(currency.Asset);
	}

	/// <summary>
	/// Takes the icon from the loader, which AssetsForCurrency filled.
	/// </summary>
	public void Setup(Currency currency, AssetLoader loader, long amount, bool showScrim)
	{
		foreach (var image in GetComponentsInChildren<AsyncImage>(true))
		{
			image.SetStartingColor(showScrim ? Color.gray : Color.white);
			image.Setup(currency.Asset, loader, this);
		}
		SetupAmount(amount);
	}

	private void SetupAmount(long amount)
	{
		Transform child = transform.FindChild("Amount");
		if (child)
		{
			child.GetComponent<TMPro.TextMeshProUGUI>().text = amount.ToString("N0");
		}
	}

	public override void ResetForPool()
	{
		if (_darkenButton != null)
		{
			_darkenButton.Reset();
		}
	}
}
