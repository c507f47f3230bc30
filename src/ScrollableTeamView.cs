using System.Collections.Generic;
using UnityEngine;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// The player's teams side by side, one page each, swiped through a paginated scroll view. Each
/// page shows its team's hero and relic slots; taps on them come out of heroCardPressed and
/// relicCardPressed with the slot index. teamStats follows the page shown.
/// </summary>
public class ScrollableTeamView : MonoBehaviour
{
	public HorizontalPaginatedScrollRect paginatedScrollRect;
	public RectTransform pageContainer;
	/// <summary>
	/// One page: a TeamHeroCardView and, when relics are shown, a TeamRelicCardView.
	/// </summary>
	public GameObject pagePrefab;
	public TeamStats teamStats;
	public TeamCardPressedEvent heroCardPressed = new TeamCardPressedEvent();
	public TeamCardPressedEvent relicCardPressed = new TeamCardPressedEvent();

	private List<GameObject> pages = new List<GameObject>();
	private List<Team> teams = new List<Team>();
	private DORTATIA.Profile.Player player;
	private List<Scroll> scrolls;

	public PagingIndicator PagingIndicator
	{
		get { return paginatedScrollRect.pagingIndicator; }
	}

	/// <summary>
	/// Builds one page per team and shows selectedPage. Relics that do not work in the
	/// situationProvider's situations are dimmed; without one every relic counts. Interactable
	/// pages raise the card events. activity and userInfo are kept for the screens that pass them.
	/// </summary>
	public void SetupWithTeams(List<Team> teams, DORTATIA.Profile.Player player, List<Scroll> scrolls, IPvpActivity activity, ISituationProvider situationProvider, bool interactable, int selectedPage, object userInfo = null)
	{
		Recycle();
		this.teams = teams;
		this.player = player;
		this.scrolls = scrolls;

		foreach (var team in teams)
		{
			var page = Instantiate(pagePrefab);
			page.transform.SetParent(pageContainer, false);
			pages.Add(page);

			var heroView = page.GetComponentInChildren<TeamHeroCardView>(true);
			heroView.LoadWithHeroes(TeamHeroCardView.HeroesOf(team), interactable, true);
			heroView.heroCardPressed.AddListener(heroCardPressed.Invoke);

			var relicView = page.GetComponentInChildren<TeamRelicCardView>(true);
			if (relicView != null)
			{
				relicView.LoadWithRelics(TeamRelicCardView.RelicsOf(team, player), player, this, situationProvider != null, situationProvider);
				relicView.relicCardPressed.AddListener(relicCardPressed.Invoke);
			}
		}

		PagingIndicator.Observers -= OnPageChanged;
		PagingIndicator.Observers += OnPageChanged;
		PagingIndicator.pageCount = teams.Count;
		paginatedScrollRect.GoToPage(Mathf.Clamp(selectedPage, 0, Mathf.Max(0, teams.Count - 1)), true);
		OnPageChanged(PagingIndicator, PagingIndicator.selectedPage);
	}

	/// <summary>
	/// While the view is parked off screen its pages are hidden, so their cards cost nothing.
	/// </summary>
	public void OptimizeForOffscreen()
	{
		pageContainer.gameObject.SetActive(false);
	}

	public void OptimizeForOnscreen()
	{
		pageContainer.gameObject.SetActive(true);
	}

	/// <summary>
	/// Hands the pages' cards back and removes the pages.
	/// </summary>
	public void Recycle()
	{
		foreach (var page in pages)
		{
			foreach (var heroView in page.GetComponentsInChildren<TeamHeroCardView>(true))
			{
				heroView.Recycle();
			}
			Destroy(page);
		}
		pages.Clear();
		PagingIndicator.Observers -= OnPageChanged;
	}

	private void OnPageChanged(PagingIndicator indicator, int selectedPage)
	{
		if (teamStats != null && selectedPage < teams.Count)
		{
			teamStats.LoadWithTeam(teams[selectedPage], player, scrolls);
		}
	}
}
