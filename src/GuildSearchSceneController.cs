/*
 * Drives a guild search screen built as one table: a promo banner, a search box and a refresh
 * button serve as section headers, and suggested guilds fill item rows taken from an object pool.
 * SetupLayout builds the headers and parks them at the pool's off-screen position. It then waits
 * for the model's suggestions request to finish and makes this controller the table's data source.
 * Tapping search sends a guild/search request and either pushes a guild details scene or shows an
 * alert. Tapping refresh or choosing a different location refetches suggestions through the model
 * and reloads the table, and the search text and scroll position are saved to the model on
 * disappear and read back in SetupLayout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using GuildLeaderboard = DORTATIA.Profile.GuildLeaderboard;
using DORTATIA.Protocol.Guild;

public class GuildSearchSceneController : SceneController<GuildSearchSceneModel>, ITableDataSource
{
    /// <summary>
    /// Values are the table's section indices in display order, and Num is the section count rather
    /// than a section; Guilds has no constant, so the data source methods give it only emptyRect
    /// sizes and null views.
    /// </summary>
    enum Section
    {
        Banner,
        Search,
        Guilds,
        Suggestions,
        Refresh,
        Num
    }

    private const int BANNER_SECTION = (int)Section.Banner;
    private const int SEARCH_SECTION = (int)Section.Search;
    private const int SUGGESTION_SECTION = (int)Section.Suggestions;
    private const int REFRESH_SECTION = (int)Section.Refresh;
    private const int NUM_SECTIONS = (int)Section.Num;

    public TableRect tableRect;

    public LocationPicker locationPickerPrefab;

    public GameObject guildSearchSection;

    public DarkenButton guildSearchLocationFilter;

    public TMP_InputField guildSearchInputField;

    public TextMeshProUGUI guildSearchInputFieldFinal;

    public DarkenButton guildSearchButton;

    /// <summary>
    /// Taken from the search section's RectTransform in SetupLayout and reported as that section's
    /// header size.
    /// </summary>
    private Rect guildSearchSectionSize;

    public GameObject guildSearchItemPrefab;

    private Rect guildSearchItemSize;

    /// <summary>
    /// Created in SetupLayout and destroyed in OnDestroy; its pooledObjectPosition also serves as
    /// the parking spot for header objects that are not on screen.
    /// </summary>
    private ObjectPool guildSearchItemPool;

    public GameObject refreshSection;

    public DarkenButton refreshButton;

    public RectTransform refreshButtonAnchor;

    private Rect refreshSectionSize;

    /// <summary>
    /// Instantiated from the GuildSettings banner prefab in SetupLayout and reparented under this
    /// controller.
    /// </summary>
    private GameObject searchBanner;

    private Rect searchBannerSize;

    /// <summary>
    /// Set together with spinner when a search or refresh starts, and released and nulled by the
    /// coroutine that finishes the request.
    /// </summary>
    private InputBlocker inputBlocker;

    private WaitSpinner.Request spinner;

    /// <summary>
    /// Checked and stopped in ControllerDidDisappear, and set back to null when FetchSuggestions
    /// ends.
    /// </summary>
    private Coroutine fetchSuggestionsTask;

    /// <summary>
    /// Set by OnRefreshSuggestionsTapped and consumed once by FetchSuggestions, which then sets the
    /// table's scrollTarget to 1.
    /// </summary>
    private bool scrollToSuggestions;

    /// <summary>
    /// Backs the Suggestions section rows; each fetch replaces the whole list rather than editing
    /// it.
    /// </summary>
    private List<GuildInfo> suggestions = new List<GuildInfo>();

    private static LocalizedString SEARCHING_MESSAGE = LocalizedString.Create("SEARCHING_MESSAGE", "Searching...");
    private static LocalizedString GUILD_NOT_FOUND_MESSAGE = LocalizedString.Create("GUILD_NOT_FOUND_MESSAGE", "GUILD NOT FOUND");
    /// <summary>
    /// {0} is filled with the trimmed search text that found no guild.
    /// </summary>
    private static LocalizedString GUILD_NOT_FOUND_FORMAT = LocalizedString.Create("GUILD_NOT_FOUND_FORMAT", "No guild with name {0} was found. Please check your spelling and try again.");
    private static LocalizedString TRY_AGAIN_MESSAGE = LocalizedString.Create("TRY_AGAIN_MESSAGE", "TRY AGAIN");

    #region ITableDataSource

    int ITableDataSource.NumberOfSections(TableRect tableRect)
    {
        return NUM_SECTIONS;
    }

    int ITableDataSource.NumberOfItems(TableRect tableRect, int section)
    {
        int num = 0;

        // Only the Suggestions section has rows, so every other section reports zero, and an empty
        // suggestion list also gives zero.
        if (section == SUGGESTION_SECTION)
        {
            num = suggestions.Count;
        }

        return num;
    }

    Rect ITableDataSource.SizeForItem(TableRect tableRect, int section, int index)
    {
        Rect size = emptyRect;

        if (section == SUGGESTION_SECTION)
        {
            size = guildSearchItemSize;
        }

        return size;
    }

    void ITableDataSource.RecycleItem(TableRect tableRect, int section, int index, GameObject obj)
    {
        if (section == SUGGESTION_SECTION)
        {
            // Suggestion rows came from the pool in Item, so they go back to it here.
            guildSearchItemPool.PoolObject(obj, false, false);
        }
    }

    GameObject ITableDataSource.Item(TableRect tableRect, int section, int index)
    {
        GameObject item = null;

        if (section == SUGGESTION_SECTION)
        {
            item = guildSearchItemPool.SpawnObject(false, true);

            // The index is valid only while it is below the suggestions.Count that NumberOfItems
            // reported for this reload.
            GuildInfo entry = suggestions[index];

            GuildInfoView guildInfoView = item.GetComponent<GuildInfoView>();
            guildInfoView.Setup(entry, assetLoader, emptyTemplates);

            // Pooled rows are reused, so GetOrAddComponent avoids stacking buttons, and Setup
            // rebinds the tap so OnGuildTapped receives this row's GuildInfo.
            DarkenButton b = item.GetOrAddComponent<DarkenButton>();
            b.Setup(OnGuildTapped, entry, null);
        }

        return item;
    }

    void ITableDataSource.RecycleHeader(TableRect tableRect, int section, GameObject obj)
    {
        switch (section)
        {
            // These headers are long-lived objects owned by the controller rather than pool items,
            // so recycling only relocates them.
            case BANNER_SECTION:
            case SEARCH_SECTION:
            case REFRESH_SECTION:
                //Until I find something better, I'm just gonna move this header section off screen
                //This recycle occurs right after it updates to a new cell, so it should never be seen as visible
                obj.transform.position = guildSearchItemPool.pooledObjectPosition;
                break;
        }
    }

    Rect ITableDataSource.SizeForHeader(TableRect tableRect, int section)
    {
        Rect size = emptyRect;

        // Suggestions and Guilds fall through and keep emptyRect, so they have no header.
        switch (section)
        {
            case BANNER_SECTION:
                size = searchBannerSize;
                break;
            case SEARCH_SECTION:
                size = guildSearchSectionSize;
                break;
            case REFRESH_SECTION:
                size = refreshSectionSize;
                break;
        }

        return size;
    }

    GameObject ITableDataSource.HeaderItem(TableRect tableRect, int section)
    {
        GameObject item = null;

        switch (section)
        {
            case BANNER_SECTION:
                item = searchBanner;
                break;
            case SEARCH_SECTION:
                item = guildSearchSection;
                break;
            case REFRESH_SECTION:
                item = refreshSection;
                break;
        }

        return item;
    }

    /// <summary>
    /// No section uses a footer, so the three footer methods are no-ops.
    /// </summary>
    void ITableDataSource.RecycleFooter(TableRect tableRect, int section, GameObject obj)
    {
    }

    Rect ITableDataSource.SizeForFooter(TableRect tableRect, int section)
    {
        return emptyRect;
    }

    GameObject ITableDataSource.FooterItem(TableRect tableRect, int section)
    {
        return null;
    }

    #endregion

    public override void OnDestroy()
    {
        // The pool is created only in SetupLayout, so it can still be null here.
        if (guildSearchItemPool != null)
        {
            guildSearchItemPool.Destroy();
            guildSearchItemPool = null;
        }

        base.OnDestroy();
    }

    public override SceneModel DebugSceneModel()
    {
        // mock suggestions
        {
            GuildSettings guildSettings = ConfigManager.Data.GuildSettings;
            DateTimeUTC now = DateTimeUTC.Now;
            GuildInfo guild = new GuildInfo("guildID", now, "Enemy", "EEEE", "desc", GuildJoinType.AutoJoin, 1, guildSettings.UnknownLocationId, guildSettings.NoEmblemId, guildSettings.DefaultFrameAssetId, new Dictionary<string, GuildLeaderboard>());
            List<GuildInfo> suggestions = new List<GuildInfo>();
            suggestions.Add(guild);

            // Passing false keeps the constructor from queuing a real request; the response is
            // marked finished and given a single mock guild instead.
            GuildSearchSceneModel guildSearchSceneModel = new GuildSearchSceneModel(false);
            guildSearchSceneModel.response = new ThriftServer.Response<GuildSuggestionsResponse>();
            guildSearchSceneModel.response.Finish();
            guildSearchSceneModel.response.payload = new GuildSuggestionsResponse(suggestions);
            return guildSearchSceneModel;
        }
    }

    public override IEnumerator SetupAssetDependencies()
    {
        GuildSettings guildSettings = ConfigManager.Data.GuildSettings;

        GuildPromoView.LoadSyncPrefab(guildSettings.GuildSearchBannerPrefab, assetLoader);

        // SetupLayout waits on model.response, so a model built with fetchImmediate false and no
        // response starts its first fetch here, for any location.
        if (model.response == null)
        {
            model.FetchRecommendations(guildSettings.AnyLocationId);
        }

        yield break;
    }

    public override IEnumerator SetupLayout()
    {
        AudioManager.instance.PlayNonBattleMusic(false);
        ChromeManager.instance.SetToNoGuildSegmentedBar(model.NavigationBarContext, ChromeManager.NoGuildSegmentedBar.Search);

        // initialize when building initial view (singleton dependancy)
        this.guildSearchItemSize = this.guildSearchItemPrefab.GetComponent<RectTransform>().rect;
        // Starts with 3 rows parented under this controller's GameObject.
        this.guildSearchItemPool = new ObjectPool(this.guildSearchItemPrefab, 3, this.gameObject, false);
        this.guildSearchItemPool.OptimizeForUi(false, false, 3, mainPanel);

        // initialize when building initial view (singleton dependancy)
        GuildSettings settings = ConfigManager.Data.GuildSettings;

        // setup search box
        {
            this.guildSearchSectionSize = this.guildSearchSection.GetComponent<RectTransform>().rect;
            this.guildSearchInputField.characterLimit = settings.MaxDisplayLength;
            // Restores the text saved in AnimateControllerDisappear or OnGuildSearchCR.
            this.guildSearchInputField.text = model.searchString;
            this.guildSearchInputField.onValidateInput = ChromeController.ValidateInput;
            this.guildSearchInputField.onValueChanged.AddListener(OnGuildInputFieldValueChanged);
            this.guildSearchInputField.onEndEdit.AddListener(OnGuildInputFieldEndEdit);

            this.guildSearchLocationFilter.Setup(OnLocationButtonPressed, null, null);

            this.guildSearchButton.Setup(OnGuildSearchTapped, null, null);

            // Fills in the echoed text and the button's disabled state before the user types
            // anything.
            UpdateSearchState();

            // setup initial position
            this.guildSearchSection.transform.position = this.guildSearchItemPool.pooledObjectPosition;
        }

        // setup refresh button
        {
            this.refreshSectionSize = this.refreshSection.GetComponent<RectTransform>().rect;
            this.refreshButton.Setup(OnRefreshSuggestionsTapped, null, null);

            // setup initial position
            this.refreshSection.transform.position = this.guildSearchItemPool.pooledObjectPosition;
        }

        // setup promo banner
        {
            GuildPromoView promoBanner = GuildPromoView.SetupPrefab(settings.GuildSearchBannerPrefab, assetLoader);
            this.searchBanner = promoBanner.gameObject;
            this.searchBannerSize = this.searchBanner.GetComponent<RectTransform>().rect;
            // Passing false keeps the banner's local position, rotation and scale when it is
            // reparented.
            this.searchBanner.transform.SetParent(this.transform, false);

            // setup initial position
            this.searchBanner.transform.position = this.guildSearchItemPool.pooledObjectPosition;
        }

        // Layout does not finish until the suggestions request is done, whether it was queued by
        // the model constructor or by SetupAssetDependencies.
        while (model.response.done == false)
        {
            yield return null;
        }

        // Copies the payload's guilds into a new list for the table.
        this.suggestions = new List<GuildInfo>(model.response.payload.Guilds);

        // setup the table rect
        {
            this.tableRect.dataSource = this;
            this.tableRect.ReloadData();
            // The saved scroll position is applied after ReloadData and before ReloadUI, so the
            // first layout uses it.
            this.tableRect.verticalNormalizedPosition = this.model.verticalNormalizedPosition;
            this.tableRect.ReloadUI(false);
        }

        // setup tutorial
        {
            // Started as its own coroutine so that layout does not wait for interaction to be
            // enabled.
            StartCoroutine(SetupTutorial());
        }

        yield return null;
    }

    public override IEnumerator AnimateControllerDisappear(Transition transition)
    {
        // save the last values
        this.model.searchString = this.guildSearchInputField.text.Trim();
        // Only onValueChanged listeners are removed; the onEndEdit listener stays attached.
        this.guildSearchInputField.onValueChanged.RemoveAllListeners();
        // Overscroll can leave the position outside the 0 to 1 range, for example 1.05, which is
        // stored as 1.
        this.model.verticalNormalizedPosition = Mathf.Clamp(this.tableRect.verticalNormalizedPosition, 0f, 1f);
        // Table updates are paused for the transition; FetchSuggestions is the code that sets this
        // back to false.
        this.tableRect.skipUpdateTableRect = true;

        yield break;
    }

    public override void ControllerDidDisappear()
    {
        // Sends rows back to the pool and header objects to their parking position.
        this.tableRect.RecycleChildren(true);

        if (fetchSuggestionsTask != null)
        {
            StopCoroutine(fetchSuggestionsTask);
            fetchSuggestionsTask = null;
        }
    }

    public override IEnumerator ModalDidAppear(IModalController modal)
    {
        // Passing true includes inactive children.
        foreach (LocationPicker picker in modal.gameObject.GetComponentsInChildren<LocationPicker>(true))
        {
            picker.StopSettingVerticalPosition();
        }

        yield break;
    }

    public override IEnumerator ModalDidDisappear(IModalController modal)
    {
        foreach (LocationPicker picker in modal.gameObject.GetComponentsInChildren<LocationPicker>(true))
        {
            picker.CleanUp();
        }

        yield break;
    }

    public override void BackButtonCallback()
    {
        // Back from this scene quits the application rather than popping a scene.
        Application.Quit();
    }

    public override IEnumerator SetupTutorial()
    {
        ChromeManager.instance.chrome.tabBar.SetupTabTutorials();

        // wait for interaction to be enabled before we activate the tutorial
        while (SceneManager.instance.interactionEnabled == false)
        {
            yield return 0;
        }

        TutorialManager.instance.ActivateInstances();
    }

    /// <summary>
    /// Queues a new suggestions request through the model and polls until it is done. It then
    /// releases the blocker and spinner if either is set, swaps in the new list while table updates
    /// are paused, and reloads the table.
    /// </summary>
    private IEnumerator FetchSuggestions(string locationId)
    {
        model.FetchRecommendations(locationId);
        while (model.response.done == false)
        {
            yield return null;
        }
        if (inputBlocker != null)
        {
            BlockableEventSystem.instance.ClearInputBlocker(inputBlocker);
            inputBlocker = null;
        }
        if (spinner != null)
        {
            ChromeManager.instance.SpinnerDone(spinner);
            spinner = null;
        }
        tableRect.StopMovement();
        tableRect.skipUpdateTableRect = true;
        // Uses the payload's list directly; SetupLayout copies it instead.
        this.suggestions = model.response.payload.Guilds;
        tableRect.skipUpdateTableRect = false;
        tableRect.ReloadDataAndUI();
        if (scrollToSuggestions)
        {
            scrollToSuggestions = false;
            tableRect.scrollTarget = 1.0f;
        }
        fetchSuggestionsTask = null;
        yield break;
    }

    public void OnGuildInputFieldValueChanged(string text)
    {
        UpdateSearchState();
    }

    public void OnGuildInputFieldEndEdit(string text)
    {
        UpdateSearchState();
    }

    private void UpdateSearchState()
    {
        // Trimming means whitespace-only input counts as empty, so "  " disables the search
        // button.
        string searchText = guildSearchInputField.text.Trim();
        guildSearchInputFieldFinal.text = searchText;
        guildSearchButton.Disabled = string.IsNullOrEmpty(searchText);
    }

    private void OnGuildSearchTapped(object param)
    {
        // Input is blocked and a spinner is requested before the request starts; OnGuildSearchCR
        // clears both once the response is done.
        this.inputBlocker = BlockableEventSystem.instance.SceneInputBlocker();
        this.spinner = ChromeManager.instance.RequestSpinner(2f, SEARCHING_MESSAGE);
        StartCoroutine(OnGuildSearchCR(guildSearchInputField.text.Trim()));
    }

    private IEnumerator OnGuildSearchCR(string text)
    {
        GuildSearchRequest payload = new GuildSearchRequest();
        payload.SearchTerm = text;

        ThriftServer.Request request = new ThriftServer.Request();
        request.url = "guild/search";
        request.payload = payload;

        ThriftServer.ResponseWithErrors<GuildSearchResponse> response = ThriftServer.instance.QueueRequestWithErrors<GuildSearchResponse>(request);
        while (response.done == false)
        {
            yield return null;
        }

        // Save off the term so we can load it next time we enter the search scene
        model.searchString = text;

        BlockableEventSystem.instance.ClearInputBlocker(inputBlocker);
        inputBlocker = null;
        ChromeManager.instance.SpinnerDone(spinner);
        spinner = null;

        // Any error shows the not-found alert and logs the search with a null guild.
        if (response.error != null)
        {
            Analytics.instance.GuildSearch(text, null);

            // failed to find guild via search, inform user
            ErrorPopup.ShowAlertOne(GUILD_NOT_FOUND_MESSAGE, Util.Format(GUILD_NOT_FOUND_FORMAT, text), TRY_AGAIN_MESSAGE);
            yield break;
        }

        // On success the search is logged with the guild that was found.
        Analytics.instance.GuildSearch(text, response.payload.Guild);

        Analytics.instance.GuildNavigation(ProfileManager.Player.GuildInfo, Scene.GuildSearch.ToString(), string.Empty,
            Scene.GuildDetails.ToString(), string.Format("View|{0}", Analytics.SerializedGuildInfo(response.payload.Guild)));

        // success found guild via search, navigate to guild details
        GuildDetailsSceneModel detailsModel = GuildDetailsSceneModel.ViewPublicGuild(response.payload.Guild, new List<SocialBasicInfo>(), false);
        // Opens the found guild in a details scene pushed on top of the search scene.
        SceneManager.instance.PushScene(detailsModel, false);
    }

    private void OnRefreshSuggestionsTapped(object param)
    {
        this.inputBlocker = BlockableEventSystem.instance.SceneInputBlocker();
        this.spinner = ChromeManager.instance.RequestSpinner(2f, SEARCHING_MESSAGE);

        //Setup a callback to scroll to the suggested guilds after the suggestions comes in
        scrollToSuggestions = true;
        // Uses model.locationId, which OnLocationCellPressed updates before calling this method.
        StartCoroutine(FetchSuggestions(model.locationId));
    }

    private void OnGuildTapped(object param)
    {
        // param is the GuildInfo bound to the row's button in Item.
        GuildInfo entry = param as GuildInfo;

        Analytics.instance.GuildNavigation(ProfileManager.Player.GuildInfo,
            Scene.GuildSearch.ToString(), string.Empty, Scene.GuildDetails.ToString(), 
            string.Format("View|{0}", Analytics.SerializedGuildInfo(entry)));

        GuildDetailsSceneModel detailsModel = GuildDetailsSceneModel.ViewPublicGuild(entry, new List<SocialBasicInfo>(), false);
        SceneManager.instance.PushScene(detailsModel, false);
    }

    private void OnLocationButtonPressed(object param)
    {
        GenericPrefabModel modalModel = new GenericPrefabModel("ChooseLocationModal");
        modalModel.prefab = this.locationPickerPrefab.gameObject;
        // The current location travels as userInfo, and ConfigureLocationModal uses it to set up
        // the picker.
        modalModel.userInfo = model.locationId;
        modalModel.configureCB = ConfigureLocationModal;
        // All middle and bottom paddings are zeroed.
        modalModel.middlePaddingHeightMinimum = 0;
        modalModel.middlePaddingHeightPreferred = 0;
        modalModel.bottomPaddingHeightMinimum = 0;
        modalModel.bottomPaddingHeightPreferred = 0;
        // ensure that the close button looks good
        modalModel.closeButtonOverrideCanvas = true;
        modalModel.closeButtonSortingOrder = 1;
        ModalManager.instance.PushModal(modalModel);
    }

    /// <summary>
    /// StartSettingVerticalPosition here is paired with StopSettingVerticalPosition in
    /// ModalDidAppear, and CleanUp runs in ModalDidDisappear.
    /// </summary>
    private void ConfigureLocationModal(GameObject obj, object userInfo)
    {
        LocationPicker controller = obj.GetComponent<LocationPicker>();
        controller.Setup(userInfo as string, true, false);
        controller.StartSettingVerticalPosition();
        controller.onLocationPressed = OnLocationCellPressed;
    }

    private void OnLocationCellPressed(string locationId)
    {
        // The previous value is kept so that choosing the location already in use only closes the
        // modal and does not refetch.
        string previous = model.locationId;
        model.locationId = locationId;
        ModalManager.instance.PopModal();

        if (!previous.Equals(locationId))
        {
            OnRefreshSuggestionsTapped(null);
        }
    }
}
