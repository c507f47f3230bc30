/*
 * Builds a debug menu scene whose buttons send server debug commands, open other debug scenes or
 * modals, flip static battle flags, queue test toasts, or reset the local and server account.
 * SetupLayout creates every button through AddButton, which alternates two prefabs inside the grid
 * and hands each callback its own DarkenButton. Most server actions go through DebugRequestCR: it
 * shows a spinner, queues a Thrift payload at a debug URL, polls WaitForResponse until the
 * response is done, then hides the spinner. The playtest reset takes two steps:
 * RequestPlaytestReset sets shouldRestartAfterNameChangeModal and pushes the name-change modal,
 * and ModalDidDisappear offers a restart once that modal closes.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.Debug;
using DORTATIA.Protocol;
using Request = DORTATIA.ThriftServer.Request;
using DORTATIA.Protocol.IAP;
using TMPro;
using UnityEngine.UI;
using Thrift.Protocol;
using RaidBoss = DORTATIA.Profile.RaidBoss;

public class DebugScreen : SceneController<DebugSceneModel>
{
    /// <summary>
    /// Number of buttons added so far. AddButton uses its parity to pick the prefab, so buttons
    /// alternate red, brown, red. Nothing resets it, so the pattern follows the order of the
    /// AddButton calls.
    /// </summary>
    private int buttonCount;

    [SerializeField]
    private NWScrollRect scrollRect;

    [SerializeField]
    private VerticalLayoutGroup verticalGroup;

    [SerializeField]
    private GameObject buttonRed;
    [SerializeField]
    private GameObject buttonBrown;

    /// <summary>
    /// Parent transform for every generated button, so the grid's cell settings control their size
    /// and placement.
    /// </summary>
    public GridLayoutGroup gridLayout;

    [SerializeField]
    private GameObject playMusicSection;

    [SerializeField]
    private GameObject playMusicButton;

    [SerializeField]
    private GameObject playSoundSection;

    [SerializeField]
    private GameObject playSoundButton;

    [SerializeField]
    private InputField dpiInputField;
    [SerializeField]
    private GameObject dpiChangeButton;

    private Dictionary<string, AudioClip> clips;
    private List<string> musicList;
    private List<string> soundList;
    /// <summary>
    /// Static, so the count is shared by every instance and keeps rising when the scene is left and
    /// reopened. It is post-incremented, so the first toast is titled "Toast #1". Both the Local
    /// Toast button and the fallback Raid Toast button advance it.
    /// </summary>
    private static int toastCount = 1;


    /// <summary>
    /// Set only by RequestPlaytestReset, and cleared in ModalDidDisappear before the restart
    /// prompt. Opening the name-change modal from the Change Username button leaves it false, so
    /// closing that modal never restarts the game.
    /// </summary>
    private bool shouldRestartAfterNameChangeModal;

    public DebugScreen()
    {
    }

    #region SetupLayout

    /// <summary>
    /// The order of the AddButton calls below is the order of the buttons on screen, and it also
    /// decides each button's colour. Labels are fixed when this runs. The method ends with yield
    /// break, so the layout is finished in the same frame.
    /// </summary>
    public override IEnumerator SetupLayout()
    {
        Singleton<NWAudioManager>.instance.PlayNonBattleMusic(false);
        // The back action set on the navigation bar is OnBackButtonPressed, which pops this scene.
        var nav = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
        nav.SetupNavigationItems(OnBackButtonPressed, "DEBUG");
        nav.titleText.text = "DEBUG";

        // The language appears in the label only when the button is built, so a change made in the
        // pushed scene shows up only after this screen is rebuilt.
        AddButton("Language " + LocalizationManager.Language, (obj) =>
        {
            Singleton<DORTATIA.SceneManager>.instance.PushScene(new DebugChangeLanguageModel());
        });


        // Starts the two-step playtest flow: a reset request, then the name-change modal, then a
        // restart prompt handled through ModalDidDisappear.
        AddButton("Reset Playtest Game State", button =>
        {
            StartCoroutine(RequestPlaytestReset());
        });
    

        // The two-argument DebugRequestCR builds an empty payload with new RequestType(). Each
        // button pairs a request/response type with the URL of the matching endpoint.
        AddButton("Refresh RaidBosses", (button) =>
        {
            StartCoroutine(DebugRequestCR<RefreshRaidBossListRequest, RefreshRaidBossListResponse>(button, "debug/refreshraidbosslist"));
        });

        AddButton("Reset Social Cooldown Timers", (button) =>
        {
            StartCoroutine(DebugRequestCR<ResetSocialCooldownTimersRequest, ResetSocialCooldownTimersResponse>(button, "debug/resetsocialcooldowntimers"));
        });


        AddButton("Time Travel", (obj) =>
        {
            Singleton<DORTATIA.SceneManager>.instance.PushScene(new DebugTimeTravelModel());
        });


        AddButton("Register Push", OnRegisterPushPressed);

        AddButton("Give Heroes", (button) =>
        {
            StartCoroutine(DebugRequestCR<GiveHeroesRequest, GiveHeroesResponse>(button, "debug/giveheroes"));
        });
        AddButton("Sell Unequipped Heroes", (button) =>
        {
            StartCoroutine(DebugRequestCR<SellAllUnequippedHeroesRequest, SellAllUnequippedHeroesResponse>(button, "debug/sellallunequippedheroes"));
        });
        AddButton("Max Level All Heroes", (button) =>
        {
            StartCoroutine(DebugRequestCR<MaxLevelAllOwnedHeroesRequest, MaxLevelAllOwnedHeroesResponse>(button, "debug/maxlevelallownedheroes"));
        });
        AddButton("Max Currencies", (button) =>
        {
            StartCoroutine(DebugRequestCR<MaxOutCurrenciesRequest, MaxOutCurrenciesResponse>(button, "debug/maxoutcurrencies"));
        });
        AddButton("Give Gifts", (button) =>
        {
            StartCoroutine(DebugRequestCR<GiveGiftsRequest, GiveGiftsResponse>(button, "debug/givegifts"));
        });
        AddButton("Fill Guild", (button) =>
        {
            StartCoroutine(DebugRequestCR<FillGuildRequest, FillGuildResponse>(button, "debug/fillguild"));
        });
        AddButton("Give Gems Pass", OnGiveGemsPass);
        // Uses the overload that takes an explicit payload, which is needed whenever the request
        // carries fields, as with the currency grants below.
        AddButton("Reset Purchase History", (button) =>
        {
            StartCoroutine(
                DebugRequestCR<ResetPurchaseHistoryRequest, ResetPurchaseHistoryResponse>(button, "debug/resetpurchasehistory",
                    new ResetPurchaseHistoryRequest()));
        });

        // Read once here and captured by the three gem closures below. Later clicks send the id
        // that was current when the layout was built.
        var gemsCurrencyId = ConfigManager.Data.Settings.HardCurrencyId;
        // The second constructor argument is the amount, so this button sends 100 of the hard
        // currency. The next two send 1000 and 5000.
        AddButton("Give 100 Gems", (button) =>
        {
            StartCoroutine(
                DebugRequestCR<GiveCurrencyRequest, GiveCurrencyResponse>(button, "debug/givecurrency",
                    new GiveCurrencyRequest(gemsCurrencyId, 100)));
        });

        AddButton("Give 1k Gems", (button) =>
        {
            StartCoroutine(
                DebugRequestCR<GiveCurrencyRequest, GiveCurrencyResponse>(button, "debug/givecurrency",
                    new GiveCurrencyRequest(gemsCurrencyId, 1000)));
        });

        AddButton("Give 5k Gems", (button) =>
        {
            StartCoroutine(
                DebugRequestCR<GiveCurrencyRequest, GiveCurrencyResponse>(button, "debug/givecurrency",
                    new GiveCurrencyRequest(gemsCurrencyId, 5000)));
        });

        AddButton("Give Inbox Message", (button) =>
        {
            StartCoroutine(DebugRequestCR<AddInboxGiftRequest, AddInboxGiftResponse>(button, "debug/addinboxgift"));
        });
        AddButton("Give Auto Gacha Gifts", (button) =>
        {
            StartCoroutine(DebugRequestCR<GiveAutoGachaGiftsRequest, GiveAutoGachaGiftsResponse>(button, "debug/giveautogachagifts"));
        });

        AddButton("Give Friend Invite", (button) =>
        {
            StartCoroutine(DebugRequestCR<AddFriendInviteRequest, AddFriendInviteResponse>(button, "debug/addfriendinvite"));
        });

        AddButton("Unlock Missions", (button) =>
        {
            StartCoroutine(DebugRequestCR<UnlockAllMissionsRequest, UnlockAllMissionsResponse>(button, "debug/unlockallmissions"));
        });

        AddButton("Rank Up", (button) =>
        {
            StartCoroutine(DebugRequestCR<LevelUpRequest, LevelUpResponse>(button, "debug/levelup"));
        });

        AddButton("Share External", obj =>
        {
            ShareExternalManager.Instance().ShareGamer();
        });

        AddButton("Upgrade Hero Inventory Cap", button =>
        {
            StartCoroutine(DebugRequestCR<IncreaseHeroMaxRequest, IncreaseHeroMaxResponse>(button, "debug/increaseheromax"));
        });

        AddButton("Clear All Tutorial States", (button) =>
        {
            StartCoroutine(DebugRequestCR<ClearAllTutorialStatesRequest, ClearAllTutorialStatesResponse>(button, "debug/clearalltutorialstates"));
        });

        AddButton("Reset PopupMessages", (button) =>
        {
            StartCoroutine(DebugRequestCR<ClearPopupMessagesBlacklistRequest, ClearAllTutorialStatesResponse>(button, "debug/clearpopupmessagesblacklist"));
        });

        // Pushes the same modal the playtest flow uses but leaves
        // shouldRestartAfterNameChangeModal unchanged, so closing it only dismisses it.
        AddButton("Change Username", (button) =>
        {
            var model = new ChangePlayerDisplayModel();
            Singleton<ModalManager>.instance.PushModal(model);
        });

        AddButton("Deplete Stamina", (button) =>
        {
            StartCoroutine(DebugRequestCR<DepleteStaminaRequest, DepleteStaminaResponse>(button, "debug/depletestamina"));
        });

        AddButton("Fill Active Leaderboard Divisions", (button) =>
        {
            StartCoroutine(DebugRequestCR<FillActiveLeaderboardDivisionsRequest, FillActiveLeaderboardDivisionsResponse>(button, "debug/fillactiveleaderboarddivisions"));
        });

        AddButton("Fill Active Leaderboard Leagues", (button) =>
        {
            StartCoroutine(DebugRequestCR<FillActiveLeaderboardLeaguesRequest, FillActiveLeaderboardLeaguesResponse>(button, "debug/fillactiveleaderboardleagues"));
        });

        AddButton("Reset Leaderboard Progress", (button) =>
        {
            StartCoroutine(DebugRequestCR<ResetLeaderboardProgressRequest, ResetLeaderboardProgressResponse>(button, "debug/resetleaderboardprogress"));
        });

        AddButton("Unclaim Leaderboard Rewards", (button) =>
        {
            StartCoroutine(DebugRequestCR<UnclaimLeaderboardRewardsRequest, UnclaimLeaderboardRewardsResponse>(button, "debug/unclaimleaderboardrewards"));
        });

        AddButton("Debug BundleManager", (obj) =>
        {
            Singleton<BundleManager>.instance.PrintStateOfManager();
        });

        AddButton("Watch Ad Video", OnAdVideoTapped);

        // Sends the test push only when remote notifications are allowed. Otherwise it shows an
        // alert whose OK pops the current scene.
        AddButton("Test Push Notification", button =>
        {
            if (NotificationManager.Instance().remoteNotificationsAllowed)
            {
                StartCoroutine(SendTestPushNotification(button));
            }
            else
            {
                ErrorPopup.ShowAlertOne("Please Register for Push Notifications", "Settings->Register for Push", "OK", buttonIndex =>
                {
                    Singleton<SceneManager>.instance.PopScene();
                });
            }
        });

        AddButton("Test System Chat", button =>
        {
            StartCoroutine(DebugRequestCR<SendTestSystemChatRequest, SendTestSystemChatResponse>(button, "debug/sendtestsystemchat"));
        });

        AddButton("Reset Messages", button =>
        {
            StartCoroutine(DebugRequestCR<UnclaimAdminMessagesRequest, UnclaimAdminMessagesResponse>(button, "debug/unclaimadminmessages"));
        });

        AddButton("Ally Missions", OnDebugAllyMissionsPressed);
        AddButton("Reset Account", OnResetAccountTapped);
        AddButton("Fresh Install", OnFreshInstallTapped);

        // Moves the player's last activity into the past by the configured resting minutes, using
        // the device's UTC clock. For example, 30 minutes at 12:10:45 gives 11:40:45. Each
        // component is narrowed to short or sbyte, which holds a year and every calendar or clock
        // field, and the last argument is 0. OnForceInactiveCR then sends the timestamp and quits.
        AddButton("Force Resting", (o) =>
        {
            int inactiveMinutes = ConfigManager.Data.Settings.SocialRestingMinutes;
            System.DateTime now = System.DateTime.UtcNow;
            System.DateTime pastTimestamp = now.AddMinutes(-inactiveMinutes);
            DateTimeUTC dateTime = new DateTimeUTC((short)pastTimestamp.Year, (sbyte)pastTimestamp.Month, (sbyte)pastTimestamp.Day, (sbyte)pastTimestamp.Hour, (sbyte)pastTimestamp.Minute, (sbyte)pastTimestamp.Second, 0L);
            StartCoroutine(OnForceInactiveCR(dateTime));
        });

        // Same as Force Resting, but the offset comes from the asleep-minutes setting.
        AddButton("Force Asleep", (o) =>
        {
            int inactiveMinutes = ConfigManager.Data.Settings.SocialAsleepMinutes;
            System.DateTime now = System.DateTime.UtcNow;
            System.DateTime pastTimestamp = now.AddMinutes(-inactiveMinutes);
            DateTimeUTC dateTime = new DateTimeUTC((short)pastTimestamp.Year, (sbyte)pastTimestamp.Month, (sbyte)pastTimestamp.Day, (sbyte)pastTimestamp.Hour, (sbyte)pastTimestamp.Minute, (sbyte)pastTimestamp.Second, 0L);
            StartCoroutine(OnForceInactiveCR(dateTime));
        });

        // Same as Force Resting, but the offset comes from the inactive-minutes setting.
        AddButton("Force Inactive", (o) =>
        {
            int inactiveMinutes = ConfigManager.Data.Settings.SocialInactiveMinutes;
            System.DateTime now = System.DateTime.UtcNow;
            System.DateTime pastTimestamp = now.AddMinutes(-inactiveMinutes);
            DateTimeUTC dateTime = new DateTimeUTC((short)pastTimestamp.Year, (sbyte)pastTimestamp.Month, (sbyte)pastTimestamp.Day, (sbyte)pastTimestamp.Hour, (sbyte)pastTimestamp.Minute, (sbyte)pastTimestamp.Second, 0L);
            StartCoroutine(OnForceInactiveCR(dateTime));
        });

        // The label shows the flag's state when the layout is built. OnStartOneHpBattleTapped
        // flips the flag and rewrites the label using the same wording, so the two texts must stay
        // identical.
        AddButton((PELDENOR.Constants.startBattleWithOnlyOneHealth ? "TURN OFF" : "TURN ON") + " start 1 HP battle", OnStartOneHpBattleTapped);
        AddButton((PELDENOR.Constants.drawBattleFPS ? "TURN OFF" : "TURN ON") + " Battle FPS", OnDrawBattleFPSTapped);

        // The title formats the running counter with N0, so a count of 1234 shows as "Toast
        // #1,234" where the culture groups with commas. The body is the time from
        // ServerTimeManager, not the device clock.
        AddButton("Local Toast", (o) =>
        {
            System.DateTime utc = Singleton<ServerTimeManager>.instance.GetUTC();
            var localToastInfo = new ChromeController.ToastInfo()
            {
                title = string.Format("Toast #{0:N0}", toastCount++),
                body = string.Format("Body: {0}", utc.ToString("yyyy/MM/dd HH:mm:ss")),
            };

            Singleton<ChromeManager>.instance.chrome.QueueLocalToast(localToastInfo);
        });

        // When the player has raid bosses, the toast describes the first one. Its rarity supplies
        // the avatar frame and its hero asset supplies the portrait path and bundle. The level is
        // shown plus one, so a stored Level of 0 reads "Lv 1". The raid boss itself is passed as
        // buttonParam for the JOIN callback.
        AddButton("Raid Toast", (o) =>
        {
            Player player = ProfileManager.Player;
            if (player.RaidBosses != null && player.RaidBosses.Count > 0)
            {
                var raidBoss = player.RaidBosses[0];
                var rarity = ConfigManager.Data.RaidBossRarities[raidBoss.ConfigRaidBoss.RaidBossRarityId];
                var heroAsset = ConfigManager.Data.HeroAssets[raidBoss.ConfigRaidBoss.HeroAssetId];

                var raidBossToastInfo = new ChromeController.RaidBossToastInfo
                {
                    spriteAssetId = rarity.AvatarFrameId,
                    portraitAssetPath = heroAsset.PortraitAssetPath,
                    portraitBundleId = heroAsset.BundleId,
                    body = string.Format("Lv {0}: {1} is here", raidBoss.Level + 1, raidBoss.ConfigRaidBoss.Display),
                    excludeScenes = new Scene[] { Scene.BattleTraversal, Scene.MissionSuccess, Scene.LoadingScreen },
                    buttonParam = raidBoss,
                    buttonText = "JOIN!",
                    showButton = true,
                };

                // The callback gets back the buttonParam set above as an object and casts it with
                // as. If that value is not a RaidBoss, the details model receives a null boss.
                raidBossToastInfo.buttonCallback = obj2 =>
                {
                    var toastRaidBoss = obj2 as RaidBoss;
                    var args = new RaidBossDetailsModel
                    {
                        raidBossInstance = new RaidBossObservable(toastRaidBoss, null)
                    };
                    Singleton<DORTATIA.SceneManager>.instance.PushScene(args);
                };

                Singleton<ChromeManager>.instance.chrome.QueueLocalToast(raidBossToastInfo);
            }
            else
            {
                // Fallback when the player has no raid bosses: a numbered toast with an EXIT
                // button that only writes to the log.
                System.DateTime utc = Singleton<ServerTimeManager>.instance.GetUTC();
                var raidBossToastInfo = new ChromeController.RaidBossToastInfo()
                {
                    title = string.Format("Toast #{0:N0}", toastCount++),
                    body = string.Format("Body: {0}", utc.ToString("yyyy/MM/dd HH:mm:ss")),
                    showButton = true,
                    buttonText = "EXIT",
                    buttonCallback = obj2 =>
                    {
                        Debug.Log("Exit pressed");
                    },
                };
                Singleton<ChromeManager>.instance.chrome.QueueLocalToast(raidBossToastInfo);
            }
           
        });

        // Keeps a blocking spinner up for five seconds through SpinForSeconds, with no server
        // call.
        AddButton("Spin 5 Sec", (obj) =>
        {
            SpinForSeconds(5.0f);
        });

        // The DPI button is a serialized scene object, not one made by AddButton, so it is wired
        // here directly. Its handler reads dpiInputField.
        dpiChangeButton.GetOrAddComponent<DarkenButton>().Setup(OnDpiButtonTapped);


        yield break;
    }

    #endregion

    /// <summary>
    /// Runs when any modal closes. It restarts only when both the playtest flag is set and the
    /// closing modal is the name-change controller. The flag is cleared first, so a later close of
    /// the same modal does not prompt again.
    /// </summary>
    public override IEnumerator ModalDidDisappear(IModalController modal)
    {
        if (shouldRestartAfterNameChangeModal && modal.GetName().Equals(ChangePlayerDisplayController.controllerName))
        {
            shouldRestartAfterNameChangeModal = false;
            RestartForPlaytest();
        }
        yield break;
    }

    /// <summary>
    /// Instantiates the alternating prefab and parents it with worldPositionStays false, so it
    /// takes its position from the grid and not from the prefab's world placement. The label is
    /// capped at font size 11. The wrapper ignores the argument DarkenButton passes and calls the
    /// callback with the button captured here. That is why handlers declared with an object
    /// parameter can cast it to DarkenButton.
    /// </summary>
    void AddButton(string buttonText, Action<DarkenButton> callback)
    {
        GameObject prefab = (buttonCount % 2 == 0) ? buttonRed : buttonBrown;
        var instance = Instantiate(prefab);
        instance.transform.SetParent(gridLayout.transform, false);
        var tmpro = instance.GetComponentInChildren<TextMeshProUGUI>();
        tmpro.text = buttonText;
        tmpro.fontSizeMax = 11f;
        var button = instance.GetOrAddComponent<DarkenButton>();
        button.Setup(buttonObject => { callback(button); });
        ++buttonCount;
    }

    void OnBackButtonPressed(object param)
    {
        DORTATIA.SceneManager.instance.PopScene();
    }

    #region generic debug request
    /// <summary>
    /// Shared server call for debug buttons: a spinner is requested before the request is queued
    /// and released after WaitForResponse sees done. The response body is not read here.
    /// Overlapping presses each get their own spinner and request.
    /// </summary>
    IEnumerator DebugRequestCR<RequestType, ResponseType>(DarkenButton button, string url)
        where RequestType : TBase, new()
        where ResponseType : TBase, new()
    {
        var spinner = ChromeManager.instance.RequestSpinner();
        var request = new Request { url = url, payload = new RequestType() };
        yield return StartCoroutine(WaitForResponse(ThriftServer.instance.QueueRequest<ResponseType>(request)));
        ChromeManager.instance.SpinnerDone(spinner);
    }

    /// <summary>
    /// Same flow as the overload above, but it sends the caller's payload, which is needed for
    /// requests with fields such as the currency id and amount.
    /// </summary>
    IEnumerator DebugRequestCR<RequestType, ResponseType>(DarkenButton button, string url, RequestType payload)
        where RequestType : TBase, new()
        where ResponseType : TBase, new()
    {
        var spinner = ChromeManager.instance.RequestSpinner();
        var request = new Request { url = url, payload = payload };
        yield return StartCoroutine(WaitForResponse(ThriftServer.instance.QueueRequest<ResponseType>(request)));
        ChromeManager.instance.SpinnerDone(spinner);
    }
    #endregion

    /// <summary>
    /// Builds the request only when notification registration is complete and the token is
    /// non-empty. In any other case the coroutine ends at once with no spinner and no message.
    /// DelaySeconds is sent as 6.
    /// </summary>
    IEnumerator SendTestPushNotification(DarkenButton button)
    {
        SendTestPushNotificationRequest request = null;
        string token = NotificationManager.Instance().gcmToken;
        if (NotificationManager.Instance().registrationState == NotificationManager.RegistrationState.RegisterCompleted && !string.IsNullOrEmpty(token))
        {
            request = new SendTestPushNotificationRequest()
            {
                GoogleRegistrationId = token,
                DelaySeconds = 6
            };
        }

        if (request != null)
        {
            var urlRequest = new Request { url = "debug/sendtestpushnotification", payload = request };
            var spinner = ChromeManager.instance.RequestSpinner();
            yield return StartCoroutine(WaitForResponse(ThriftServer.instance.QueueRequest<SendTestPushNotificationResponse>(urlRequest)));
            ChromeManager.instance.SpinnerDone(spinner);
        }
    }

    void OnRegisterPushPressed(DarkenButton button)
    {
        StartCoroutine(RegisterPush());
    }

    /// <summary>
    /// Starts remote-notification registration and polls the tracker once per frame until it
    /// reports done. The outcome is not inspected.
    /// </summary>
    IEnumerator RegisterPush()
    {
        NotificationManager.RegistrationTracker tracker = NotificationManager.Instance().RegisterForRemoteNotifications();

        while (!tracker.done)
        {
            yield return null;
        }
    }

    void OnDebugAllyMissionsPressed(DarkenButton button)
    {
        DebugAllyMissionsModel eventDebugModel = new DebugAllyMissionsModel();
        Singleton<DORTATIA.SceneManager>.instance.PushScene(eventDebugModel);
    }

    void OnChangeDisplayPressed(DarkenButton button)
    {
        var model = new ChangePlayerDisplayModel();
        Singleton<ModalManager>.instance.PushModal(model);
    }

    void OnFreshInstallTapped(DarkenButton button)
    {
        StartCoroutine(FreshInstallCR());
    }

    /// <summary>
    /// PlayerPrefs are wiped before the server reset starts. The server reset, the local auth token
    /// reset and two half-second pauses then run in order under one spinner. The closing alert
    /// quits the application, and Unity ignores Application.Quit in the editor.
    /// </summary>
    IEnumerator FreshInstallCR()
    {
        PlayerPrefs.DeleteAll();
        var spinner = ChromeManager.instance.RequestSpinner(0f, "Resetting to Fresh Install");
        yield return StartCoroutine(AuthManager.instance.DebugResetAccount());
        yield return new WaitForSeconds(0.5f);
        AuthManager.instance.deviceAuthToken.ResetAuthToken();
        yield return new WaitForSeconds(0.5f);
        ChromeManager.instance.SpinnerDone(spinner);
        ErrorPopup.ShowAlertOne("Reset to Fresh Install", "Press Ok to exit game.", "OK", buttonIndex =>
        {
            Application.Quit();
        });
    }

    /// <summary>
    /// Sends the back-dated timestamp to the set-inactive endpoint. Once the response is done, the
    /// app quits immediately with no prompt.
    /// </summary>
    IEnumerator OnForceInactiveCR(DateTimeUTC utc)
    {
        var spinner = ChromeManager.instance.RequestSpinner();
        var request = new Request { url = "debug/setinactive", payload = new SetInactiveRequest(utc) };
        yield return StartCoroutine(WaitForResponse(ThriftServer.instance.QueueRequest<SendTestPushNotificationResponse>(request)));
        ChromeManager.instance.SpinnerDone(spinner);
        Application.Quit();
    }

    void OnResetAccountTapped(DarkenButton button)
    {
        StartCoroutine(ResetAccountCR());
    }

    /// <summary>
    /// Unlike the fresh-install flow, this keeps PlayerPrefs and the device auth token, and it
    /// restarts the app instead of quitting.
    /// </summary>
    IEnumerator ResetAccountCR()
    {
        var spinner = ChromeManager.instance.RequestSpinner(0f, "Resetting Account");
        yield return StartCoroutine(AuthManager.instance.DebugResetAccount());
        yield return new WaitForSeconds(0.5f);
        ChromeManager.instance.SpinnerDone(spinner);
        ErrorPopup.ShowAlertOne("Account Reset", "Press Ok to restart game.", "OK", buttonIndex =>
        {
            ModalManager.instance.PopModal();
            ChromeManager.instance.RestartApp("Restarting Game", string.Empty);
        });
    }

    /// <summary>
    /// Only the first recurring product is considered. If there are none, or the first one is
    /// already active, the tap does nothing and shows no message.
    /// </summary>
    void OnGiveGemsPass(DarkenButton button)
    {
        List<StoreProduct> gemsPassProducts = RecurringProductUtil.GetRecurringStoreProducts();
        if (gemsPassProducts.Count > 0)
        {
            // always pick the first.
            StoreProduct product = gemsPassProducts[0];
            bool isActive = RecurringProductUtil.IsProductActive(product.StoreProductId);
            if (!isActive)
            {
                StartCoroutine(RequestGiveGemsPass(gemsPassProducts[0].StoreProductId));
            }
        }
    }

    /// <summary>
    /// Sends a purchase with only the editor payload filled and the platform and currency payloads
    /// null. It sets a 10-second custom timeout and uses QueueRequestWithErrors. It polls done
    /// itself, then hides the spinner without reading the response.
    /// </summary>
    IEnumerator RequestGiveGemsPass(string storeProductId)
    {
        var spinner = ChromeManager.instance.RequestSpinner(title: "Gems Pass");
        PurchaseItemPayloadEditor editorPurchase = new PurchaseItemPayloadEditor()
        {
            StoreProductId = storeProductId,
        };

        PurchaseItemRequest purchaseItemPayload = new PurchaseItemRequest()
        {
            EditorPayload = editorPurchase,
            ApplePayload = null,
            GooglePayload = null,
            CurrencyPayload = null,
        };
        var request = new Request { url = "iap/purchase", payload = purchaseItemPayload, hasCustomTimeout = true, customTimeout = 10f };
        var response = ThriftServer.instance.QueueRequestWithErrors<PurchaseItemResponse>(request);
        while (!response.done)
        {
            yield return null;
        }
        ChromeManager.instance.SpinnerDone(spinner);
    }

    /// <summary>
    /// param is the DarkenButton that AddButton passes, so the cast holds for the button built in
    /// SetupLayout. The static flag is flipped, and the label is rewritten to the text SetupLayout
    /// would now produce.
    /// </summary>
    void OnStartOneHpBattleTapped(object param)
    {
        DarkenButton button = (DarkenButton)param;
        PELDENOR.Constants.startBattleWithOnlyOneHealth = !PELDENOR.Constants.startBattleWithOnlyOneHealth;
        var tmpro = button.GetComponentInChildren<TextMeshProUGUI>();
        tmpro.text = (PELDENOR.Constants.startBattleWithOnlyOneHealth ? "TURN OFF" : "TURN ON") + " start 1 HP battle";
    }

    /// <summary>
    /// Same toggle-and-relabel pattern as the one-HP handler, but for the battle FPS flag. The text
    /// must match the SetupLayout label.
    /// </summary>
    void OnDrawBattleFPSTapped(object param)
    {
        DarkenButton button = (DarkenButton)param;
        PELDENOR.Constants.drawBattleFPS = !PELDENOR.Constants.drawBattleFPS;
        var tmpro = button.GetComponentInChildren<TextMeshProUGUI>();
        tmpro.text = (PELDENOR.Constants.drawBattleFPS ? "TURN OFF" : "TURN ON") + " Battle FPS";
    }

    /// <summary>
    /// Plays an ad video only when AdManager reports one available. Otherwise it shows an alert
    /// whose OK pops the top modal.
    /// </summary>
    void OnAdVideoTapped(object param)
    {
        if (AdManager.instance.IsAdColonyVideoAvailable())
        {
            StartCoroutine(AdManager.instance.ShowAdColonyVideo(null));
        }
        else
        {
            ErrorPopup.ShowAlertOne("Ad Video Not Available", "Please try again later.", "OK", buttonIndex =>
            {
                ModalManager.instance.PopModal();
            });
        }
    }

    void OnDpiButtonTapped(object param)
    {
        if (dpiInputField.text == null || string.IsNullOrEmpty(dpiInputField.text.Trim()))
        {
            return;
        }

        NWEventSystem.instance.eventSystem.pixelDragThreshold = UnityEngine.Mathf.RoundToInt((float)System.Convert.ToDouble(dpiInputField.text) * Screen.dpi);
    }

    /// <summary>
    /// After the reset response is done and a half-second pause, the flag is set before the modal
    /// is pushed. ModalDidDisappear must see it set when this modal closes in order to show the
    /// restart prompt.
    /// </summary>
    IEnumerator RequestPlaytestReset()
    {
        var spinner = ChromeManager.instance.RequestSpinner(title: "Playtest Reset");
        var request = new Request { url = "debug/resetplaytestgamestate", payload = new ResetPlaytestGameStateRequest() };
        var resp = ThriftServer.instance.QueueRequest<ResetPlaytestGameStateResponse>(request);

        while (!resp.done)
        {
            yield return null;
        }
        yield return new WaitForSeconds(0.5f);
        ChromeManager.instance.SpinnerDone(spinner);

        shouldRestartAfterNameChangeModal = true;
        var newModel = new ChangePlayerDisplayModel();
        Singleton<ModalManager>.instance.PushModal(newModel);
    }

    /// <summary>
    /// Shows the final playtest prompt. OK pops the alert modal and restarts the app.
    /// </summary>
    private void RestartForPlaytest()
    {
        ErrorPopup.ShowAlertOne("Account Ready for Playtest", "Press Ok to restart game.", "OK", buttonIndex =>
        {
            ModalManager.instance.PopModal();
            ChromeManager.instance.RestartApp("Restarting Game", string.Empty);
        });
    }

    /// <summary>
    /// Hands the running WaitSeconds coroutine to ChromeManager, which keeps its spinner tied to
    /// that coroutine.
    /// </summary>
    void SpinForSeconds(float seconds)
    {
        ChromeManager.instance.SpinnerWaitForCoroutine(StartCoroutine(WaitSeconds(seconds)), 0f, "Spinning...");
    }

    IEnumerator WaitSeconds(float seconds)
    {
        yield return new WaitForSeconds(seconds);
    }

    /// <summary>
    /// Waits one frame per iteration until the response reports done. It has no timeout of its own,
    /// so callers wait for as long as done stays false.
    /// </summary>
    IEnumerator WaitForResponse(ThriftServer.BaseResponse response)
    {
        while (!response.done)
        {
            yield return 0;
        }
    }

}
