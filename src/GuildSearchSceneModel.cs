/*
 * Holds search scene state that persists across controller instances: the pending suggestions
 * response, the last search text and the chosen location. The constructor starts at the "any"
 * location and, by default, queues a suggestions request right away. Each FetchRecommendations
 * call replaces response, and the controller polls its done flag.
 */
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol.Guild;

public class GuildSearchSceneModel : SceneModel
{
    public ThriftServer.Response<GuildSuggestionsResponse> response;

    // Cache our searchString
    public string searchString = string.Empty;
    /// <summary>
    /// Starts empty, but the constructor sets it to AnyLocationId.
    /// </summary>
    public string locationId = string.Empty;

    public GuildSearchSceneModel(bool fetchImmediate = true)
    {
        this.locationId = ConfigManager.Data.GuildSettings.AnyLocationId;
        if (fetchImmediate)
        {
            FetchRecommendations(locationId);
        }
    }

    public override Scene scene
    {
        get
        {
            return Scene.GuildSearch;
        }
    }

    public override BackgroundLayout BackgroundLayout
    {
        get
        {
            return BackgroundLayout.CircleDarkTileLayout();
        }
    }

    public override NavigationBarLayout NavigationBarLayout
    {
        get
        {
            return NavigationBarLayout.SegmentedBar;
        }
    }

    public override string NavigationBarContext
    {
        get
        {
            return "SEARCH_CREATE";
        }
    }

    public override ChromeLayout ChromeLayout
    {
        get
        {
            return ChromeLayout.SEGMENTED_BAR_VIEWER;
        }
    }

    public void FetchRecommendations(string newLocationId)
    {
        this.locationId = newLocationId;
        string modifiedLocationId = locationId;
        GuildSettings guildSettings = ConfigManager.Data.GuildSettings;
        // Sends an empty location for the Any and Unknown ids; choosing AnyLocationId, for
        // example, sends a request with "".
        if (modifiedLocationId.Equals(guildSettings.AnyLocationId) || modifiedLocationId.Equals(guildSettings.UnknownLocationId))
        {
            modifiedLocationId = string.Empty; // none or invalid id, then we do not want to send a location
        }
        GuildSuggestionsRequest payload = new GuildSuggestionsRequest(modifiedLocationId);
        ThriftServer.Request request = new ThriftServer.Request();
        request.url = "guild/suggestions";
        request.payload = payload;
        // Replaces the earlier response, so callers must read model.response again after this
        // call.
        this.response = ThriftServer.instance.QueueRequest<GuildSuggestionsResponse>(request);
    }
}
