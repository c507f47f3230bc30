/*
 * Fills a profile's guild panel. AssetsForSocialInfo queues the flag sprite of the guild's
 * location on an AssetLoader, and Setup writes the name, rank and member text, then hands the same
 * flag asset and loader to the flag image. Both resolve the flag through the same
 * location-to-asset lookup.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DORTATIA;
using DORTATIA.Config;

public class ProfileGuildView : MonoBehaviour
{
    public AsyncImage flagImage;
    public DarkenButton guildButton;
    public TextMeshProUGUI guildNameText, guildRankText, membersText;

    public void AssetsForSocialInfo(DORTATIA.Profile.Player player, AssetLoader loader)
    {
        // Players outside a guild queue nothing.
        if (player.InGuild)
        {
            Location location = ConfigManager.Data.Locations[player.GuildInfo.LocationId];
            DORTATIA.Config.Asset flagAsset = ConfigManager.Data.Assets[location.ImageAssetId];
            loader.AddAsync<Sprite>(flagAsset.BundleId, flagAsset.AssetPath);
        }
    }

    public void Setup(DORTATIA.Profile.Player player,AssetLoader loader)
    {
        DORTATIA.Profile.GuildBasicInfo info = player.GuildBasicInfo;
        // For example, tag "AB" and display "Knights" give "[AB] Knights".
        guildNameText.text = string.Format("[{0}] {1}", info.DisplayTag, info.Display);

        DORTATIA.Config.GuildMemberTypeDisplay guildMemberTypeDisplay = ConfigManager.Data.GuildMemberTypeDisplays[info.MemberType];
        guildRankText.text = guildMemberTypeDisplay.Display;

        // Current count over the configured cap, e.g. 12 and 30 give "12/30".
        membersText.text = string.Format("{0}/{1}", player.GuildInfo.MemberCount, ConfigManager.Data.GuildSettings.MaxMemberCount);

        Location location = ConfigManager.Data.Locations[player.GuildInfo.LocationId];
        DORTATIA.Config.Asset flagAsset = ConfigManager.Data.Assets[location.ImageAssetId];

        // GetComponent returns the first MonoBehaviour on this GameObject, which can be this view
        // itself.
        MonoBehaviour monoLoading = GetComponent<MonoBehaviour>();
        flagImage.Setup(flagAsset, loader, monoLoading);
    }
}
