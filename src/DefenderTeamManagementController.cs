/*
 * Drives a scrolling table screen for arranging a defender team, in either a guild war mode or a
 * tower PvP mode chosen by the model's activity type. SetupLayout picks the ordered section list
 * and creates object pools. It then spawns one off-screen instance of each variable-height row,
 * waits a frame, reads their preferred heights into the sizes dictionary, and registers itself as
 * the TableRect data source. TableRect then calls the ITableDataSource members with section
 * indexes into that list, and they look up sizes with the same string keys used while measuring.
 * The team view row is one reused scene object rather than a pooled one, and taps on its hero and
 * relic cards push other scenes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using DORTATIA;
using DORTATIA.Config;

public class DefenderTeamManagementController : SceneController<DefenderTeamManagementModel>, ISituationProvider, ITableDataSource, ITableDataSourceAdditions
{
	/// <summary>
	/// The enum order does not set row order; SetupLayout's sections list does. Each value's
	/// ToString name is also the prefix of its keys in sizes, and measuring and lookup both build
	/// keys from it, so they stay consistent.
	/// </summary>
	enum Section
	{
		TeamView,
		RelicSkills,
		PvpDefenderInfo,
		PvpHeroSkills,
		GuildWarLockInInfo,
		GuildWarHeroSkills,
		GuildWarRageInfo
	}

	/// <summary>
	/// Applied as the table's bottom margin in SetupLayout.
	/// </summary>
	private const float bottomPadding = 18f;
	/// <summary>
	/// Used both as the table's general line spacing and as the extra spacing some sections get in
	/// SpacingForSection.
	/// </summary>
	private const float lineSpacing = 10f;

	/// <summary>
	/// Shown as the RelicSkills footer only when the team has no relics, in place of any relic
	/// rows.
	/// </summary>
	private static LocalizedString NO_DEFENDER_RELICS_EQUIPPED = LocalizedString.Create("NO_DEFENDER_RELICS_EQUIPPED", "You do not have a relic equipped for this team.");

	private static LocalizedString GUILD_WAR_DEFENSE_TITLE = LocalizedString.Create("GUILD_WAR_DEFENSE_TITLE", "Your Defenders");
	private static LocalizedString GUILD_WAR_LOCK_INFO_HEADER = LocalizedString.Create("GUILD_WAR_LOCK_INFO_HEADER", "Defenders Lock In");
	private static LocalizedString GUILD_WAR_LOCK_INFO_BODY = LocalizedString.Create("GUILD_WAR_LOCK_INFO_BODY", "Your Defenders team's Heroes and PWR lock in at the start of each Battle. Any changes you make to your Defenders during the current Battle will lock in when you are matched up against your next opponent.");
	private static LocalizedString GUILD_WAR_HERO_SKILL_HEADER = LocalizedString.Create("GUILD_WAR_HERO_SKILL_HEADER", "Defender Skills");
	private static LocalizedString GUILD_WAR_HERO_SKILL_BODY = LocalizedString.Create("GUILD_WAR_HERO_SKILL_BODY", "When your Defenders are attacked by enemy guilds, they will use these skills to even the odds.");
	private static LocalizedString GUILD_WAR_RAGE_HEADER = LocalizedString.Create("GUILD_WAR_RAGE_HEADER", "Defender Rage");
	private static LocalizedString GUILD_WAR_RAGE_BODY = LocalizedString.Create("GUILD_WAR_RAGE_BODY", "During each Battle, your remaining Defenders become enraged with every Kill scored against your team.  Enraged Defenders' receive a stat boost when they are attacked. The more Kills scored against you, the more enraged your Defenders become and the more difficult they will be for opponents to Kill.\n\nUnderstanding Rage and setting the proper Defender order is key to withstanding enemy attacks during Guild Wars.");

	private static LocalizedString PVP_NAVIGATION_BAR_TITLE = LocalizedString.Create("PVP_NAVIGATION_BAR_TITLE", "Set Event Defenders");
	private static LocalizedString PVP_DEFENDER_INFO_HEADER = LocalizedString.Create("PVP_DEFENDER_INFO_HEADER", "Tower Defenders");
	private static LocalizedString PVP_DEFENDER_INFO_BODY = LocalizedString.Create("PVP_DEFENDER_INFO_BODY", "When you are attacked, the enemy fights your defenders. If your defenders win, a bonus is sent to your inbox. If your defenders lose, the opponent can steal trophies from you and your guild.\n\nYour defender team's power will be buffed or debuffed based on the tower they are fighting on. Your defenders will fight opponents whose leaderboard point total is close to yours.");
	private static LocalizedString PVP_DEFENDER_SKILL_HEADER = LocalizedString.Create("PVP_DEFENDER_SKILL_HEADER", "Defender Skills");
	private static LocalizedString PVP_DEFENDER_SKILL_BUFF_INFO = LocalizedString.Create("PVP_DEFENDER_SKILL_BUFF_INFO", "Your Defenders will use the following skills to even the odds in battle.");

	/// <summary>
	/// Parent passed to every object pool created in SetupLayout.
	/// </summary>
	public GameObject objectPoolRoot;
	public TableRect tableRect;

	/// <summary>
	/// The single TeamView row, taken from the scene and reused; RecycleItem parks it instead of
	/// returning it to a pool.
	/// </summary>
	public GameObject teamItem;
	public GameObject gvgBackground, pvpBackground;
	/// <summary>
	/// Captured from teamItem's RectTransform in SetupLayout and returned for the TeamView row.
	/// </summary>
	private Rect teamItemSize;

	public GameObject sectionHeaderPrefab;
	private ObjectPool sectionHeaderPool;
	/// <summary>
	/// Taken from the header prefab's RectTransform and shared by every section that has a header.
	/// </summary>
	private Rect sectionHeaderSize;

	public HeroCard skillRowPrefab;
	private ObjectPool skillRowPool;

	public TeamBuffedRelicView teamBuffedRelicViewPrefab;
	private ObjectPool teamBuffedRelicViewPool;

	public GameObject whiteTextPrefab;
	private ObjectPool whiteTextPool;

	public GameObject grayTextPrefab;
	private ObjectPool grayTextPool;

	/// <summary>
	/// Filled once in SetupLayout; every section index TableRect passes in is an index into this
	/// list.
	/// </summary>
	private List<Section> sections = new List<Section>();
	/// <summary>
	/// Measured row heights keyed by section name alone for single text rows and hero-skill intro
	/// rows, by "Section-Id" for each relic or hero row, and by "RelicSkills-footer" for the
	/// empty-relic message. The Dictionary indexer throws KeyNotFoundException for any key not
	/// added during SetupLayout.
	/// </summary>
	private Dictionary<string, Rect> sizes = new Dictionary<string, Rect>();

	int ITableDataSource.NumberOfSections(TableRect tableRect)
	{
		return this.sections.Count;
	}

	/// <summary>
	/// Extra spacing per section: the relic section gets it only when it has relic rows, so a
	/// section showing just the empty footer adds none. The hero skill sections always get it, and
	/// other sections get 0.
	/// </summary>
	float ITableDataSourceAdditions.SpacingForSection(TableRect tableRect, int section)
	{
		var result = 0f;
		var section_type = this.sections[section];
		switch (section_type)
		{
		case Section.RelicSkills:
			result = model.nonNullRelics.Count > 0 ? DefenderTeamManagementController.lineSpacing : 0f;
			break;
		case Section.PvpHeroSkills:
		case Section.GuildWarHeroSkills:
			result = DefenderTeamManagementController.lineSpacing;
			break;
		}
		return result;
	}

	/// <summary>
	/// Hero skill sections add one item because index 0 is the intro text row, so 3 heroes give 4
	/// items. RelicSkills has zero items when no relics are equipped; its footer shows the message
	/// instead.
	/// </summary>
	int ITableDataSource.NumberOfItems(TableRect tableRect, int section)
	{
		var count = 0;
		var section_type = this.sections[section];
		switch (section_type)
		{
		case Section.TeamView:
		case Section.PvpDefenderInfo:
		case Section.GuildWarLockInInfo:
		case Section.GuildWarRageInfo:
			count = 1;
			break;
		case Section.RelicSkills:
			count = this.model.nonNullRelics.Count;
			break;
		case Section.PvpHeroSkills:
		case Section.GuildWarHeroSkills:
			count = this.model.nonNullHeroes.Count + 1;
			break;
		}
		return count;
	}

	/// <summary>
	/// Must map indexes exactly as Item does. For a hero skill section, index 0 is the intro text
	/// and index n is nonNullHeroes[n - 1]. For example, index 2 reads key "GuildWarHeroSkills-"
	/// plus the second hero's HeroId. Sections not listed return emptyRect.
	/// </summary>
	Rect ITableDataSource.SizeForItem(TableRect tableRect, int section, int index)
	{
		var size = this.emptyRect;
		var section_type = this.sections[section];
		switch (section_type)
		{
		case Section.TeamView:
			size = this.teamItemSize;
			break;
		case Section.RelicSkills:
			size = this.sizes[string.Format("{0}-{1}", section_type, this.model.nonNullRelics[index].RelicId)];
			break;
		case Section.PvpHeroSkills:
		case Section.GuildWarHeroSkills:
			if (index == 0)
			{
				size = this.sizes[section_type.ToString()];
			}
			else
			{
				size = this.sizes[string.Format("{0}-{1}", section_type, this.model.nonNullHeroes[index - 1].HeroId)];
			}
			break;
		case Section.PvpDefenderInfo:
		case Section.GuildWarLockInInfo:
		case Section.GuildWarRageInfo:
			size = this.sizes[section_type.ToString()];
			break;
		}
		return size;
	}

	/// <summary>
	/// teamItem is not pool-owned and is shown again later, so it is only moved to the pooled
	/// off-screen position computed from mainPanel. Every other row goes back through
	/// PoolableObject.Destroy.
	/// </summary>
	void ITableDataSource.RecycleItem(TableRect tableRect, int section, int index, GameObject obj)
	{
		if (obj == this.teamItem)
		{
			this.teamItem.transform.position = ObjectPool.PooledObjectPositionFromRT(this.mainPanel);
		}
		else
		{
			obj.GetComponent<PoolableObject>().Destroy();
		}
	}

	/// <summary>
	/// Builds the row for a section and index, mirroring SizeForItem case by case so the shown
	/// content matches the measured height. Text rows write the body string into every
	/// TextMeshProUGUI under the object, including inactive ones.
	/// </summary>
	GameObject ITableDataSource.Item(TableRect tableRect, int section, int index)
	{
		GameObject obj = null;
		var section_type = this.sections[section];
		switch (section_type)
		{
		case Section.TeamView:
			obj = this.teamItem;
			break;
		case Section.RelicSkills:
			obj = this.teamBuffedRelicViewPool.SpawnObject(false, true);
			var team_buffed_relic = obj.GetComponent<TeamBuffedRelicView>();
			var relic = this.model.nonNullRelics[index];
			team_buffed_relic.Setup(relic, this.model.nonNullHeroes);
			break;
		case Section.PvpDefenderInfo:
			obj = this.grayTextPool.SpawnObject(false, true);
			foreach (var label_text in obj.GetComponentsInChildren<TMPro.TextMeshProUGUI>(true))
			{
				label_text.text = DefenderTeamManagementController.PVP_DEFENDER_INFO_BODY;
			}
			break;
		case Section.PvpHeroSkills:
		case Section.GuildWarHeroSkills:
			// Index 0 is the intro text row; the hero rows start at index 1.
			if (index == 0)
			{
				obj = this.grayTextPool.SpawnObject(false, true);
				foreach (var label_text in obj.GetComponentsInChildren<TMPro.TextMeshProUGUI>(true))
				{
					if (section_type == Section.GuildWarHeroSkills)
					{
						label_text.text = DefenderTeamManagementController.GUILD_WAR_HERO_SKILL_BODY;
					}
					else if (section_type == Section.PvpHeroSkills)
					{
						label_text.text = DefenderTeamManagementController.PVP_DEFENDER_SKILL_BUFF_INFO;
					}
				}
			}
			else
			{
				// index - 1 skips the intro row, so index 1 shows nonNullHeroes[0].
				obj = this.skillRowPool.SpawnObject(false, true);
				var hero_card = obj.GetComponent<HeroCard>();
				var hero = this.model.nonNullHeroes[index - 1];
				hero_card.Setup(hero, hero_card, false);
			}
			break;
		case Section.GuildWarLockInInfo:
			obj = this.whiteTextPool.SpawnObject(false, true);
			foreach (var label_text in obj.GetComponentsInChildren<TMPro.TextMeshProUGUI>(true))
			{
				label_text.text = DefenderTeamManagementController.GUILD_WAR_LOCK_INFO_BODY;
			}
			break;
		case Section.GuildWarRageInfo:
			obj = this.grayTextPool.SpawnObject(false, true);
			foreach (var label_text in obj.GetComponentsInChildren<TMPro.TextMeshProUGUI>(true))
			{
				label_text.text = DefenderTeamManagementController.GUILD_WAR_RAGE_BODY;
			}
			break;
		}
		return obj;
	}

	/// <summary>
	/// Every section except TeamView gets the shared header size; TeamView gets emptyRect and so no
	/// header.
	/// </summary>
	Rect ITableDataSource.SizeForHeader(TableRect tableRect, int section)
	{
		var size = this.emptyRect;
		var section_type = this.sections[section];
		switch (section_type)
		{
		case Section.RelicSkills:
		case Section.PvpDefenderInfo:
		case Section.PvpHeroSkills:
		case Section.GuildWarLockInInfo:
		case Section.GuildWarHeroSkills:
		case Section.GuildWarRageInfo:
			size = this.sectionHeaderSize;
			break;
		}
		return size;
	}

	void ITableDataSource.RecycleHeader(TableRect tableRect, int section, GameObject obj)
	{
		obj.GetComponent<PoolableObject>().Destroy();
	}

	/// <summary>
	/// TeamView leaves label_text empty, so no header object is spawned and null is returned, which
	/// matches its empty header size. The LocalizedString values convert implicitly to string on
	/// assignment.
	/// </summary>
	GameObject ITableDataSource.HeaderItem(TableRect tableRect, int section)
	{
		GameObject obj = null;
		var label_text = string.Empty;
		var section_type = this.sections[section];
		switch (section_type)
		{
		case Section.RelicSkills:
			label_text = LocalizedCardStrings.RELICS;
			break;
		case Section.PvpDefenderInfo:
			label_text = DefenderTeamManagementController.PVP_DEFENDER_INFO_HEADER;
			break;
		case Section.PvpHeroSkills:
			label_text = DefenderTeamManagementController.PVP_DEFENDER_SKILL_HEADER;
			break;
		case Section.GuildWarLockInInfo:
			label_text = DefenderTeamManagementController.GUILD_WAR_LOCK_INFO_HEADER;
			break;
		case Section.GuildWarHeroSkills:
			label_text = DefenderTeamManagementController.GUILD_WAR_HERO_SKILL_HEADER;
			break;
		case Section.GuildWarRageInfo:
			label_text = DefenderTeamManagementController.GUILD_WAR_RAGE_HEADER;
			break;
		}
		if (!string.IsNullOrEmpty(label_text))
		{
			obj = this.sectionHeaderPool.SpawnObject(false, true);
			foreach (var label in obj.GetComponentsInChildren<TMPro.TextMeshProUGUI>(true))
			{
				label.text = label_text;
			}
		}
		return obj;
	}

	/// <summary>
	/// A footer exists only for an empty RelicSkills section, sized from the "RelicSkills-footer"
	/// key measured in SetupLayout.
	/// </summary>
	Rect ITableDataSource.SizeForFooter(TableRect tableRect, int section)
	{
		var size = this.emptyRect;
		var section_type = this.sections[section];
		if (section_type == Section.RelicSkills && this.model.nonNullRelics.Count == 0)
		{
			size = this.sizes[string.Format("{0}-footer", section_type)];
		}
		return size;
	}

	void ITableDataSource.RecycleFooter(TableRect tableRect, int section, GameObject obj)
	{
		obj.GetComponent<PoolableObject>().Destroy();
	}

	/// <summary>
	/// Uses the same condition as SizeForFooter, so a footer object is returned exactly when a
	/// footer size was given.
	/// </summary>
	GameObject ITableDataSource.FooterItem(TableRect tableRect, int section)
	{
		GameObject obj = null;
		var section_type = this.sections[section];
		if (section_type == Section.RelicSkills && this.model.nonNullRelics.Count == 0)
		{
			obj = this.grayTextPool.SpawnObject(false, true);
			foreach (var label_text in obj.GetComponentsInChildren<TMPro.TextMeshProUGUI>(true))
			{
				label_text.text = DefenderTeamManagementController.NO_DEFENDER_RELICS_EQUIPPED;
			}
		}
		return obj;
	}

	/// <summary>
	/// Builds a guild war model with a randomly chosen guild war activity id.
	/// </summary>
	public override SceneModel DebugSceneModel()
	{
		var activity_id = ConfigManager.Data.GuildWarActivities.RandomKey();
		var activity_type = DefenderTeamManagementModel.ActivityType.GuildWar;
		return (new DefenderTeamManagementModel(activity_id, activity_type));
	}

	/// <summary>
	/// The steps run in a fixed order: sections, pools, off-screen measuring, one frame's wait,
	/// reading heights, team view wiring, then table registration and reload. The data source
	/// methods depend on sections and sizes, so the table is only given this controller at the end.
	/// </summary>
	public override IEnumerator SetupLayout()
	{
		Singleton<AudioManager>.instance.PlayNonBattleMusic(false);

		IPvpActivity pvpActivity = null;
		var navigationTitle = string.Empty;
		// Guild war modes get five sections and PvP tower modes get four, in the order added here.
		// Practice variants take their activity from practice settings instead of looking it up by
		// activityId.
		switch (this.model.activityType)
		{
		case DefenderTeamManagementModel.ActivityType.GuildWar:
		case DefenderTeamManagementModel.ActivityType.GuildWarPractice:
			navigationTitle = DefenderTeamManagementController.GUILD_WAR_DEFENSE_TITLE;
			this.sections.Add(Section.TeamView);
			this.sections.Add(Section.GuildWarLockInInfo);
			this.sections.Add(Section.GuildWarHeroSkills);
			this.sections.Add(Section.RelicSkills);
			this.sections.Add(Section.GuildWarRageInfo);
			this.gvgBackground.SetActive(true);
			this.pvpBackground.SetActive(false);
			if (this.model.activityType == DefenderTeamManagementModel.ActivityType.GuildWar)
			{
				pvpActivity = ConfigManager.Data.GuildWarActivities[this.model.activityId];
			}
			else
			{
				pvpActivity = ConfigManager.Data.PracticeBattleSettings.PvpActivityForGuildWar();
			}
			break;
		case DefenderTeamManagementModel.ActivityType.PvpTower:
		case DefenderTeamManagementModel.ActivityType.PvpTowerPractice:
			navigationTitle = DefenderTeamManagementController.PVP_NAVIGATION_BAR_TITLE;
			this.sections.Add(Section.TeamView);
			this.sections.Add(Section.PvpDefenderInfo);
			this.sections.Add(Section.PvpHeroSkills);
			this.sections.Add(Section.RelicSkills);
			this.gvgBackground.SetActive(false);
			this.pvpBackground.SetActive(true);
			if (this.model.activityType == DefenderTeamManagementModel.ActivityType.PvpTower)
			{
				pvpActivity = ConfigManager.Data.PvpActivities[this.model.activityId];
			}
			else
			{
				pvpActivity = ConfigManager.Data.PracticeBattleSettings.PvpActivityForPvp();
			}
			break;
		}
		var navBar = ChromeManager.instance.NavigationBarForLayout(this.model.NavigationBarLayout, this.model.NavigationBarContext);
		navBar.SetupNavigationItems(new Action<object>(this.OnBackButtonPressed), navigationTitle, string.Empty, null, false);

		// Runs before any use of nonNullHeroes or nonNullRelics below.
		this.model.SyncCardIds();

		// The hero and relic pools start with at least 3 objects or one per item, so 5 heroes give
		// 5 and 1 relic gives 3.
		this.sectionHeaderPool = new ObjectPool(this.sectionHeaderPrefab, 3, this.objectPoolRoot, false);
		this.sectionHeaderPool.OptimizeForUi(false, false, 3, this.mainPanel);
		this.whiteTextPool = new ObjectPool(this.whiteTextPrefab, 1, this.objectPoolRoot, false);
		this.whiteTextPool.OptimizeForUi(false, false, 1, this.mainPanel);
		this.grayTextPool = new ObjectPool(this.grayTextPrefab, 3, this.objectPoolRoot, false);
		this.grayTextPool.OptimizeForUi(false, false, 3, this.mainPanel);
		this.skillRowPool = new ObjectPool(this.skillRowPrefab.gameObject, Mathf.Max(3, this.model.nonNullHeroes.Count), this.objectPoolRoot, false);
		this.skillRowPool.OptimizeForUi(false, false, 3, this.mainPanel);
		this.teamBuffedRelicViewPool = new ObjectPool(this.teamBuffedRelicViewPrefab.gameObject, Mathf.Max(3, this.model.nonNullRelics.Count), this.objectPoolRoot, false);
		this.teamBuffedRelicViewPool.OptimizeForUi(false, false, 3, this.mainPanel);

		this.sectionHeaderSize = this.sectionHeaderPrefab.GetComponent<RectTransform>().rect;
		this.teamItemSize = teamItem.GetComponent<RectTransform>().rect;

		// prefabs maps each size key to its spawned measuring instance; types records which
		// component supplies that instance's preferred height.
		var prefabs = new Dictionary<string, GameObject>();
		var types = new Dictionary<GameObject, Type>();
		var item = (GameObject)null;
		foreach (var section_type in this.sections)
		{
			switch (section_type)
			{
			case Section.RelicSkills:
				foreach (var relic in this.model.nonNullRelics)
				{
					item = this.teamBuffedRelicViewPool.SpawnObject(false, true);
					item.transform.SetParent(this.mainPanel, false);
					var team_buffed_relic = item.GetComponent<TeamBuffedRelicView>();
					team_buffed_relic.Setup(relic, this.model.nonNullHeroes);
					prefabs.Add(string.Format("{0}-{1}", section_type, relic.RelicId), item);
					types.Add(item, typeof(VerticalLayoutGroup));
				}
				// With no relics the empty message is measured under the footer key. Otherwise the
				// footer key is stored as emptyRect so the key is still present.
				if (this.model.nonNullRelics.Count == 0)
				{
					item = this.grayTextPool.SpawnObject(false, true);
					item.transform.SetParent(this.mainPanel, false);
					item.GetComponent<TMPro.TextMeshProUGUI>().text = DefenderTeamManagementController.NO_DEFENDER_RELICS_EQUIPPED;
					prefabs.Add(string.Format("{0}-footer", section_type), item);
					types.Add(item, typeof(TMPro.TextMeshProUGUI));
				}
				else
				{
					this.sizes.Add(string.Format("{0}-footer", section_type), this.emptyRect);
				}
				break;
			case Section.PvpDefenderInfo:
				item = this.grayTextPool.SpawnObject(false, true);
				item.transform.SetParent(this.mainPanel, false);
				item.GetComponent<TMPro.TextMeshProUGUI>().text = DefenderTeamManagementController.PVP_DEFENDER_INFO_BODY;
				prefabs.Add(section_type.ToString(), item);
				types.Add(item, typeof(TMPro.TextMeshProUGUI));
				break;
			case Section.PvpHeroSkills:
				item = this.grayTextPool.SpawnObject(false, true);
				item.transform.SetParent(this.mainPanel, false);
				item.GetComponent<TMPro.TextMeshProUGUI>().text = DefenderTeamManagementController.PVP_DEFENDER_SKILL_BUFF_INFO;
				prefabs.Add(section_type.ToString(), item);
				types.Add(item, typeof(TMPro.TextMeshProUGUI));
				foreach (var hero in this.model.nonNullHeroes)
				{
					item = this.skillRowPool.SpawnObject(false, true);
					item.transform.SetParent(this.mainPanel, false);
					var hero_card = item.GetComponent<HeroCard>();
					hero_card.Setup(hero, hero_card, false);
					prefabs.Add(string.Format("{0}-{1}", section_type, hero.HeroId), item);
					types.Add(item, typeof(VerticalLayoutGroup));
				}
				break;
			case Section.GuildWarLockInInfo:
				item = this.whiteTextPool.SpawnObject(false, true);
				item.transform.SetParent(this.mainPanel, false);
				item.GetComponent<TMPro.TextMeshProUGUI>().text = DefenderTeamManagementController.GUILD_WAR_LOCK_INFO_BODY;
				prefabs.Add(section_type.ToString(), item);
				types.Add(item, typeof(TMPro.TextMeshProUGUI));
				break;
			case Section.GuildWarHeroSkills:
				item = this.grayTextPool.SpawnObject(false, true);
				item.transform.SetParent(this.mainPanel, false);
				item.GetComponent<TMPro.TextMeshProUGUI>().text = DefenderTeamManagementController.GUILD_WAR_HERO_SKILL_BODY;
				prefabs.Add(section_type.ToString(), item);
				types.Add(item, typeof(TMPro.TextMeshProUGUI));
				foreach (var hero in this.model.nonNullHeroes)
				{
					item = this.skillRowPool.SpawnObject(false, true);
					item.transform.SetParent(this.mainPanel, false);
					var hero_card = item.GetComponent<HeroCard>();
					hero_card.Setup(hero, hero_card, false);
					prefabs.Add(string.Format("{0}-{1}", section_type, hero.HeroId), item);
					types.Add(item, typeof(VerticalLayoutGroup));
				}
				break;
			case Section.GuildWarRageInfo:
				item = this.grayTextPool.SpawnObject(false, true);
				item.transform.SetParent(this.mainPanel, false);
				item.GetComponent<TMPro.TextMeshProUGUI>().text = DefenderTeamManagementController.GUILD_WAR_RAGE_BODY;
				prefabs.Add(section_type.ToString(), item);
				types.Add(item, typeof(TMPro.TextMeshProUGUI));
				break;
			}
		}

		// Waits one frame so layout and text components have updated before their preferred
		// heights are read below.
		yield return null;

		// Each measured row takes the table content's width and its component's preferred height.
		// The instance is then handed back through PoolableObject.Destroy.
		var preferredWidth = this.tableRect.content.GetWidth();
		foreach (var kvp in prefabs)
		{
			var key_string = kvp.Key;
			var type = types[kvp.Value];
			if (type == typeof(VerticalLayoutGroup))
			{
				var vertical = kvp.Value.GetComponent<VerticalLayoutGroup>();
				this.sizes[key_string] = new Rect(0f, 0f, preferredWidth, vertical.preferredHeight);
			}
			else if (type == typeof(TMPro.TextMeshProUGUI))
			{
				var label = kvp.Value.GetComponent<TMPro.TextMeshProUGUI>();
				this.sizes[key_string] = new Rect(0f, 0f, preferredWidth, label.preferredHeight);
			}
			else if (type == typeof(LayoutElement))
			{
				var layout = kvp.Value.GetComponent<LayoutElement>();
				this.sizes[key_string] = new Rect(0f, 0f, preferredWidth, layout.preferredHeight);
			}
			else
			{
				var rt = kvp.Value.GetComponent<RectTransform>();
				this.sizes[key_string] = rt.rect;
			}
			kvp.Value.GetComponent<PoolableObject>().Destroy();
		}
		// Each pool is purged with the same count it was created with.
		this.sectionHeaderPool.Purge(3);
		this.whiteTextPool.Purge(1);
		this.grayTextPool.Purge(3);
		this.skillRowPool.Purge(Mathf.Max(3, this.model.nonNullHeroes.Count));
		this.teamBuffedRelicViewPool.Purge(Mathf.Max(3, this.model.nonNullRelics.Count));

		// The team view row is loaded with the full heroes and relics lists, and its card taps go
		// to the two handlers below.
		var team_hero_view = this.teamItem.GetComponent<TeamHeroCardView>();
		team_hero_view.LoadWithHeroes(this.model.heroes, true, true);
		team_hero_view.heroCardPressed.AddListener(OnTeamHeroCardPressed);

		var team_info_view = this.teamItem.GetComponent<DefenderTeamInfoView>();
		team_info_view.activity = pvpActivity;
		team_info_view.Setup(this.model.teamInfo, this.assetLoader, this.emptyTemplates);

		var team_relic_view = this.teamItem.GetComponentInChildren<TeamRelicCardView>();
		team_relic_view.LoadWithRelics(this.model.relics, ProfileManager.Player, this, false);
		team_relic_view.relicCardPressed.AddListener(this.OnTeamRelicCardPressed);

		// teamItem stays parked off-screen until the table asks for it in Item.
		this.teamItem.transform.position = ObjectPool.PooledObjectPositionFromRT(this.mainPanel);
		// The data source is set before ReloadData. The saved scroll position is restored after
		// ReloadData so the content exists to scroll, and then ReloadUI runs.
		this.tableRect.dataSource = this;
		this.tableRect.dataSourceAdditions = this;
		this.tableRect.bottomMargin = DefenderTeamManagementController.bottomPadding;
		this.tableRect.lineSpacing = DefenderTeamManagementController.lineSpacing;
		this.tableRect.stickyHeaders = true;
		this.tableRect.ReloadData();
		this.tableRect.verticalNormalizedPosition = this.model.verticalNormalizedPosition;
		this.tableRect.ReloadUI();
	}

	/// <summary>
	/// Stops table updates and saves the scroll position into the model for SetupLayout to restore.
	/// It is clamped to 0 to 1, so an overscrolled 1.05 is stored as 1.
	/// </summary>
	public override IEnumerator ControllerWillDisappear()
	{
		this.tableRect.skipUpdateTableRect = true;
		this.model.verticalNormalizedPosition = Mathf.Clamp(this.tableRect.verticalNormalizedPosition, 0f, 1f);
		yield break;
	}

	/// <summary>
	/// Recycles the table's children, then calls Recycle on each TeamHeroCardView inside teamItem,
	/// inactive ones included.
	/// </summary>
	public override void ControllerDidDisappear()
	{
		this.tableRect.RecycleChildren(true);
		foreach (var hero_card_view in this.teamItem.GetComponentsInChildren<TeamHeroCardView>(true))
		{
			hero_card_view.Recycle();
		}
	}

	/// <summary>
	/// This screen provides no attacker situations, so an empty set is returned.
	/// </summary>
	public IEnumerable<string> GetAttackerSituationIds()
	{
		return new HashSet<string>();
	}

	/// <summary>
	/// Returns one defender situation id, from the guild war settings for guild war modes or the
	/// PvP settings for tower modes.
	/// </summary>
	public IEnumerable<string> GetDefenderSituationIds()
	{
		var defender_situation_ids = new List<string>();
		switch (this.model.activityType)
		{
		case DefenderTeamManagementModel.ActivityType.GuildWar:
		case DefenderTeamManagementModel.ActivityType.GuildWarPractice:
			defender_situation_ids.Add(ConfigManager.Data.Settings.DefenderSituationId);
			break;
		case DefenderTeamManagementModel.ActivityType.PvpTower:
		case DefenderTeamManagementModel.ActivityType.PvpTowerPractice:
			defender_situation_ids.Add(ConfigManager.Data.PvpSettings.DefenderSituationId);
			break;
		}
		return (defender_situation_ids);
	}

	private void OnBackButtonPressed(object param)
	{
		Singleton<SceneManager>.instance.PopScene();
	}

	/// <summary>
	/// An empty heroId means an empty slot, so hero selection opens for the slot at buttonIndex.
	/// Otherwise hero details opens, paged over the non-null heroes at the tapped hero's position
	/// in nonNullHeroIds.
	/// </summary>
	private void OnTeamHeroCardPressed(string heroId, int buttonIndex)
	{
		var isGvg = (this.model.activityType == DefenderTeamManagementModel.ActivityType.GuildWar || this.model.activityType == DefenderTeamManagementModel.ActivityType.GuildWarPractice);
		if (string.IsNullOrEmpty(heroId))
		{
			var next_model = TeamAddHeroSelectionSceneModel.ModelForDefenseTeamHeroEquip(this.model.heroIds, buttonIndex, isGvg);
			Singleton<SceneManager>.instance.PushScene(next_model, false);
		}
		else
		{
			var heroIndex = this.model.nonNullHeroIds.IndexOf(heroId);
			var next_model = new HeroDetailsSceneModel()
			{
				heroes = this.model.nonNullHeroes.ToArray(),
				heroIndex = heroIndex,
				buttonLayout = HeroDetailsButtonLayout.SwapDefenderUnequip,
				isDefenseTeam = true,
				isDefenseGvg = isGvg,
				disablePagingIndicator = false
			};
			// Swapping marks the details scene for removal and opens selection for the swapped
			// hero's slot.
			next_model.swapCallback = (equip_hero) =>
			{
				next_model.removeFromStack = true;
				// The slot comes from heroIds, not nonNullHeroIds, because the selection model is
				// built from heroIds and a slot index.
				var swapHeroIndex = this.model.heroIds.IndexOf(equip_hero.HeroId);
				var addHeroModel = TeamAddHeroSelectionSceneModel.ModelForDefenseTeamHeroEquip(this.model.heroIds, swapHeroIndex, isGvg);
				addHeroModel.heroSelectedCallback = (h) =>
				{
					next_model.removeFromStack = true;
				};
				Singleton<SceneManager>.instance.PushScene(addHeroModel, false);
			};
			Singleton<SceneManager>.instance.PushScene(next_model, false);
		}
	}

	/// <summary>
	/// Only a null relicId counts as an empty slot here. It logs the tap with its button index and
	/// opens relic selection.
	/// </summary>
	private void OnTeamRelicCardPressed(string relicId, int buttonIndex)
	{
		var isGvg = (this.model.activityType == DefenderTeamManagementModel.ActivityType.GuildWar || this.model.activityType == DefenderTeamManagementModel.ActivityType.GuildWarPractice);
		if (relicId == null)
		{
			Singleton<Analytics>.instance.NavigationButtonPress(this.model.scene.ToString(), "TeamViewTap|" + buttonIndex.ToString(), Scene.TeamAddHeroSelection.ToString(), string.Empty);
			var add_relic_model = TeamAddHeroSelectionSceneModel.ModelForDefenseTeamRelicEquip(null, isGvg);
			Singleton<SceneManager>.instance.PushScene(add_relic_model, false);
		}
		else
		{
			// The pager spans nonNullRelics. FindIndex gives the tapped relic's position, or -1 if
			// no relic has that id.
			var next_model = new RelicDetailsSceneModel()
			{
				relics = this.model.nonNullRelics.ToArray(),
				relicIndex = this.model.nonNullRelics.FindIndex((obj) => {
					return (obj.RelicId.Equals(relicId));
				}),
				disablePagingIndicator = false,
				isOwned = true,
				isDefenseGvg = isGvg
			};
			// Three bottom buttons in this order: swap, power up, unequip.
			next_model.bottomButtons = new RelicDetailsSceneModel.ButtonInfo[3];
			next_model.bottomButtons[0] = new RelicDetailsSceneModel.ButtonInfo
			{
				type = RelicDetailsSceneModel.ButtonType.DefenseSwap
			};
			next_model.bottomButtons[1] = new RelicDetailsSceneModel.ButtonInfo
			{
				type = RelicDetailsSceneModel.ButtonType.PowerUp
			};
			next_model.bottomButtons[2] = new RelicDetailsSceneModel.ButtonInfo
			{
				type = RelicDetailsSceneModel.ButtonType.DefenseUnequip
			};
			Singleton<SceneManager>.instance.PushScene(next_model, false);
		}
	}
}
