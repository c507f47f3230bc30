/*
 * Modal that lets the player page through their teams and pick one. SetupAssetDependencies builds
 * the team list and queues assets for the header and every hero. SetupLayout then wires the
 * buttons, installs the header, makes one page per team and jumps to the default team.
 * OnPagingIndicatorUpdated refreshes the name, stats, leader skill and select button for a page;
 * it runs on each paging change and on every frame of the scale animations. Select and close call
 * the model's callbacks before popping the modal.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA;

public class TeamSelectorModalController : ModalController<TeamSelectorModalModel> {
	/// <summary>
	/// Created in SetupAssetDependencies; SetupTeamSection and OnPagingIndicatorUpdated index into
	/// it, so they depend on that step running first.
	/// </summary>
	TeamUtil teamUtil;
	/// <summary>
	/// The page kept in view during the scale animations, captured from the paging indicator on
	/// close, select and back.
	/// </summary>
	int focusedPage;

	public RectTransform popup;
	public RectTransform mainPanel;
	public GameObject headerSection;
	public GameObject teamSection;
	public HorizontalPaginatedScrollRect teamScrollRect;
	public RectTransform teamContainer;
	public TeamStats teamStats;
	public HeroCard teamLeaderSkillRoot;
	public TMPro.TextMeshProUGUI teamLeaderSkillDisplay;
	public TMPro.TextMeshProUGUI teamLeaderSkillDescription;
	public GameObject teamNameRoot;
	public RectTransform teamContainerSizer;
	public RectTransform[] selectButtonPaddings;
	public GameObject teamPowerTextObj;
	public GameObject closeButton;
	public GameObject selectButton;

	static DORTATIA.Config.LocalizedString TEAM_LEADER_SKILL_DISPLAY_FORMAT = DORTATIA.Config.LocalizedString.Create("TEAM_LEADER_SKILL_DISPLAY_FORMAT", "Leader Skill: {lskill}");
	static DORTATIA.Config.LocalizedString TEAM_LEADER_SKILL_DETAILS_FORMAT = DORTATIA.Config.LocalizedString.Create("TEAM_LEADER_SKILL_DETAILS_FORMAT", "{ldetails}");

	static DORTATIA.Config.LocalizedString TEAM_LEADER_TEAM_FORMAT = DORTATIA.Config.LocalizedString.Create("TEAM_LEADER_TEAM_FORMAT", "TEAM {0}");
	static DORTATIA.Config.LocalizedString TEAM_LEADER_SKILL_PROMPT = DORTATIA.Config.LocalizedString.Create("TEAM_LEADER_SKILL_PROMPT", "Leader Skill: ");
	static DORTATIA.Config.LocalizedString TEAM_LEADER_SKILL_NONE = DORTATIA.Config.LocalizedString.Create("TEAM_LEADER_SKILL_NONE", "Leader Skill: None");
	float ANIMATE_DURATION = .25f;
	/// <summary>
	/// A value of -1 holds back swipe analytics until the appear animation ends; after that it
	/// holds the last page reported.
	/// </summary>
	int analyticsTeamPageIndex = -1;

	private void Awake() {
		// The popup starts at zero scale so that AnimateControllerAppear can grow it to 1.
		popup.localScale = Vector3.zero;
		Singleton<ModalManager>.instance.RegisterModalController(this);
	}

	public override IEnumerator SetupAssetDependencies() {
		teamUtil = new TeamUtil();

		if (model.headerAsset != null) {
			assetLoader.AddSync<GameObject>(model.headerAsset);
		}

		string heroId;

		// Heroes in the default team are queued first. The next loop skips that team by reference
		// and queues the rest, passing over empty slots.
		Team currentTeam = teamUtil.teamList[Singleton<UIPreferences>.instance.DefaultTeamIndex];
		var heroCard = Singleton<ChromeManager>.instance.chrome.heroCardMedium;

		foreach (string profileHeroId in currentTeam.HeroIds) {
			heroId = profileHeroId;

			if (DORTATIA.Profile.Player.IsStringValueEmpty(heroId)) {
				continue;
			}

			// The chrome's medium hero card serves here only to register each hero's assets with
			// assetLoader.
			heroCard.AssetsForHero(ProfileManager.Player.Heroes[heroId], assetLoader);
		}

		foreach (Team team in teamUtil.teamList) {
			if (team == currentTeam) {
				continue;
			}

			foreach (string profileHeroId in team.HeroIds) {
				heroId = profileHeroId;
				if (!DORTATIA.Profile.Player.IsStringValueEmpty(heroId)) {
					heroCard.AssetsForHero(ProfileManager.Player.Heroes[heroId], assetLoader);
				}
			}
		}
		yield break;
	}

	public override IEnumerator SetupLayout() {
		closeButton.GetOrAddComponent<DarkenButton>().Setup(OnCloseButtonPressed);
		selectButton.GetOrAddComponent<DarkenButton>().Setup(OnSelectButtonPressed);

		// The yields spread the layout work over several frames.
		yield return null;

		if (model.headerAsset != null) {
			headerSection.SetActive(true);
			// Loaded synchronously because SetupAssetDependencies queued it; a header asset takes
			// precedence over headerGameObject.
			GameObject headerAsset = assetLoader.GetSync<GameObject>(model.headerAsset);
			GameObject header = Instantiate(headerAsset);
			// The callback decides where the header goes; without one, the header fills
			// headerSection.
			if (model.headerSetupCallback != null) {
				model.headerSetupCallback(header, headerSection, assetLoader);
			} else {
				RectTransform rt = header.GetComponent<RectTransform>();
				rt.SetParentAndFill(headerSection.GetComponent<RectTransform>());
			}
		} else if (model.headerGameObject != null) {
			headerSection.SetActive(true);
			if (model.headerSetupCallback != null) {
				model.headerSetupCallback(model.headerGameObject, headerSection, assetLoader);
			} else {
				RectTransform rt = model.headerGameObject.GetComponent<RectTransform>();
				rt.SetParentAndFill(headerSection.GetComponent<RectTransform>());
			}
		} else {
			headerSection.SetActive(false);
		}

		yield return null;

		SetupTeamSection();

		yield return null;

		focusedPage = Singleton<UIPreferences>.instance.DefaultTeamIndex;
		teamScrollRect.GoToPage(Singleton<UIPreferences>.instance.DefaultTeamIndex, true);

		yield return null;
	}

	public override void BackButtonCallback() {
		// The page is saved before popping so the disappear animation keeps showing it.
		focusedPage = teamScrollRect.pagingIndicator.selectedPage;
		Singleton<ModalManager>.instance.PopModal();
	}

	public override IEnumerator AnimateControllerAppear(Transition transition) {
		// Scales from the current x scale to 1 over ANIMATE_DURATION, and only then starts
		// tracking swipes for analytics.
		yield return StartCoroutine(LerpLocalScale(popup, popup.localScale.x, 1f, ANIMATE_DURATION, PennerEasingFunctionType.BackEaseOut));
		analyticsTeamPageIndex = Singleton<UIPreferences>.instance.DefaultTeamIndex;
	}

	public override IEnumerator AnimateControllerDisappear(Transition transition) {
		yield return StartCoroutine(LerpLocalScale(popup, popup.localScale.x, 0f, ANIMATE_DURATION, PennerEasingFunctionType.CubicEaseIn));
	}

	private IEnumerator LerpLocalScale(Transform targetTransform, float from, float to, float duration, PennerEasingFunctionType easing) {
		PennerEasingFunctions.PennerEasingFunction ease = PennerEasingFunctions.GetFunction(easing);
		float startTime = Time.time;

		// Each frame re-pins the scroll to focusedPage and refreshes the texts, so the shown page
		// stays in place while the popup's scale changes.
		while (Time.time - startTime < duration) {
			float progress = (Time.time - startTime) / duration;
			// The eased progress in 0 to 1 interpolates between from and to; going from 0 to 1, an
			// eased 0.8 gives a scale of 0.8.
			float newScale = Util.Lerp(from, to, ease(progress, 0, 1f, 1f));
			targetTransform.localScale = new Vector3(newScale, newScale, newScale);
			teamScrollRect.GoToPage(focusedPage, true);
			OnPagingIndicatorUpdated(teamScrollRect.pagingIndicator, focusedPage);
			yield return null;
		}

		// The loop ends before progress reaches 1, so the exact final scale is set here.
		targetTransform.localScale = new Vector3(to, to, to);
		OnPagingIndicatorUpdated(teamScrollRect.pagingIndicator, focusedPage);
	}

	private void SetupTeamSection() {
		float selectButtonPaddingHeight = 0;
		// The height of the select button plus every padding rect is the space reserved below the
		// scroll area.
		selectButtonPaddingHeight += selectButton.GetComponent<RectTransform>().GetHeight();

		foreach (RectTransform rt in selectButtonPaddings) {
			selectButtonPaddingHeight += rt.GetHeight();
		}

		RectTransform teamScrollRectRect = teamScrollRect.GetComponent<RectTransform>();
		// The scroll rect keeps its bottom inset at 0 and loses the reserved height; 800 tall with
		// a 100 button and paddings of 20 and 30 leaves 650.
		teamScrollRectRect.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, 0, teamScrollRectRect.GetHeight() - selectButtonPaddingHeight);

				float extraPaddingForSelectButton = teamContainerSizer.GetHeight();
				var teamHLayoutGroup = teamContainer.GetComponent<HorizontalLayoutGroup>();
				// Bottom padding is container height minus top padding minus the sizer's height
				// plus the reserved height, rounded down.
				teamHLayoutGroup.padding.bottom = Mathf.FloorToInt(teamContainer.GetHeight() - teamHLayoutGroup.padding.top - extraPaddingForSelectButton + selectButtonPaddingHeight);
				
				List<Team> teams = teamUtil.teamList;
				// The first child is the page template. It gets a minimum width equal to the
				// container's width so that each page spans the view, and it is cloned once for
				// each further team.
				var containerChild = teamContainer.GetChild(0);
				var childLayout = containerChild.GetOrAddComponent<LayoutElement>();
				childLayout.minWidth = teamContainer.GetWidth();
				GameObject child = teamContainer.GetChild(0).gameObject;
		
				for (int i = 1; i < teams.Count; i++) {
					GameObject duplicate = Instantiate<GameObject>(child);
					duplicate.transform.SetParent(teamContainer, false);
				}
		
				// Child i shows team i, which relies on the clones being added in order after the
				// template.
				for (int i = 0; i < teams.Count; i++) {
					Team team = teams[i];
		
					TeamHeroCardView teamHeroCardView = teamContainer.GetChild(i).GetComponentInChildren<TeamHeroCardView>();
					teamHeroCardView.LoadWithTeam(team, assetLoader);
				}

		teamScrollRect.pagingIndicator.pageCount = teams.Count;
		teamScrollRect.pagingIndicator.selectedPage = 0;
		teamScrollRect.UpdatePaginationInfo();
		teamScrollRect.pagingIndicator.Observers += OnPagingIndicatorUpdated;

		// With one team or none, the indicator is hidden and horizontal scrolling is turned off.
		if (teams.Count <= 1) {
			teamScrollRect.pagingIndicator.gameObject.SetActive(false);
		}

		if (!model.showTeamPower) {
			teamPowerTextObj.SetActive(false);
		}

		// Only a default of 0 is refreshed here; other defaults are refreshed by the appear
		// animation's calls using focusedPage.
		if (Singleton<UIPreferences>.instance.DefaultTeamIndex == 0) {
			selectButton.GetComponent<DarkenButton>().Disabled = teamUtil.GetTeam(0).EmptyTeam;
			OnPagingIndicatorUpdated(teamScrollRect.pagingIndicator, 0);
		}


		teamScrollRect.scrollRect.horizontal = teams.Count > 1;
		focusedPage = Singleton<UIPreferences>.instance.DefaultTeamIndex;
	}

	/// <summary>
	/// The designer's maximum font sizes are read once, so each refresh starts from them rather
	/// than from a size an earlier page shrank.
	/// </summary>
	private bool maxTextSizeFetched = false;
	private float maxLeaderTextSize;
	private float maxLeaderDescriptionTextSize;
	private float maxHelperTextSize;
	private float maxhelperDescriptionTextSize;
	private void OnPagingIndicatorUpdated(PagingIndicator indicator, int selectedPage) {
		if (!maxTextSizeFetched) {
			maxTextSizeFetched = true;
			maxLeaderTextSize = teamLeaderSkillDisplay.fontSizeMax;
			maxLeaderDescriptionTextSize = teamLeaderSkillDescription.fontSizeMax;
		}
		teamLeaderSkillDisplay.fontSizeMax = this.maxLeaderTextSize;
		teamLeaderSkillDescription.fontSizeMax = this.maxLeaderDescriptionTextSize;

		Team team = teamUtil.teamList[selectedPage];

		var teamDisplayText = teamNameRoot.GetComponentInChildren<TMPro.TextMeshProUGUI>();
		teamDisplayText.text = string.IsNullOrEmpty(team.Display) ? string.Format(TEAM_LEADER_TEAM_FORMAT, selectedPage + 1) : team.Display.ToUpper();

		teamStats.LoadWithTeam(team);

		var leaderHero = team.GetHeroAt(0, ProfileManager.Player.Heroes);

		// Both texts are set to their raw formats before the leader card's Setup. Afterwards, a
		// display still equal to the raw format or the bare prompt shows the None string, and an
		// unchanged description is cleared.
		teamLeaderSkillDisplay.text = TEAM_LEADER_SKILL_DISPLAY_FORMAT;
		teamLeaderSkillDescription.text = TEAM_LEADER_SKILL_DETAILS_FORMAT;
		teamLeaderSkillRoot.Setup(leaderHero, assetLoader, false);
		if (teamLeaderSkillDisplay.text.Equals(TEAM_LEADER_SKILL_DISPLAY_FORMAT) || teamLeaderSkillDisplay.text.Equals(TEAM_LEADER_SKILL_PROMPT)) {
			// text is null or empty, default to "None"
			teamLeaderSkillDisplay.text = TEAM_LEADER_SKILL_NONE;
		}
		if (teamLeaderSkillDescription.text.Equals(TEAM_LEADER_SKILL_DETAILS_FORMAT)) {
			teamLeaderSkillDescription.text = string.Empty;
		}

		// Both texts are capped at the smaller of their current sizes so that the two lines match.
		float min = Mathf.Min(teamLeaderSkillDisplay.fontSize, teamLeaderSkillDescription.fontSize);
		teamLeaderSkillDisplay.fontSizeMax = min;
		teamLeaderSkillDescription.fontSizeMax = min;

		// An empty team disables select only when the model asks for it.
		selectButton.GetComponent<DarkenButton>().Disabled = (team.EmptyTeam && model.disableButtonIfEmptyTeam);

		// A swipe is logged from the last reported page to the new one, and then that page becomes
		// the reference.
		if (analyticsTeamPageIndex >= 0 && selectedPage != analyticsTeamPageIndex) {
			Analytics.instance.NavigationButtonPress(
				model.scene.ToString (),
				"TeamViewSwipe",
				string.Format("{0}", analyticsTeamPageIndex),
				string.Format("{0}", selectedPage)
			);
			analyticsTeamPageIndex = selectedPage;
		}
   }

	private void OnCloseButtonPressed(object param) {
		focusedPage = teamScrollRect.pagingIndicator.selectedPage;
		if (model.closeCallback != null) {
			// Close passes null, while select passes the chosen page index.
			model.closeCallback(null);
		}
		Singleton<ModalManager>.instance.PopModal();
	}

	private void OnSelectButtonPressed(object param) {
		focusedPage = teamScrollRect.pagingIndicator.selectedPage;
		if (model.selectCallback != null) {
			model.selectCallback(focusedPage);
		}
		Singleton<ModalManager>.instance.PopModal();
	}
}
