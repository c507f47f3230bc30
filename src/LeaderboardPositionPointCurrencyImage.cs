/*
 * Shows the icon of the player leaderboard's point currency. Both passes resolve the same asset
 * through the same chain: the ribbon's leaderboard id gives the leaderboard config, then its point
 * currency, then that currency's asset.
 */
using UnityEngine;
using System;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol.Leaderboard;

[RequireComponent(typeof(UnityEngine.UI.Image))]
public class LeaderboardPositionPointCurrencyImage : LeaderboardPositionElement
{

    UnityEngine.UI.Image image;
    AsyncImage asyncImage;
    Color startingColor;

    void Awake()
    {
        image = GetComponent<UnityEngine.UI.Image>();
        // The colour is captured before any Setup can clear it, so a pooled row can have it
        // restored.
        startingColor = image.color;
        asyncImage = gameObject.GetOrAddComponent<AsyncImage>();
    }

    public override void AssetsForLeaderboardPosition(LeaderboardPositionInfo positionInfo, Int32 position, LeaderboardRibbon ribbon, AssetLoader loader)
    {
        if (ribbon == null)
            return;

        // spoof-proof config
        Leaderboard config = ConfigManager.Data.Leaderboards[ribbon.LeaderboardId];
        Currency leaderboardCurrency = ConfigManager.Data.Currencies[config.PointCurrencyId];
        Asset asset = leaderboardCurrency.Asset;
        loader.AddAsync<Sprite>(asset.BundleId, asset.AssetPath);
    }

    public override void Setup(LeaderboardPositionInfo positionInfo, Int32 position, LeaderboardRibbon ribbon, AssetLoader loader, MonoBehaviour source, Boolean alreadyOnScreen)
    {
        // The colour is reset on every call because an earlier use of this pooled row may have set
        // it to clear. It is saved to the async image only after the reset.
        image.color = startingColor;
        asyncImage.SaveStartingColor();

        if (ribbon == null || positionInfo == null)
        {
            // Clear, not disabled, so the image keeps its layout space.
            image.color = Color.clear;
            return;
        }

        // spoof-proof config
        Leaderboard config = ConfigManager.Data.Leaderboards[ribbon.LeaderboardId];
        Currency leaderboardCurrency = ConfigManager.Data.Currencies[config.PointCurrencyId];
        Asset asset = leaderboardCurrency.Asset;
        asyncImage.Setup(asset, loader, source);
    }
}
