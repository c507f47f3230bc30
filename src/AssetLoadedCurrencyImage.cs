using UnityEngine;
using Config = DORTATIA.Config;

/// <summary>
/// Shows a currency's icon: GatherAssets queues it on the loader, Setup shows it from there.
/// </summary>
public class AssetLoadedCurrencyImage : AssetLoadedElement
{
	public string currencyId;

	public override void GatherAssets(AssetLoader loader)
	{
		loader.AddSync<Sprite>(ConfigManager.Data.Currencies[currencyId].Asset);
	}

	public override void Setup(AssetLoader loader, MonoBehaviour source)
	{
		this.GetOrAddComponent<AsyncImage>().Setup(ConfigManager.Data.Currencies[currencyId].Asset, loader, source);
	}
}
