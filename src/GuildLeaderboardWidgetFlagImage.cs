/*
 * Shows a guild's flag, taken from the image of the guild's location. The asset pass creates the
 * async image and queues the sprite. Setup then shows the same asset.
 */
using UnityEngine;
using System;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol.Leaderboard;

[RequireComponent(typeof(UnityEngine.UI.Image))]
public class GuildLeaderboardWidgetFlagImage : GuildLeaderboardPositionElement
{

    AsyncImage asyncImage;

    Boolean init;

    void Init()
    {
        if (init == false)
        {

            init = true;
            // The component is created only in the asset pass, so Setup needs an earlier asset
            // pass with a non-null positionInfo.
            asyncImage = gameObject.GetOrAddComponent<AsyncImage>();
        }
    }

    public override void AssetsForLeaderboardPosition(GuildLeaderboardPositionInfo positionInfo, Int32 position, GuildLeaderboardRibbon ribbon, AssetLoader loader)
    {

        if (positionInfo == null)
            return;

        Init();

        // The lookup goes from the guild's location to its image asset id and then to the asset.
        Location locationInfo = ConfigManager.Data.Locations[positionInfo.GuildInfo.LocationId];
        Asset asset = ConfigManager.Data.Assets[locationInfo.ImageAssetId];
        loader.AddAsync<Sprite>(asset.BundleId, asset.AssetPath);
    }

    public override void Setup(GuildLeaderboardPositionInfo positionInfo, Int32 position, GuildLeaderboardRibbon ribbon, AssetLoader loader, MonoBehaviour source, Boolean alreadyOnScreen)
    {
        // An empty row returns without changes, so a pooled row keeps whatever flag it showed
        // before.
        if (positionInfo == null)
        {
            return;
        }

        Location locationInfo = ConfigManager.Data.Locations[positionInfo.GuildInfo.LocationId];

        Asset asset = ConfigManager.Data.Assets[locationInfo.ImageAssetId];

        asyncImage.Setup(asset, loader, source);


    }

}
