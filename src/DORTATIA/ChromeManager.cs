using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnitySceneManager = UnityEngine.SceneManagement.SceneManager;
using LoadSceneMode = UnityEngine.SceneManagement.LoadSceneMode;

namespace DORTATIA
{
    /// <summary>
    /// The app-wide interface around every scene. Start-up waits for isInitialized before it goes
    /// past the session.
    /// </summary>
    public class ChromeManager : Singleton<ChromeManager>
    {
        /// <summary>
        /// The scene holding the chrome; its root is the ChromeController.
        /// </summary>
        private const string CHROME_SCENE = "Chrome";

        public bool isInitialized { get; private set; }

        /// <summary>
        /// The chrome scene's root; null until the scene has loaded.
        /// </summary>
        public ChromeController chrome { get; private set; }

        public ChromeCardManager cards
        {
            get { return chrome.cards; }
        }

        public NavigationBar NavigationBar
        {
            get { return chrome.navigationBar; }
        }

        /// <summary>
        /// Loads the chrome scene; start-up goes on once the load is done.
        /// </summary>
        private IEnumerator Start()
        {
            yield return UnitySceneManager.LoadSceneAsync(CHROME_SCENE, LoadSceneMode.Additive);
            isInitialized = true;
        }

        /// <summary>
        /// Called by the chrome scene's controller as it loads; the chrome then stays across scenes.
        /// </summary>
        public void RegisterChrome(ChromeController chromeController)
        {
            chrome = chromeController;
            DontDestroyOnLoad(chromeController.gameObject);
        }

        /// <summary>
        /// The navigation bar set to the layout (None hides it), for the screen named by context.
        /// </summary>
        public NavigationBar NavigationBarForLayout(NavigationBarLayout layout, string context)
        {
            chrome.navigationBar.SetLayout(layout, context);
            return chrome.navigationBar;
        }

        /// <summary>
        /// The tabs of the navigation bar of a player outside a guild, in their order on the bar.
        /// </summary>
        public enum NoGuildSegmentedBar
        {
            Search,
            Create
        }

        private static readonly DORTATIA.Config.LocalizedString NO_GUILD_SEARCH = DORTATIA.Config.LocalizedString.Create("GUILD_SEGMENT_SEARCH", "SEARCH");
        private static readonly DORTATIA.Config.LocalizedString NO_GUILD_CREATE = DORTATIA.Config.LocalizedString.Create("GUILD_SEGMENT_CREATE", "CREATE");

        /// <summary>
        /// The navigation bar as the search and create tabs of a player outside a guild, the
        /// selected one lit; tapping the other puts its scene in place of the one on top.
        /// </summary>
        public void SetToNoGuildSegmentedBar(string context, NoGuildSegmentedBar selected)
        {
            SegmentedBar segments = NavigationBarForLayout(NavigationBarLayout.SegmentedBar, context).segmentedBar;
            segments.buttonCount = 2;
            segments.SetButtonText(NO_GUILD_SEARCH, NO_GUILD_CREATE);
            segments.selectedIndex = (int)selected;
            for (int i = 0; i < segments.buttons.Length; i++)
            {
                NoGuildSegmentedBar segment = (NoGuildSegmentedBar)i;
                segments.buttons[i].darkenButton.Setup(delegate
                {
                    if (segment != selected)
                    {
                        SceneModel model = segment == NoGuildSegmentedBar.Search ? (SceneModel)new GuildSearchSceneModel(true) : new GuildCreateEditSceneModel(null, true);
                        List<SceneRecord> records = new List<SceneRecord>(Singleton<SceneManager>.instance.navigationStack);
                        if (records.Count > 0)
                        {
                            records.RemoveAt(records.Count - 1);
                        }
                        records.Add(new SceneRecord(model));
                        Singleton<SceneManager>.instance.LoadSceneRecordStack(records);
                    }
                });
            }
        }

        /// <summary>
        /// The tabs of the navigation bar of the team screens, in their order on the bar.
        /// </summary>
        public enum TeamSegmentedBar
        {
            Team
        }

        private static readonly DORTATIA.Config.LocalizedString TEAM_SEGMENT_TEAM = DORTATIA.Config.LocalizedString.Create("TEAM_SEGMENT_TEAM", "TEAMS");

        /// <summary>
        /// The navigation bar as the tabs of the team screens, the selected one lit.
        /// </summary>
        public void SetToTeamSegmentedBar(string context, TeamSegmentedBar selected)
        {
            SegmentedBar segments = NavigationBarForLayout(NavigationBarLayout.SegmentedBar, context).segmentedBar;
            segments.buttonCount = 1;
            segments.SetButtonText(TEAM_SEGMENT_TEAM);
            segments.selectedIndex = (int)selected;
        }

        /// <summary>
        /// Shows the navigation bar again while it serves the screen named by context.
        /// </summary>
        public void SetNavigationBarVisible(string context)
        {
            if (chrome.navigationBar.context == context)
            {
                chrome.navigationBar.gameObject.SetActive(chrome.navigationBar.layout != NavigationBarLayout.None);
            }
        }

        /// <summary>
        /// Shows the spinner once delay seconds have passed, until SpinnerDone gets the request back.
        /// </summary>
        public WaitSpinner.Request RequestSpinner(float delay = 0f, string title = null)
        {
            return chrome.waitSpinner.AddRequest(delay, title);
        }

        public void SpinnerDone(WaitSpinner.Request request)
        {
            chrome.waitSpinner.RemoveRequest(request);
        }

        /// <summary>
        /// Drops every spinner request.
        /// </summary>
        public void ClearSpinner()
        {
            chrome.waitSpinner.Clear();
        }

        /// <summary>
        /// Shows the spinner while the coroutine runs.
        /// </summary>
        public void SpinnerWaitForCoroutine(Coroutine coroutine, float delay, string title)
        {
            StartCoroutine(SpinnerWaitForCoroutineCR(coroutine, RequestSpinner(delay, title)));
        }

        private IEnumerator SpinnerWaitForCoroutineCR(Coroutine coroutine, WaitSpinner.Request request)
        {
            yield return coroutine;
            SpinnerDone(request);
        }

        /// <summary>
        /// Starts the app over from its first scene, with the spinner showing the title: every
        /// modal and the navigation stack are dropped.
        /// </summary>
        public void RestartApp(string title, string message)
        {
            RequestSpinner(0f, title);
            Debug.Log(string.Format("Restarting: {0} {1}", title, message));
            Singleton<ModalManager>.instance.ClearAllModals();
            Singleton<SceneManager>.instance.navigationStack.Clear();
            UnitySceneManager.LoadScene(0);
        }
    }
}
