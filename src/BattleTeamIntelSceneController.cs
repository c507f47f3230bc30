/*
 * Builds a scrollable team-intel screen by acting as the data source for a TableRect, with
 * sections for team stats, leader skills, relics and optionally scrolls. SetupLayout spawns a
 * pooled view for each leader hero, helper, relic and scroll, then waits a frame so their layout
 * can settle. It records each view's height, releases the view, and only then hands itself to the
 * table. The table calls the ITableDataSource methods with a section index, which is mapped
 * through the sections list to a SectionType, and reads the recorded items and sizes. Empty
 * sections show a footer text object instead of rows, and the stats view and footers are single
 * scene objects parked off screen rather than pooled.
 */
using System.Collections;
using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using Hero = DORTATIA.Profile.Hero;
using Relic = DORTATIA.Profile.Relic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BattleTeamIntelSceneController : SceneController<BattleTeamIntelSceneModel>, IStaticLocalizer, ITableDataSource
{
	/// <summary>
	/// Display order of the table's sections, so every section index the table passes is looked up
	/// here first; filled once in SetupLayout.
	/// </summary>
	List<SectionType> sections          = new List<SectionType>();
	/// <summary>
	/// Each item list is paired with the size list below it, index for index, so SizeForItem and
	/// Item must see the same count for a section.
	/// </summary>
	List<Hero>        leaderSkillItems  = new List<Hero>();
	List<Rect>        leaderSkillItemSizes = new List<Rect>();
	List<Relic>       relicItems        = new List<Relic>();
	List<Rect>        relicItemSizes    = new List<Rect>();
	List<Scroll>      scrollItems       = new List<Scroll>();
	List<Rect>        scrollItemSizes   = new List<Rect>();

	/// <summary>
	/// Equipped heroes plus the helper when one is set; passed to every view's Setup so buffs are
	/// shown against the full team.
	/// </summary>
	List<Hero> heroesOnTeam;

	public TableRect tableRect;

	// used to position pooled objects off screen so they can obtain their geomentric values before display no them
	Vector3 pooledObjectPosition;

	public GameObject sectionHeaderPrefab;
	ObjectPool        sectionHeaderObjectPool;
	/// <summary>
	/// One measured header size, shared by every section header.
	/// </summary>
	Rect              sectionHeaderSize;

	public TeamStats teamStatsView;
	/// <summary>
	/// The stats view is a single scene object reused as the only row of its section, not a pooled
	/// copy.
	/// </summary>
	Rect             teamStatsViewSize;

	public TextMeshProUGUI noLeaderEquipped;
	Rect                   noLeaderEquippedSize;

	public TeamBuffedLeaderSkillView skillViewPrefab;
	ObjectPool                       skillViewObjectPool;

	public TeamBuffedRelicView relicViewPrefab;
	ObjectPool                 relicViewObjectPool;

	public TeamBuffedScrollView scrollViewPrefab;
	ObjectPool                 scrollViewObjectPool;

	public TextMeshProUGUI noRelicEquipped;
	Rect                   noRelicEquippedSize;

	public TextMeshProUGUI noScrollEquipped;
	Rect                   noScrollEquippedSize;

	#region Scene Lifecycle

	/// <summary>
	/// Uses the player's first team with no helper, scrolls or activity, so relics go unfiltered
	/// and the scrolls section still shows because showScrollsSection defaults to true.
	/// </summary>
	override public SceneModel DebugSceneModel()
	{
		var player = ProfileManager.Player;

		return new BattleTeamIntelSceneModel {
			player = player,
			team = player.Teams[0],
		};
	}

	override public IEnumerator SetupLayout ()
	{
		Singleton<AudioManager>.instance.PlayNonBattleMusic();

		var navBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
		navBar.SetupNavigationItems(OnBackButtonPressed,
									LocalizedCardStrings.TEAM_INTEL,
									string.Empty);

		// Each pool is parented to mainPanel and its objects start inactive; views spawned from it
		// are moved under the table content before use.
		sectionHeaderObjectPool = ObjectPool.MakeFor(sectionHeaderPrefab)
											.WithInitialSize(count:3)
											.WithContainer(mainPanel)
											.MakeReady(resizeParticles: false, leaveActive: false);
		sectionHeaderSize = sectionHeaderPrefab.GetComponent<RectTransform>().rect;

		skillViewObjectPool = ObjectPool.MakeFor(skillViewPrefab.gameObject)
										.WithInitialSize(count:2)
										.WithContainer(mainPanel)
										.MakeReady(resizeParticles: false, leaveActive: false);

		relicViewObjectPool = ObjectPool.MakeFor(relicViewPrefab.gameObject)
									  .WithInitialSize(count:2)
									  .WithContainer(mainPanel)
									  .MakeReady(resizeParticles: false, leaveActive: false);

		scrollViewObjectPool = ObjectPool.MakeFor(scrollViewPrefab.gameObject)
										 .WithInitialSize(count:2)
										 .WithContainer(mainPanel)
										 .MakeReady(resizeParticles: false, leaveActive: false);

		teamStatsViewSize = teamStatsView.GetComponent<RectTransform>().rect;

		// Footer messages span the full panel width and take their text's preferred height.
		noLeaderEquippedSize  = new Rect(0, 0, mainPanel.GetWidth(), noLeaderEquipped.preferredHeight);
		noRelicEquippedSize   = new Rect(0, 0, mainPanel.GetWidth(), noRelicEquipped.preferredHeight);
		noScrollEquippedSize  = new Rect(0, 0, mainPanel.GetWidth(), noScrollEquipped.preferredHeight);

		// Reuses the header pool's off-screen spot so every parked object sits in the same place.
		pooledObjectPosition = sectionHeaderObjectPool.pooledObjectPosition;

		// move objects offscreen, out of the mask area. we need them present so that we can track their size
		teamStatsView.transform.position = pooledObjectPosition;
		noLeaderEquipped.transform.position = pooledObjectPosition;
		noRelicEquipped.transform.position = pooledObjectPosition;
		noScrollEquipped.transform.position = pooledObjectPosition;

		// The list is cleared before it is rebuilt, so sections are not repeated. Scrolls is added
		// last and only when the model asks for it.
		sections.Clear();
		sections.Add(SectionType.TeamStats);
		sections.Add(SectionType.LeaderSkills);
		sections.Add(SectionType.Relics);

		if (model.showScrollsSection) {
			sections.Add(SectionType.Scrolls);
		}

		//---------------
		// LEADER SKILLS
		//---------------
		var leaderHeroSkills = new List<KeyValuePair<Hero, TeamBuffedLeaderSkillView>>();
		// The helper is appended to the team list so that views compute buffs as if the helper
		// were on the team.
		var leaderHero = model.team.GetLeaderHero(model.player.Heroes);
		heroesOnTeam = model.team.GetEquippedHeroes(model.player.Heroes);
		if (model.helper != null)  { heroesOnTeam.Add(model.helper); }

		// The leader is added before the helper, so with both present, leader-skill index 0 is the
		// team leader and index 1 is the helper.
		if(leaderHero != null) {
			var leaderSkillView = skillViewObjectPool.SpawnObject(false).GetComponent<TeamBuffedLeaderSkillView>();
			leaderSkillView.transform.SetParent(tableRect.content, false);
			leaderSkillView.Setup(leaderHero, heroesOnTeam);
			leaderHeroSkills.Add(new KeyValuePair<Hero, TeamBuffedLeaderSkillView>(leaderHero, leaderSkillView));
		}
		if (model.helper != null) {
			var leaderSkillViewHelper = skillViewObjectPool.SpawnObject(false).GetComponent<TeamBuffedLeaderSkillView>();
			leaderSkillViewHelper.transform.SetParent(tableRect.content, false);
			leaderSkillViewHelper.Setup(model.helper, heroesOnTeam);
			leaderHeroSkills.Add(new KeyValuePair<Hero, TeamBuffedLeaderSkillView>(model.helper, leaderSkillViewHelper));
		}


		//---------
		// RELICS
		//---------
		var relicViews = new List<KeyValuePair<Relic, TeamBuffedRelicView>>();
		// Empty relic ids are skipped. When an activity is set, relics whose gear situations do
		// not apply to the attacker's situations are also skipped, so only relics relevant to that
		// activity are listed.
		foreach(var id in model.team.RelicIds)
		{
			if(Player.IsStringValueEmpty(id)) { continue; }
			var relic = model.player.Relics[id];
			if(model.activity != null && !Situation.SkillAppliesToSituations(relic.ConfigRelic.GearSituation.SituationIds, model.activity.GetAttackerSituationIds())) { continue; }
			var relicView = relicViewObjectPool.SpawnObject(false).GetComponent<TeamBuffedRelicView>();
			relicView.transform.SetParent(tableRect.content, false);
			relicView.Setup(relic, heroesOnTeam);
			relicViews.Add(new KeyValuePair<Relic, TeamBuffedRelicView>(relic, relicView));
		}

		//---------
		// SCROLLS
		//---------
		var scrollViews = new List<KeyValuePair<Scroll, TeamBuffedScrollView>>();
		// Every scroll in the model is measured, even when the scrolls section is hidden.
		foreach(var scroll in model.scrolls) 
		{
			var scrollView = scrollViewObjectPool.SpawnObject(false).GetComponent<TeamBuffedScrollView>();
			scrollView.transform.SetParent(tableRect.content, false);
			scrollView.Setup(scroll, heroesOnTeam);
			scrollViews.Add(new KeyValuePair<Scroll, TeamBuffedScrollView>(scroll, scrollView));
		}

		yield return null;	// yield null allow the newly pooled items to initialize their rects

		// Measured rows take the content width so they fill the table horizontally.
		float rectWidth = tableRect.content.GetWidth();

		// A view with an ILayoutElement gets a rect of the full width by its preferred height;
		// otherwise its own RectTransform rect is used. The measuring view is then released, and
		// Item spawns a fresh one when the row is needed.
		foreach(var pair in leaderHeroSkills) {
			leaderSkillItems.Add(pair.Key);
			var layoutElement = pair.Value.GetComponent<ILayoutElement>();
			if(layoutElement != null)
				leaderSkillItemSizes.Add(new Rect(0, 0, rectWidth, layoutElement.preferredHeight));
			else
				leaderSkillItemSizes.Add(pair.Value.GetComponent<RectTransform>().rect);
			pair.Value.Destroy();
		}

		foreach(var pair in relicViews) {
			relicItems.Add(pair.Key);
			var layoutElement = pair.Value.GetComponent<ILayoutElement>();
			if(layoutElement != null)
				relicItemSizes.Add(new Rect(0, 0, rectWidth, layoutElement.preferredHeight));
			else
				relicItemSizes.Add(pair.Value.GetComponent<RectTransform>().rect);
			pair.Value.Destroy();
		}

		foreach(var pair in scrollViews) {
			scrollItems.Add(pair.Key);
			var layoutElement = pair.Value.GetComponent<ILayoutElement>();
			if(layoutElement != null)
				scrollItemSizes.Add(new Rect(0, 0, rectWidth, layoutElement.preferredHeight));
			else
				scrollItemSizes.Add(pair.Value.GetComponent<RectTransform>().rect);
			pair.Value.Destroy();
		}

		// The data source must be set before ReloadData. The saved scroll position is applied
		// after the reload so it refers to the rebuilt content, and then the UI is redrawn.
		tableRect.dataSource = this;
		tableRect.stickyHeaders = true;
		tableRect.bottomMargin = 10.0f;
		tableRect.ReloadData();
		tableRect.verticalNormalizedPosition = model.verticalNormalizedPosition;
		tableRect.ReloadUI();

		yield return 0;
	}

	override public void ControllerDidDisappear()
	{
		// stop tableRect from trying to update anything
		tableRect.skipUpdateTableRect = true;
		// save off the position of the table rect so it can reconfigure itself
		model.verticalNormalizedPosition = tableRect.verticalNormalizedPosition;
	}

	#endregion

	#region ITableDataSource methods

	// we should have at most 4 sections: Leader Skills, Scrolls, Team Stats, Relics

	public int NumberOfSections(TableRect tableRect)
	{
		return sections.Count;
	}

	/// <summary>
	/// TeamStats always has exactly one row, the shared stats view.
	/// </summary>
	public int NumberOfItems (TableRect tableRect, int section)
	{
		int cnt = 0;
		var section_type = sections[section];
		switch (section_type) {
		case SectionType.LeaderSkills:	cnt = leaderSkillItems.Count;	break;
		case SectionType.Relics:		cnt = relicItems.Count;			break;
		case SectionType.Scrolls:		cnt = scrollItems.Count;		break;
		case SectionType.TeamStats:		cnt = 1;						break;
		}
		return cnt;
	}

	/// <summary>
	/// TeamStats rows use the stats view's own rect; other sections read the size recorded at the
	/// same index as the item.
	/// </summary>
	public Rect SizeForItem (TableRect tableRect, int section, int index)
	{
		Rect r = emptyRect;
		var section_type = sections[section];
		switch (section_type) {
		case SectionType.LeaderSkills:	r = leaderSkillItemSizes[index];	break;
		case SectionType.Relics:		r = relicItemSizes[index];			break;
		case SectionType.Scrolls:		r = scrollItemSizes[index];			break;
		case SectionType.TeamStats:		r = teamStatsViewSize;				break;
		}
		return r;
	}

	/// <summary>
	/// Pooled rows go back to their pool and other objects are destroyed. The stats view is only
	/// moved off screen, because Item hands out that same object again.
	/// </summary>
	public void RecycleItem (TableRect tableRect, int section, int index, GameObject obj)
	{
		var section_type = sections[section];
		switch (section_type) {
		case SectionType.LeaderSkills:
		case SectionType.Relics:
		case SectionType.Scrolls: {
				var poolable = obj.GetComponent<PoolableObject>();
				if(poolable != null){
					poolable.Destroy();
				} else {
					Destroy(obj);
				}
			}
			break;

		case SectionType.TeamStats: {
				obj.transform.position = pooledObjectPosition;
			}
			break;
		}
	}

	/// <summary>
	/// Each call re-runs Setup on a freshly spawned view. The bottom divider shows on every row but
	/// the last: with 3 relics, rows 0 and 1 show it and row 2 does not.
	/// </summary>
	public GameObject Item (TableRect tableRect, int section, int index)
	{
		GameObject obj = null;
		var section_type = sections[section];

		switch (section_type) {
		case SectionType.LeaderSkills: {
				obj = skillViewObjectPool.SpawnObject();
				var hero = leaderSkillItems[index];
				var skillView = obj.GetComponent<TeamBuffedLeaderSkillView>();
				skillView.Setup(hero, heroesOnTeam);
				skillView.bottomDivider.SetActive(index < (leaderSkillItems.Count-1));
			}
			break;

		case SectionType.Relics: {
				obj = relicViewObjectPool.SpawnObject();
				var relic = relicItems[index];
				var relicView = obj.GetComponent<TeamBuffedRelicView>();
				relicView.Setup(relic, heroesOnTeam);
				relicView.bottomDivider.SetActive(index < (relicItems.Count-1));
			}
			break;

		case SectionType.Scrolls: {
				obj = scrollViewObjectPool.SpawnObject();
				var scroll = scrollItems[index];
				var scrollView = obj.GetComponent<TeamBuffedScrollView>();
				scrollView.Setup(scroll, heroesOnTeam);
				scrollView.bottomDivider.SetActive(index < (scrollItems.Count-1));
			}
			break;

		case SectionType.TeamStats: {
				obj = teamStatsView.gameObject;
				// Stats are reloaded from the model each time the row is requested, including the
				// scrolls and the helper.
				teamStatsView.LoadWithTeam(model.team, model.player, model.scrolls, model.helper);
			}
			break;
		}

		return obj;
	}

	/// <summary>
	/// Headers come from the header pool; anything without a PoolableObject is destroyed instead.
	/// </summary>
	public void RecycleHeader (TableRect tableRect, int section, GameObject obj)
	{
		var poolable = obj.GetComponent<PoolableObject>();
		if(poolable) { poolable.Destroy(); }
		else { Destroy(obj); }
	}

	public Rect SizeForHeader (TableRect tableRect, int section)
	{
		return sectionHeaderSize;
	}

	/// <summary>
	/// Every text child, including inactive ones, receives the section title.
	/// </summary>
	public GameObject HeaderItem (TableRect tableRect, int section)
	{
		var section_item = sectionHeaderObjectPool.SpawnObject();
		string section_name = string.Empty;
		var section_type = sections[section];
		switch (section_type) {
		case SectionType.LeaderSkills:	section_name = LocalizedCardStrings.LEADER_SKILLS;	break;
		case SectionType.Relics:		section_name = LocalizedCardStrings.RELICS;			break;
		case SectionType.Scrolls:		section_name = LocalizedCardStrings.SCROLLS;		break;
		case SectionType.TeamStats:		section_name = LocalizedCardStrings.TEAM_STATS;		break;
		}

		foreach(var t in section_item.GetComponentsInChildren<TextMeshProUGUI>(true)) {
			t.text = section_name;
		}

		return section_item;
	}

	/// <summary>
	/// Footers are single scene objects, so recycling only parks them off screen.
	/// </summary>
	public void RecycleFooter (TableRect tableRect, int section, GameObject obj)
	{
		obj.transform.position = pooledObjectPosition;
	}

	/// <summary>
	/// A footer has height only when its section is empty: no equipped relics, no scrolls, or
	/// neither a leader nor a helper. TeamStats never has a footer.
	/// </summary>
	public Rect SizeForFooter (TableRect tableRect, int section)
	{
		Rect r = emptyRect;
		var section_type = sections[section];
		switch (section_type) {
		case SectionType.Relics:		r = (model.team.GetEquippedRelicCount() == 0)	? noRelicEquippedSize		: emptyRect;break;
		case SectionType.Scrolls:		r = (model.scrolls.Count == 0)					? noScrollEquippedSize		: emptyRect;break;
		case SectionType.LeaderSkills:	r = (model.team.GetLeaderHero(model.player.Heroes) == null && model.helper == null)		? noLeaderEquippedSize		: emptyRect;break;
		}
		return r;
	}

	/// <summary>
	/// These conditions must match SizeForFooter, returning null exactly where that method returns
	/// an empty rect.
	/// </summary>
	public GameObject FooterItem (TableRect tableRect, int section)
	{
		GameObject obj = null;
		var section_type = sections[section];
		switch (section_type) {
		case SectionType.Relics:		obj = (model.team.GetEquippedRelicCount() == 0)						? noRelicEquipped.gameObject			: null;break;
		case SectionType.Scrolls:		obj = (model.scrolls.Count == 0)									? noScrollEquipped.gameObject			: null;break;
		case SectionType.LeaderSkills:	obj = (model.team.GetLeaderHero(model.player.Heroes) == null && model.helper == null)						? noLeaderEquipped.gameObject		: null;break;
		}
		return obj;
	}

	#endregion ITableDataSource methods

	/// <summary>
	/// Leaves the screen by popping this scene off the scene stack.
	/// </summary>
	void OnBackButtonPressed(object param)
	{
		Singleton<DORTATIA.SceneManager>.instance.PopScene();
	}

	/// <summary>
	/// These values do not set display order; the sections list does.
	/// </summary>
	enum SectionType {
		LeaderSkills    = 0,
		Relics          = 1,
		Scrolls         = 2,
		TeamStats       = 3,
	}
}
