using UnityEngine;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// A guild promo banner: a template prefab from the config (its TemplatePrefab id in the guild
/// settings) showing guild symbols; with no guild it shows the "no guild" ones.
/// </summary>
public class GuildPromoView : GuildInfoView
{
	/// <summary>
	/// Queues the banner's prefab and its template assets on the loader, so SetupPrefab finds
	/// them once the loader is done.
	/// </summary>
	public static void LoadSyncPrefab(string templatePrefabId, AssetLoader assetLoader)
	{
		TemplatePrefab promoPrefab = ConfigManager.Data.TemplatePrefabs[templatePrefabId];
		assetLoader.AddSync<GuildPromoView>(ConfigManager.Data.Assets[promoPrefab.AssetId]);
		TemplateUtilities.PrefetchAssets(assetLoader, promoPrefab.TemplatePrefetch);
	}

	/// <summary>
	/// A new banner made from the prefab that LoadSyncPrefab loaded, set up with no guild.
	/// </summary>
	public static GuildPromoView SetupPrefab(string templatePrefabId, AssetLoader assetLoader)
	{
		TemplatePrefab promoPrefab = ConfigManager.Data.TemplatePrefabs[templatePrefabId];
		GuildPromoView prefabObj = assetLoader.GetSync<GuildPromoView>(ConfigManager.Data.Assets[promoPrefab.AssetId]);
		GuildPromoView promo = Object.Instantiate<GuildPromoView>(prefabObj);
		promo.Setup(null, assetLoader, promoPrefab.TemplateIds);
		return promo;
	}
}
