/*
 * Runs one form for both creating a new guild and editing the player's current guild, with the
 * mode taken from the model's isCreate flag. SetupLayout builds the bottom buttons and wires every
 * field; in create mode without the unlock it shows a promo prefab instead and returns before any
 * field is set up. Each text field is re-validated on every change by its Check*ForErrors method,
 * which writes the status text, error text and frame sprite; minimum lengths are enforced only
 * when DoLocalSanityChecks runs on submit. Create and save copy the trimmed text into
 * model.guildInfo, block input, show a spinner and wait in a coroutine for the server; name or tag
 * rejections are stored on the model so the next validation flags them. Location, emblem and
 * join-type choices are written straight into model.guildInfo by the picker callbacks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol;
using DORTATIA.Protocol.Guild;
using DORTATIA.Profile;

public class GuildCreateEditSceneController : SceneController<GuildCreateEditSceneModel> {
	#region Vars
	/// <summary>
	/// Button sizes for the bottom row: one create button gets BUTTON_WIDTH_1, while the two
	/// edit-mode buttons each get BUTTON_WIDTH_2, half of it, so both rows span the same width.
	/// </summary>
	private const float BUTTON_WIDTH_1 = 284f;
	private const float BUTTON_WIDTH_2 = 142f;
	private const float BUTTON_HEIGHT = 36.5f;

	private static LocalizedString GUILD_CREATE_TITLE = LocalizedString.Create("GUILD_CREATE_TITLE", "EDIT PROFILE");
	private static LocalizedString GUILD_CREATE = LocalizedString.Create("GUILD_CREATE", "CREATE GUILD");
	private static LocalizedString GUILD_CREATING = LocalizedString.Create("GUILD_CREATING", "CREATING...");
	private static LocalizedString CANCEL = LocalizedString.Create("CANCEL", "CANCEL");
	private static LocalizedString SAVE_CHANGES = LocalizedString.Create("SAVE_CHANGES", "SAVE CHANGES");
	private static LocalizedString SAVING = LocalizedString.Create("SAVING", "SAVING...");
	private static LocalizedString BLANK_LOCATION = LocalizedString.Create("BLANK_LOCATION", "CHOOSE LOCATION");
	private static LocalizedString GUILD_NAME_TAKEN = LocalizedString.Create("GUILD_NAME_TAKEN", "guild name taken");
	private static LocalizedString GUILD_TAG_TAKEN = LocalizedString.Create("GUILD_TAG_TAKEN", "guild tag taken");
	private static LocalizedString REQUIRED = LocalizedString.Create("REQUIRED", "required");

	/// <summary>
	/// Set when a create or save request starts and released and reset to null once its response
	/// arrives.
	/// </summary>
	private WaitSpinner.Request spinner = null;
	private InputBlocker inputBlocker;

	public GameObject unlockedGroup;

	public LocationPicker locationPickerPrefab;
	public EmblemPicker emblemPickerPrefab;

	public GameObject buttonPrefab;
	public HorizontalLayoutGroup buttonGroup;

	public Sprite formFieldOk;
	public Sprite formFieldError;
	public Sprite transparentSprite;

	public TMP_InputField displayInputField;
	public TextMeshProUGUI displayStatusText;
	public TextMeshProUGUI displayErrorText;
	public Image displaySprite;

	public TMP_InputField tagInputField;
	public TextMeshProUGUI tagStatusText;
	public TextMeshProUGUI tagErrorText;
	public Image tagSprite;

	public GuildInfoView emblemView;
	public DarkenButton emblemButton;

	public TMP_InputField descriptionInputField;
	public TextMeshProUGUI descriptionStatusText;
	public TextMeshProUGUI descriptionErrorText;
	public Image descriptionSprite;

	public GuildInfoView locationView;
	public TextMeshProUGUI locationText;
	public TextMeshProUGUI locationErrorText;
	public DarkenButton locationButton;

	public GuildInfoView joinView;
	public DarkenButton joinArrowLeft;
	public DarkenButton joinArrowRight;
	/// <summary>
	/// Join types in DisplayOrder, built the first time an arrow is pressed and then reused for the
	/// life of the controller.
	/// </summary>
	private List<GuildJoinType> joinTypes = null;
	#endregion

	#region Base Overrides
	/// <summary>
	/// Opens in edit mode when the current player is in a guild; otherwise passes a null info,
	/// which makes the model build a blank create-mode guild.
	/// </summary>
	public override SceneModel DebugSceneModel() {
		GuildInfo info = null;
		bool isCreate = true;

		Player player = ProfileManager.Player;
		if (player != null && player.InGuild) {
			info = ProfileManager.Player.GuildInfo;
			isCreate = false;
		}

		return new GuildCreateEditSceneModel(info, isCreate);
	}

	public override IEnumerator SetupAssetDependencies() {
		// The locked-create promo prefab is loaded here so SetupLayout can fetch it with GetSync
		// when the player has not unlocked guild creation.
		TemplatePrefab promoPrefab = ConfigManager.Data.TemplatePrefabs[ConfigManager.Data.GuildSettings.GuildCreateLockedFullPrefab];
		assetLoader.AddSync<GuildPromoView>(ConfigManager.Data.Assets[promoPrefab.AssetId]);

		TemplateUtilities.PrefetchAssets(assetLoader, promoPrefab.TemplatePrefetch);

		yield break;
	}

	public override IEnumerator SetupLayout() {
		Singleton<AudioManager>.instance.PlayNonBattleMusic();

		Player player = ProfileManager.Player;

		if (model.isCreate) {
			Singleton<ChromeManager>.instance.SetToNoGuildSegmentedBar(model.NavigationBarContext, ChromeManager.NoGuildSegmentedBar.Create);

			// Without the unlock the form group is hidden and the method returns early, so no
			// buttons are made and no input fields, pickers or arrows get listeners.
			if (player.UnlockedCreateGuild) {
				unlockedGroup.SetActive(true);

				SetupButton(Object.Instantiate<GameObject>(buttonPrefab), GUILD_CREATE, true, OnCreateButtonPressed);
			} else {
				unlockedGroup.SetActive(false);

				TemplatePrefab promoPrefab = ConfigManager.Data.TemplatePrefabs[ConfigManager.Data.GuildSettings.GuildCreateLockedFullPrefab];

				GuildPromoView prefabObj = assetLoader.GetSync<GuildPromoView>(ConfigManager.Data.Assets[promoPrefab.AssetId]);

				var obj = Object.Instantiate<GuildPromoView>(prefabObj);
				// The promo view is parented to mainPanel and stretched to fill it.
				obj.GetComponent<RectTransform>().SetParentAndFill(mainPanel);
				obj.Setup(null, assetLoader, promoPrefab.TemplateIds);

				yield break;
			}
		}
		else {
			unlockedGroup.SetActive(true);

			NavigationBar nav = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
			// The navigation bar's back item is wired to the same handler as the Cancel button.
			nav.SetupNavigationItems(OnCancelButtonPressed, GUILD_CREATE_TITLE, string.Empty, null);

			SetupButton(Object.Instantiate<GameObject>(buttonPrefab), CANCEL, false, OnCancelButtonPressed);
			SetupButton(Object.Instantiate<GameObject>(buttonPrefab), SAVE_CHANGES, false, OnSaveButtonPressed);
		}

		SetupDisplayInputField();
		SetupTagInputField();
		SetupEmblemView();
		SetupDescriptionInputField();
		SetupLocationView();
		SetupJoinView();

		yield break;
	}

	/// <summary>
	/// Sets the label on every TextMeshProUGUI under the button, inactive ones included, sizes it
	/// through a LayoutElement and parents it with worldPositionStays false so the horizontal
	/// layout group places it.
	/// </summary>
	private void SetupButton(GameObject obj, string text, bool isSingle, System.Action<object> callback) {
		obj.GetOrAddComponent<DarkenButton>().Setup(callback);

		foreach (var t in obj.GetComponentsInChildren<TextMeshProUGUI>(true)) {
			t.text = text;
		}

		var layout = obj.GetOrAddComponent<LayoutElement>();
		layout.preferredWidth = isSingle ? BUTTON_WIDTH_1 : BUTTON_WIDTH_2;
		layout.preferredHeight = BUTTON_HEIGHT;
		obj.transform.SetParent(buttonGroup.transform, false);
	}

	/// <summary>
	/// Configure*Modal starts vertical positioning on the picker; it is stopped here once the modal
	/// has finished appearing.
	/// </summary>
	public override IEnumerator ModalDidAppear(IModalController modal) {
		foreach (var picker in modal.gameObject.GetComponentsInChildren<LocationPicker>(true)) {
			picker.StopSettingVerticalPosition();
		}

		foreach (var picker in modal.gameObject.GetComponentsInChildren<EmblemPicker>(true)) {
			picker.StopSettingVerticalPosition();
		}

		yield break;
	}

	/// <summary>
	/// Every picker in the closing modal is cleaned up whether a choice was made or the modal was
	/// closed.
	/// </summary>
	public override IEnumerator ModalDidDisappear(IModalController modal) {
		foreach (var picker in modal.gameObject.GetComponentsInChildren<LocationPicker>(true)) {
			picker.CleanUp();
		}

		foreach (var picker in modal.gameObject.GetComponentsInChildren<EmblemPicker>(true)) {
			picker.CleanUp();
		}

		// The popup-message modal pushed after a successful create is handled here: when any modal
		// with that controller name closes, the tab bar returns to the guild root.
		if (modal.GetName().Equals(PopupMessageModalController.controllerName)) {
			Singleton<ChromeManager>.instance.chrome.tabBar.GoToGuildRoot();
		}

		yield break;
	}

	/// <summary>
	/// In create mode the back button quits the application; in edit mode it acts like Cancel and
	/// pops the scene.
	/// </summary>
	public override void BackButtonCallback() {
		if (model.isCreate) {
			Application.Quit();
		} else {
			OnCancelButtonPressed(null);
		}
	}
	#endregion

	#region Display Name
	private void SetupDisplayInputField() {
		GuildSettings guildSettings = ConfigManager.Data.GuildSettings;

		// The field accepts 10 characters beyond the configured maximum, so overlong input reaches
		// CheckDisplayForErrors and shows the over-max error; with a maximum of 20, up to 30 can
		// be typed.
		displayInputField.characterLimit = guildSettings.MaxDisplayLength + 10;
		displayInputField.text = model.guildInfo != null ? model.guildInfo.Display : string.Empty;
		// Each typed character goes through ChromeController.ValidateInput before it is added.
		displayInputField.onValidateInput = ChromeController.ValidateInput;
		displayInputField.onValueChanged.AddListener(OnDisplayUpdate);
		displayInputField.onEndEdit.AddListener(OnDisplayUpdate);

		// Validates the prefilled text once so the status line is correct before the first edit.
		OnDisplayUpdate(displayInputField.text);
	}

	private void OnDisplayUpdate(string text) {
		CheckDisplayForErrors(text);
	}

	/// <summary>
	/// Branches run in order: too short (only when checkMin is true, which is only on submit), too
	/// long, equal to the name the server last rejected, empty, then characters left; the first
	/// match wins and true is returned only for the first three. Example with a maximum of 20: "
	/// Wolves " trims to 6 characters, diff is 14, and the plural characters-left format shows 14;
	/// a diff of exactly 1 uses the singular format.
	/// </summary>
	private bool CheckDisplayForErrors(string text, bool checkMin = false) {
		bool hasErrors = false;

		string trimmedText = text.Trim();
		GuildSettings guildSettings = ConfigManager.Data.GuildSettings;

		string status = string.Empty;
		string error = string.Empty;
		Sprite sprite = null;

		if (TextUtil.CharacterCount(trimmedText) < guildSettings.MinDisplayLength && checkMin) {
			hasErrors = true;
			sprite = formFieldError;

			LocalizedString display = (guildSettings.MinDisplayLength > 1) ? LocalizedInputStrings.CHARACTERS_MIN_PLURAL_FORMAT : LocalizedInputStrings.CHARACTERS_MIN_SINGLE_FORMAT;
			error = Util.Format(display, guildSettings.MinDisplayLength);
		}
		else if (TextUtil.CharacterCount(trimmedText) > guildSettings.MaxDisplayLength) {
			hasErrors = true;
			sprite = formFieldError;

			LocalizedString display = (guildSettings.MaxDisplayLength > 1) ? LocalizedInputStrings.CHARACTERS_MAX_PLURAL_FORMAT : LocalizedInputStrings.CHARACTERS_MAX_SINGLE_FORMAT;
			error = Util.Format(display, guildSettings.MaxDisplayLength);
		}
		else if (!string.IsNullOrEmpty(model.lastUsedInvalidDisplay) && model.lastUsedInvalidDisplay.Equals(trimmedText)) {
			hasErrors = true;
			sprite = formFieldError;
			error = GUILD_NAME_TAKEN;
		}
		else if (TextUtil.CharacterCount(trimmedText) == 0) {
			hasErrors = false;
			sprite = transparentSprite;

			status = Util.Format(LocalizedInputStrings.CHARACTERS_MAX_PLURAL_FORMAT, guildSettings.MaxDisplayLength);
		}
		else {
			hasErrors = false;
			sprite = transparentSprite;

			int diff = guildSettings.MaxDisplayLength - TextUtil.CharacterCount(trimmedText);
			LocalizedString display = (diff > 1) ? LocalizedInputStrings.CHARACTERS_LEFT_PLURAL_FORMAT : LocalizedInputStrings.CHARACTERS_LEFT_SINGLE_FORMAT;
			status = Util.Format(display, diff);
		}

		displayStatusText.text = status;
		displayErrorText.text = error;
		// The frame shows the error sprite on failure and the transparent sprite otherwise.
		displaySprite.overrideSprite = sprite;

		return hasErrors;
	}
	#endregion

	#region Tag Name
	private void SetupTagInputField() {
		GuildSettings guildSettings = ConfigManager.Data.GuildSettings;

		// Same 10-character overflow margin as the display name, based on the tag maximum.
		tagInputField.characterLimit = guildSettings.MaxDisplayTagLength + 10;
		tagInputField.text = model.guildInfo != null ? model.guildInfo.DisplayTag : string.Empty;
		tagInputField.onValidateInput = ChromeController.ValidateInput;
		tagInputField.onValueChanged.AddListener(OnTagUpdate);
		tagInputField.onEndEdit.AddListener(OnTagUpdate);

		OnTagUpdate(tagInputField.text);
	}

	private void OnTagUpdate(string text) {
		CheckTagForErrors(text);
	}

	/// <summary>
	/// Follows the same branch order as CheckDisplayForErrors, using the tag length limits and
	/// lastUsedInvalidTag.
	/// </summary>
	private bool CheckTagForErrors(string text, bool checkMin = false) {
		bool hasErrors = false;

		string trimmedText = text.Trim();
		GuildSettings guildSettings = ConfigManager.Data.GuildSettings;

		string status = string.Empty;
		string error = string.Empty;
		Sprite sprite = null;

		if (TextUtil.CharacterCount(trimmedText) < guildSettings.MinDisplayTagLength && checkMin) {
			hasErrors = true;
			sprite = formFieldError;

			LocalizedString display = (guildSettings.MinDisplayTagLength > 1) ? LocalizedInputStrings.CHARACTERS_MIN_PLURAL_FORMAT : LocalizedInputStrings.CHARACTERS_MIN_SINGLE_FORMAT;
			error = Util.Format(display, guildSettings.MinDisplayTagLength);
		}
		else if (TextUtil.CharacterCount(trimmedText) > guildSettings.MaxDisplayTagLength) {
			hasErrors = true;
			sprite = formFieldError;

			LocalizedString display = guildSettings.MaxDisplayTagLength > 1 ? LocalizedInputStrings.CHARACTERS_MAX_PLURAL_FORMAT : LocalizedInputStrings.CHARACTERS_MAX_SINGLE_FORMAT;
			error = Util.Format(display, guildSettings.MaxDisplayTagLength);
		}
		else if (!string.IsNullOrEmpty(model.lastUsedInvalidTag) && model.lastUsedInvalidTag.Equals(trimmedText)) {
			hasErrors = true;
			sprite = formFieldError;
			error = GUILD_TAG_TAKEN;
		}
		else if (TextUtil.CharacterCount(trimmedText) == 0) {
			hasErrors = false;
			sprite = transparentSprite;

			status = Util.Format(LocalizedInputStrings.CHARACTERS_MAX_PLURAL_FORMAT, guildSettings.MaxDisplayTagLength);
		}
		else {
			hasErrors = false;
			sprite = transparentSprite;

			int diff = guildSettings.MaxDisplayTagLength - TextUtil.CharacterCount(trimmedText);
			LocalizedString display = diff > 1 ? LocalizedInputStrings.CHARACTERS_LEFT_PLURAL_FORMAT : LocalizedInputStrings.CHARACTERS_LEFT_SINGLE_FORMAT;
			status = Util.Format(display, diff);
		}

		tagStatusText.text = status;
		tagErrorText.text = error;
		tagSprite.overrideSprite = sprite;

		return hasErrors;
	}
	#endregion

	#region Description
	private void SetupDescriptionInputField() {
		GuildSettings guildSettings = ConfigManager.Data.GuildSettings;

		// The description gets a 20-character margin over its maximum and a validator that allows
		// emoji.
		descriptionInputField.characterLimit = guildSettings.MaxDescriptionLength + 20;
		descriptionInputField.text = model.guildInfo != null ? model.guildInfo.Description : string.Empty ;
		descriptionInputField.onValidateInput = ChromeController.ValidateInputAllowEmoji;
		descriptionInputField.onValueChanged.AddListener(OnDescriptionUpdate);
		descriptionInputField.onEndEdit.AddListener(OnDescriptionUpdate);

		OnDescriptionUpdate(descriptionInputField.text);
	}

	private void OnDescriptionUpdate(string text) {
		CheckDescriptionForErrors(text, false);
	}

	/// <summary>
	/// Like the name and tag checks, but with no server-rejection branch, because descriptions are
	/// never recorded as taken.
	/// </summary>
	private bool CheckDescriptionForErrors(string text, bool checkMin = false) {
		bool hasErrors = false;

		string trimmedText = text.Trim();
		GuildSettings guildSettings = ConfigManager.Data.GuildSettings;

		string status = string.Empty;
		string error = string.Empty;
		Sprite sprite = null;

		if (TextUtil.CharacterCount(trimmedText) < guildSettings.MinDescriptionLength && checkMin) {
			hasErrors = true;
			sprite = formFieldError;

			LocalizedString display = (guildSettings.MinDescriptionLength > 1) ? LocalizedInputStrings.CHARACTERS_MIN_PLURAL_FORMAT : LocalizedInputStrings.CHARACTERS_MIN_SINGLE_FORMAT;

			error = Util.Format(display, guildSettings.MinDescriptionLength);
		}
		else if (TextUtil.CharacterCount(trimmedText) > guildSettings.MaxDescriptionLength) {
			hasErrors = true;
			sprite = formFieldError;

			LocalizedString display = guildSettings.MaxDescriptionLength > 1 ? LocalizedInputStrings.CHARACTERS_MAX_PLURAL_FORMAT : LocalizedInputStrings.CHARACTERS_MAX_SINGLE_FORMAT;
			error = Util.Format(display, guildSettings.MaxDescriptionLength);
		}
		else if (TextUtil.CharacterCount(trimmedText) == 0) {
			hasErrors = false;
			sprite = transparentSprite;

			status = Util.Format(LocalizedInputStrings.CHARACTERS_MAX_PLURAL_FORMAT, guildSettings.MaxDescriptionLength);
		}
		else {
			hasErrors = false;
			sprite = transparentSprite;

			int diff = guildSettings.MaxDescriptionLength - TextUtil.CharacterCount(trimmedText);
			LocalizedString display = diff > 1 ? LocalizedInputStrings.CHARACTERS_LEFT_PLURAL_FORMAT : LocalizedInputStrings.CHARACTERS_LEFT_SINGLE_FORMAT;
			status = Util.Format(display, diff);
		}

		descriptionStatusText.text = status;
		descriptionErrorText.text = error;
		descriptionSprite.overrideSprite = sprite;

		return hasErrors;
	}
	#endregion

	#region Emblem
	/// <summary>
	/// Passing false redraws the emblem view from model.guildInfo without registering the button
	/// callback a second time.
	/// </summary>
	private void SetupEmblemView(bool setupButton = true) {
		emblemView.Setup(model.guildInfo, assetLoader, emptyTemplates);

		if (setupButton) {
			emblemButton.Setup(OnEmblemButtonPressed);
		}
	}
	#endregion

	#region Location
	private void SetupLocationView(bool setupButton = true) {
		locationView.Setup(model.guildInfo, assetLoader, emptyTemplates);

		// When locationText is empty after the view setup, it shows the choose-location prompt.
		if (string.IsNullOrEmpty(locationText.text)) {
			locationText.text = BLANK_LOCATION;
		}

		if (setupButton) {
			locationButton.Setup(OnLocationButtonPressed);
		}
	}
	#endregion

	#region Join Arrows
	private void SetupJoinView(bool setupButton = true) {
		joinView.Setup(model.guildInfo, assetLoader, emptyTemplates);

		if (setupButton) {
			// The step value passed to each arrow reaches OnJoinArrowPressed as its param: -1
			// moves back and 1 moves forward.
			joinArrowLeft.Setup(OnJoinArrowPressed, -1);
			joinArrowRight.Setup(OnJoinArrowPressed, 1);
		}
	}
	#endregion

	#region Buttons
	// CREATE
	private void OnCreateButtonPressed(object param) {
		// DoLocalSanityChecks returns true when anything is wrong, so the request goes out only
		// when it returns false. Location, emblem and join type are already in model.guildInfo,
		// and only the three text fields are copied in here.
		if (!DoLocalSanityChecks()) {
			model.guildInfo.Display = displayInputField.text.Trim();
			model.guildInfo.DisplayTag = tagInputField.text.Trim();
			model.guildInfo.Description = descriptionInputField.text.Trim();

			inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();
			spinner = Singleton<ChromeManager>.instance.RequestSpinner(2f, GUILD_CREATING);

			StartCoroutine(OnCreateCR());
		}
	}

	private IEnumerator OnCreateCR() {
		// The payload is built from the trimmed values just stored on model.guildInfo.
		GuildCreateRequest payload = new GuildCreateRequest(model.guildInfo.Display, model.guildInfo.DisplayTag, model.guildInfo.Description, model.guildInfo.JoinType, model.guildInfo.LocationId, model.guildInfo.GuildEmblemId);
		ThriftServer.Request request = new ThriftServer.Request {
			url = "guild/create",
			payload = payload
		};
		
		ThriftServer.ResponseWithErrors<GuildCreateResponse> response = Singleton<ThriftServer>.instance.QueueRequestWithErrors<GuildCreateResponse>(request);

		// Polls once per frame until the queued request reports done.
		while (!response.done) {
			yield return null;
		}

		// The input blocker and spinner are released before the result is checked, so they are
		// cleared on both success and error.
		Singleton<BlockableEventSystem>.instance.ClearInputBlocker(inputBlocker);
		inputBlocker = null;

		Singleton<ChromeManager>.instance.SpinnerDone(spinner);
		spinner = null;

		// Rejected names and tags are stored already trimmed, which matches the trimmed comparison
		// in the check methods; re-running the checks then marks those fields. Other error reasons
		// only re-run the checks.
		if (response.error != null) {
			switch (response.error.ErrorReason) {
				case ErrorReason.Guild_DisplayTaken:
					model.lastUsedInvalidDisplay = model.guildInfo.Display;
					break;

				case ErrorReason.Guild_DisplayTagTaken:
					model.lastUsedInvalidTag = model.guildInfo.DisplayTag;
					break;

				case ErrorReason.Guild_DisplayAndTagTaken:
					model.lastUsedInvalidDisplay = model.guildInfo.Display;
					model.lastUsedInvalidTag = model.guildInfo.DisplayTag;
					break;
			}

			DoLocalSanityChecks();
		}
		else {
			// Showing this popup also leads to navigation: ModalDidDisappear sends the tab bar to
			// the guild root when it closes.
			PopupMessageModalModel modal = new PopupMessageModalModel();
			modal.popupMessageId = "guild-create-popup";

			Singleton<ModalManager>.instance.PushModal(modal);

			//Analytics
			if (ProfileManager.Player.InGuild) {
				// Reported only when the profile already shows the player in a guild at this
				// point.
				Analytics.instance.GuildCreate(ProfileManager.Player.GuildInfo);
			}
		}
	}

	// SAVE
	private void OnSaveButtonPressed(object param) {
		if (!DoLocalSanityChecks()) {
			model.guildInfo.Display = displayInputField.text.Trim();
			model.guildInfo.DisplayTag = tagInputField.text.Trim();
			model.guildInfo.Description = descriptionInputField.text.Trim();

			inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();
			spinner = Singleton<ChromeManager>.instance.RequestSpinner(2f, SAVING);

			StartCoroutine(OnSaveCR());
		}
	}

	private IEnumerator OnSaveCR() {
		GuildEditRequest payload = new GuildEditRequest {
			Display = model.guildInfo.Display,
			DisplayTag = model.guildInfo.DisplayTag,
			Description = model.guildInfo.Description,
			JoinType = model.guildInfo.JoinType,
			LocationId = model.guildInfo.LocationId,
			GuildEmblemId = model.guildInfo.GuildEmblemId
		};
		// A snapshot of the player's guild taken before the request, passed to analytics alongside
		// the guild info after the save.
		GuildInfo guildInfoBeforeSave = ProfileManager.Player.GuildInfo.CopySelf();

		ThriftServer.Request request = new ThriftServer.Request {
			url = "guild/edit",
			payload = payload
		};
		
		ThriftServer.ResponseWithErrors<GuildEditResponse> response = Singleton<ThriftServer>.instance.QueueRequestWithErrors<GuildEditResponse>(request);

		while (!response.done) {
			yield return null;
		}

		Singleton<BlockableEventSystem>.instance.ClearInputBlocker(inputBlocker);
		inputBlocker = null;

		Singleton<ChromeManager>.instance.SpinnerDone(spinner);
		spinner = null;

		if (response.error != null) {
			switch (response.error.ErrorReason) {
				case ErrorReason.Guild_DisplayTaken:
					model.lastUsedInvalidDisplay = model.guildInfo.Display;
					break;

				case ErrorReason.Guild_DisplayTagTaken:
					model.lastUsedInvalidTag = model.guildInfo.DisplayTag;
					break;

				case ErrorReason.Guild_DisplayAndTagTaken:
					model.lastUsedInvalidDisplay = model.guildInfo.Display;
					model.lastUsedInvalidTag = model.guildInfo.DisplayTag;
					break;
			}

			DoLocalSanityChecks();
		}
		else {
			// On success the navigation stack is updated with the player's guild before this scene
			// is popped.
			SceneManager.instance.UpdateNavigationStackWithPlayerGuild();
			SceneManager.instance.PopScene();

			//Analytics
			if (ProfileManager.Player.InGuild) {
				Analytics.instance.GuildEdit(ProfileManager.Player.GuildInfo, guildInfoBeforeSave);
			}
		}
	}

	/// <summary>
	/// Uses |= rather than || so all three field checks run and every field shows its error at
	/// once. This method only sets the location error; OnLocationCellPressed is what clears it.
	/// </summary>
	private bool DoLocalSanityChecks() {
		bool hasErrors = false;

		hasErrors |= CheckDisplayForErrors(displayInputField.text, true);
		hasErrors |= CheckTagForErrors(tagInputField.text, true);
		hasErrors |= CheckDescriptionForErrors(descriptionInputField.text, true);

		if (string.IsNullOrEmpty(model.guildInfo.LocationId)) {
			hasErrors = true;
			locationErrorText.text = REQUIRED;
		}

		return hasErrors;
	}

	// CANCEL
	private void OnCancelButtonPressed(object param) {
		SceneManager.instance.PopScene();
	}

	// Location
	private void OnLocationButtonPressed(object param) {
		// The current LocationId travels as userInfo to ConfigureLocationModal, which passes it to
		// picker.Setup.
		GenericPrefabModel modal = new GenericPrefabModel("ChooseLocationModal");
		modal.prefab = locationPickerPrefab.gameObject;
		modal.userInfo = model.guildInfo.LocationId;
		modal.configureCB = ConfigureLocationModal;
		modal.middlePaddingHeightMinimum = 0f;
		modal.middlePaddingHeightPreferred = 0f;
		modal.bottomPaddingHeightMinimum = 0f;
		modal.bottomPaddingHeightPreferred = 0f;
		modal.closeButtonOverrideCanvas = true;
		modal.closeButtonSortingOrder = 1;

		Singleton<ModalManager>.instance.PushModal(modal);
	}

	private void OnEmblemButtonPressed(object param) {
		GenericPrefabModel modal = new GenericPrefabModel("ChooseEmblemModal");
		modal.prefab = emblemPickerPrefab.gameObject;
		// No userInfo is needed because ConfigureEmblemModal ignores it.
		modal.userInfo = null;
		modal.configureCB = ConfigureEmblemModal;
		modal.middlePaddingHeightMinimum = 0f;
		modal.middlePaddingHeightPreferred = 0f;
		modal.bottomPaddingHeightMinimum = 0f;
		modal.bottomPaddingHeightPreferred = 0f;
		modal.closeButtonOverrideCanvas = true;
		modal.closeButtonSortingOrder = 1;

		Singleton<ModalManager>.instance.PushModal(modal);
	}

	private void ConfigureLocationModal(GameObject obj, object userInfo) {
		LocationPicker picker = obj.GetComponent<LocationPicker>();
		picker.Setup(userInfo as string, false, false);
		// Paired with StopSettingVerticalPosition in ModalDidAppear and CleanUp in
		// ModalDidDisappear.
		picker.StartSettingVerticalPosition();
		picker.onLocationPressed = OnLocationCellPressed;
	}

	/// <summary>
	/// Stores the chosen id, redraws the location view, sets or clears the required error, then
	/// closes the picker modal.
	/// </summary>
	private void OnLocationCellPressed(string locationId) {
		model.guildInfo.LocationId = locationId;
		locationView.Setup(model.guildInfo, assetLoader, emptyTemplates);
		locationErrorText.text = string.IsNullOrEmpty(model.guildInfo.LocationId) ? REQUIRED : string.Empty;

		Singleton<ModalManager>.instance.PopModal();
	}

	private void ConfigureEmblemModal(GameObject obj, object userInfo) {
		EmblemPicker picker = obj.GetComponent<EmblemPicker>();
		picker.Setup();
		picker.StartSettingVerticalPosition();
		picker.onEmblemPressed = OnEmblemCellPressed;
	}

	/// <summary>
	/// Stores the chosen emblem, redraws the view without rewiring its button, then closes the
	/// picker modal.
	/// </summary>
	private void OnEmblemCellPressed(string emblemId) {
		model.guildInfo.GuildEmblemId = emblemId;
		SetupEmblemView(false);

		Singleton<ModalManager>.instance.PopModal();
	}

	// Join
	private void OnJoinArrowPressed(object param) {
		// Sorted by DisplayOrder, the same order the model uses to choose the default join type.
		if (joinTypes == null) {
			List<GuildJoinTypeDisplay> joinTypeDisplays = new List<GuildJoinTypeDisplay>(ConfigManager.Data.GuildJoinTypeDisplays.Values);
			joinTypeDisplays.Sort(delegate(GuildJoinTypeDisplay x, GuildJoinTypeDisplay y) { return x.DisplayOrder.CompareTo(y.DisplayOrder); });

			joinTypes = new List<GuildJoinType>();
			foreach (GuildJoinTypeDisplay j in joinTypeDisplays) {
				joinTypes.Add(j.GuildJoinType);
			}
		}

		// The index wraps at both ends. With three types, pressing left at index 0 gives -1, which
		// becomes 2; pressing right at index 2 gives 3, which becomes 0. If the current type is
		// not in the list, IndexOf returns -1, so right selects index 0 and left wraps to the last
		// type.
		int i = (int)param;
		int index = joinTypes.IndexOf(model.guildInfo.JoinType) + i;
		if (index < 0) {
			index = joinTypes.Count - 1;
		}
		else if (index >= joinTypes.Count) {
			index = 0;
		}

		GuildJoinType joinType = joinTypes[index];
		model.guildInfo.JoinType = joinType;
		SetupJoinView(false);
	}
	#endregion
}
