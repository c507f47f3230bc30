/*
 * Shows a configured user prompt as a modal and acts on the player's answer.
 * SetupAssetDependencies queues the layout prefab, plus a sprite when the config's image id exists
 * in the asset table. SetupLayout then replaces the panel's contents with a fresh copy of that
 * prefab, fills its texts and image, and wires its accept and decline buttons. Each answer queues
 * a muted "tutorial/shownhint" request with the hint id that matches the prompt type, then does
 * that type's own work: open the ratings URL, store the push preference, or link the account.
 * Decline and scrim presses always pop the modal.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Thrift.Transport;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol;

public class UserPromptModalController : ModalController<UserPromptModalModel>
{
    public RectTransform panel; //publicly assignable
    public CanvasGroup canvasGroup; //publicly assignable

    /// <summary>
    /// Strings for the gamer-id-change confirmation that PerformLinkGooglePlay raises.
    /// </summary>
    private static LocalizedString USER_PROMPT_GAMERIDCHANGE_TITLE = LocalizedString.Create("USER_PROMPT_GAMERIDCHANGE_TITLE", "Are you sure?");
    private static LocalizedString USER_PROMPT_GAMERIDCHANGE_CONFIRM = LocalizedString.Create("USER_PROMPT_GAMERIDCHANGE_CONFIRM", "OK");
    private static LocalizedString USER_PROMPT_GAMERIDCHANGE_CANCEL = LocalizedString.Create("USER_PROMPT_GAMERIDCHANGE_CANCEL", "CANCEL");

    /// <summary>
    /// Strings for the link error alert; the format's {0} receives the server's error details.
    /// </summary>
    private static LocalizedString USER_PROMPT_LINKGOOGLEPLAY_ERROR_FORMAT = LocalizedString.Create("USER_PROMPT_LINKGOOGLEPLAY_ERROR_FORMAT", "Link GooglePlay error {0}");
    private static LocalizedString USER_PROMPT_LINKGOOGLEPLAY_ERROR = LocalizedString.Create("USER_PROMPT_LINKGOOGLEPLAY_ERROR", "Error");
    private static LocalizedString USER_PROMPT_LINKGOOGLEPLAY_CONFIRM = LocalizedString.Create("USER_PROMPT_LINKGOOGLEPLAY_CONFIRM", "OK");

    /// <summary>
    /// One fade length shared by the appear and disappear transitions.
    /// </summary>
    private static float ANIMATE_DURATION = 0.25f;

    /// <summary>
    /// Only queues a muted shown-hint request for the link-account hint; this method pushes no
    /// modal.
    /// </summary>
    public static void PresentLinkGooglePlayPromptIfAvailable()
    {
        ThriftServer.Request request = new ThriftServer.Request
        {
            url = "tutorial/shownhint",
            payload = new ShownHintRequest(ConfigManager.Data.TutorialOverrides.LinkAccountHintId),
            muteError = true
        };

        ThriftServer.instance.QueueRequest<ShownHintResponse>(request);
    }

    void Awake()
    {
        // Starts transparent so the appear transition fades in from zero.
        this.canvasGroup.alpha = 0f;
        ModalManager.instance.RegisterModalController(this);
    }

    public override SceneModel DebugSceneModel()
    {
        UserPromptModalModel defaultModel = new UserPromptModalModel();
        // Debug preview uses a random prompt from the config.
        defaultModel.promptConfig = ConfigManager.Data.UserPrompts.RandomValue();
        return defaultModel;
    }

    public override IEnumerator SetupAssetDependencies()
    {
        DORTATIA.Config.Asset layoutAsset = ConfigManager.Data.Assets[model.promptConfig.LayoutAssetId];
        // Queued here so SetupLayout can fetch it with GetSync. Both methods make the same
        // ContainsKey check on the image id, so they agree on whether a sprite exists.
        assetLoader.AddSync<UserPrompt>(layoutAsset);

        DORTATIA.Config.Asset imageAsset = null;
        if(ConfigManager.Data.Assets.ContainsKey(model.promptConfig.ImageAssetId))
        {
            imageAsset = ConfigManager.Data.Assets[model.promptConfig.ImageAssetId];
            assetLoader.AddSync<Sprite>(imageAsset);
        }

        yield break;
    }

    public override IEnumerator SetupLayout()
    {
        DORTATIA.Config.Asset layoutAsset = ConfigManager.Data.Assets[model.promptConfig.LayoutAssetId];
        UserPrompt layoutPrefab = assetLoader.GetSync<UserPrompt>(layoutAsset);

        DORTATIA.Config.Asset imageAsset = null;
        if (ConfigManager.Data.Assets.ContainsKey(model.promptConfig.ImageAssetId))
        {
            imageAsset = ConfigManager.Data.Assets[model.promptConfig.ImageAssetId];
        }

        //destroy children
        for (int i = panel.childCount - 1; i >= 0; --i)
        {
            // Clears any layout left from an earlier setup. Unity defers Destroy to the end of the
            // frame, so the old children stay in the hierarchy until then.
            GameObject.Destroy(panel.GetChild(i).gameObject);
        }

        // A copy is instantiated so the prefab asset stays unchanged. UserPrompt.Awake runs on the
        // copy if it is active, finding the text and button children that the setters below rely
        // on.
        UserPrompt layout = GameObject.Instantiate<UserPrompt>(layoutPrefab);
        RectTransform layoutrt = layout.GetComponent<RectTransform>();
        layoutrt.SetParentAndFill(panel);

        layout.body = model.promptConfig.Body;
        layout.title = model.promptConfig.Title;
        layout.accept = model.promptConfig.AcceptButton;
        layout.decline = model.promptConfig.DeclineButton;
        if (imageAsset != null)
        {
            layout.image = assetLoader.GetSync<Sprite>(imageAsset);
        }
        else
        {
            // Null hides the layout's image object.
            layout.image = null;
        }

        // These buttons are the UserPromptButton children that UserPrompt.Awake found.
        layout.acceptButton.Setup(OnAccept);
        layout.declineButton.Setup(OnDecline);

        yield break;
    }

    public override IEnumerator AnimateControllerAppear(Transition transition)
    {
        LeanTween.alphaCanvas(this.canvasGroup, 1f, ANIMATE_DURATION).setEase(LeanTweenType.easeInCubic);
        yield return new WaitForSeconds(ANIMATE_DURATION);
    }

    public override IEnumerator AnimateControllerDisappear(Transition transition)
    {
        LeanTween.alphaCanvas(this.canvasGroup, 0f, ANIMATE_DURATION).setEase(LeanTweenType.easeOutCubic);
        yield return new WaitForSeconds(ANIMATE_DURATION);
    }

    public override void OnScrimPressedCallback()
    {
        // A scrim press counts as a decline, so the hint is recorded and the modal pops.
        OnDecline(null);
    }
    
    private void OnAccept(object param)
    {
        // Decides whether accepting closes the prompt. LinkAccount stays false; its link coroutine
        // closes the prompt on success. A PromptType missing from this map throws at the lookup below.
        Dictionary<PromptType, bool> promptAutoDismissMap = new Dictionary<PromptType, bool>
        {
            {PromptType.Ratings, true},
            {PromptType.Notifications, true},
            {PromptType.LinkAccount, false}
        };

        // Ratings acceptance records the rating hint and opens the ratings URL through the
        // platform.
        if (model.promptConfig.PromptType == PromptType.Ratings)
        {
            ThriftServer.Request request = new ThriftServer.Request
            {
                url = "tutorial/shownhint",
                payload = new ShownHintRequest(ConfigManager.Data.TutorialOverrides.RatingHintId),
                muteError = true
            };
            ThriftServer.instance.QueueRequest<ShownHintResponse>(request);
            Application.OpenURL(ConfigManager.Data.Settings.AndroidRatingsURL);
        }
        else if (model.promptConfig.PromptType == PromptType.Notifications)
        {
            ThriftServer.Request request = new ThriftServer.Request
            {
                url = "tutorial/shownhint",
                payload = new ShownHintRequest(ConfigManager.Data.TutorialOverrides.NotificationHintId),
                muteError = true
            };
            ThriftServer.instance.QueueRequest<ShownHintResponse>(request);
            // The preference is stored before registration starts; the modal pops while
            // RegisterPush keeps running on this component.
            PlayerPrefs.SetInt("PushNotificationsEnabled", 1);
            StartCoroutine(RegisterPush());
        }
        else if(model.promptConfig.PromptType == PromptType.LinkAccount)
        {
            ThriftServer.Request request = new ThriftServer.Request
            {
                url = "tutorial/shownhint",
                payload = new ShownHintRequest(ConfigManager.Data.TutorialOverrides.LinkAccountHintId),
                muteError = true
            };
            ThriftServer.instance.QueueRequest<ShownHintResponse>(request);
            // The link coroutine decides whether the prompt closes; the map below keeps the modal
            // open for this type.
            StartCoroutine(PerformLinkGooglePlay());
        }

        if(promptAutoDismissMap[model.promptConfig.PromptType] == true)
        {
            ModalManager.instance.PopModal();
        }
    }

    private IEnumerator RegisterPush()
    {
        // Polls tracker.done once per frame and ends when it is set; the outcome itself is never
        // read.
        NotificationManager.RegistrationTracker tracker = NotificationManager.Instance().RegisterForRemoteNotifications();
        while(!tracker.done)
        {
            yield return null;
        }
    }

    private void OnDecline(object param)
    {
        // Every known type records its own hint on decline, just as it does on accept.
        if(model.promptConfig.PromptType == PromptType.Ratings)
        {
            ThriftServer.Request request = new ThriftServer.Request
            {
                url = "tutorial/shownhint",
                payload = new ShownHintRequest(ConfigManager.Data.TutorialOverrides.RatingHintId),
                muteError = true
            };
            ThriftServer.instance.QueueRequest<ShownHintResponse>(request);
        }
        else if (model.promptConfig.PromptType == PromptType.Notifications)
        {
            // Stores the opt-out before the hint request, the reverse of the accept path's order.
            PlayerPrefs.SetInt("PushNotificationsEnabled", 0);
            ThriftServer.Request request = new ThriftServer.Request
            {
                url = "tutorial/shownhint",
                payload = new ShownHintRequest(ConfigManager.Data.TutorialOverrides.NotificationHintId),
                muteError = true
            };
            ThriftServer.instance.QueueRequest<ShownHintResponse>(request);
        }
        else if (model.promptConfig.PromptType == PromptType.LinkAccount)
        {
            ThriftServer.Request request = new ThriftServer.Request
            {
                url = "tutorial/shownhint",
                payload = new ShownHintRequest(ConfigManager.Data.TutorialOverrides.LinkAccountHintId),
                muteError = true
            };
            ThriftServer.instance.QueueRequest<ShownHintResponse>(request);
        }

        // Decline pops the modal for any PromptType, even one that OnAccept's map lacks.
        ModalManager.instance.PopModal();
    }

    private IEnumerator PerformLinkGooglePlay(bool force = false)
    {
        // Input stays blocked for the whole link attempt and is cleared once it finishes, whatever
        // the outcome.
        InputBlocker inputBlocker = BlockableEventSystem.instance.ModalInputBlocker();
        yield return StartCoroutine(AuthManager.instance.LinkGooglePlay(force));
        BlockableEventSystem.instance.ClearInputBlocker(inputBlocker);

        // The result is read from AuthManager's field, not returned. A null response shows no
        // alert and leaves the prompt open.
        ThriftServer.ResponseWithErrors<DORTATIA.Protocol.Auth.AuthResponse> response = AuthManager.instance.accountLinkResponse;
        if (response != null)
        {
            // On success simply dismiss dialog
            if (response.error == null)
            {
                ModalManager.instance.PopModal();
            }
            // On GamerIdChange show alert, allow retry/cancel
            else if (response.error.ErrorReason == DORTATIA.Protocol.ErrorReason.LinkAccount_GamerIdWillChange)
            {
                // The server's error details become the alert's message.
                ErrorPopup.ShowAlertTwo(USER_PROMPT_GAMERIDCHANGE_TITLE,
                    response.error.ErrorDetails,
                    USER_PROMPT_GAMERIDCHANGE_CANCEL,
                    USER_PROMPT_GAMERIDCHANGE_CONFIRM,
                    delegate (int buttonIndex)
                    {
                        // Button index 1 reruns the link with force set, in a new coroutine that
                        // blocks input again. Any other index leaves the prompt open.
                        if (buttonIndex == 1)
                        {
                            StartCoroutine(PerformLinkGooglePlay(true));
                        }
                    });
            }
            // On any other error show alert that dismisses dialog
            else
            {
                // This branch logs and alerts but does not pop the modal itself.
                string errorMessage = string.Format(USER_PROMPT_LINKGOOGLEPLAY_ERROR_FORMAT, response.error.ErrorDetails);
                Debug.LogError(errorMessage);
                ErrorPopup.ShowAlertOne(USER_PROMPT_LINKGOOGLEPLAY_ERROR,
                    errorMessage,
                    USER_PROMPT_LINKGOOGLEPLAY_CONFIRM);
            }
        }
    }
}
