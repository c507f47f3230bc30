using System.Collections.Generic;
using System.Linq;
using DORTATIA.Config;
using Hero = DORTATIA.Profile.Hero;
using Relic = DORTATIA.Profile.Relic;

/// <summary>
/// How a card list is filtered and sorted: the choices offered for each filter type, the one picked
/// for each (none picked means no filtering by that type), and the sort type and order. Screens
/// keep a spec per list; the filter modal edits a Copy and hands it back to CopySettings.
/// </summary>
public class CardFilterSpec
{
	public enum CardType
	{
		Hero,
		Relic,
		Scroll
	}

	public enum FilterType
	{
		Unknown,
		Affinity,
		HeroType,
		CounterSkill,
		DefenderSkill,
		EventSkill,
		GearEffects,
		GearSituation,
		GearTarget
	}

	public enum SortType
	{
		Power,
		Rarity,
		Level,
		Affinity,
		ObtainDate,
		LastOnline
	}

	public enum SortOrder
	{
		Increasing,
		Decreasing,
		/// <summary>
		/// The same order as Decreasing, under the name some screens use.
		/// </summary>
		Descending = Decreasing
	}

	public static LocalizedString SORT_BY = LocalizedString.Create("CARD_FILTER_SORT_BY", "SORT BY");
	private static readonly Dictionary<SortType, LocalizedString> SORT_LABELS = new Dictionary<SortType, LocalizedString> {
		{ SortType.Power, LocalizedString.Create("CARD_FILTER_SORT_POWER", "Power") },
		{ SortType.Rarity, LocalizedString.Create("CARD_FILTER_SORT_RARITY", "Rarity") },
		{ SortType.Level, LocalizedString.Create("CARD_FILTER_SORT_LEVEL", "Level") },
		{ SortType.Affinity, LocalizedString.Create("CARD_FILTER_SORT_AFFINITY", "Affinity") },
		{ SortType.ObtainDate, LocalizedString.Create("CARD_FILTER_SORT_OBTAIN_DATE", "Obtained") },
		{ SortType.LastOnline, LocalizedString.Create("CARD_FILTER_SORT_LAST_ONLINE", "Last Online") },
	};
	private static readonly Dictionary<FilterType, LocalizedString> FILTER_SELECT_TEXTS = new Dictionary<FilterType, LocalizedString> {
		{ FilterType.Affinity, LocalizedString.Create("CARD_FILTER_SELECT_AFFINITY", "SELECT AFFINITY") },
		{ FilterType.HeroType, LocalizedString.Create("CARD_FILTER_SELECT_HERO_TYPE", "SELECT HERO TYPE") },
		{ FilterType.CounterSkill, LocalizedString.Create("CARD_FILTER_SELECT_COUNTER_SKILL", "SELECT COUNTER SKILL") },
		{ FilterType.DefenderSkill, LocalizedString.Create("CARD_FILTER_SELECT_DEFENDER_SKILL", "SELECT DEFENDER SKILL") },
		{ FilterType.EventSkill, LocalizedString.Create("CARD_FILTER_SELECT_EVENT_SKILL", "SELECT EVENT SKILL") },
		{ FilterType.GearEffects, LocalizedString.Create("CARD_FILTER_SELECT_GEAR_EFFECT", "SELECT EFFECT") },
		{ FilterType.GearSituation, LocalizedString.Create("CARD_FILTER_SELECT_GEAR_SITUATION", "SELECT SITUATION") },
		{ FilterType.GearTarget, LocalizedString.Create("CARD_FILTER_SELECT_GEAR_TARGET", "SELECT TARGET") },
	};

	public CardType cardType { get; private set; }
	public List<FilterType> filterTypes = new List<FilterType>();
	public List<SortType> sortTypes = new List<SortType>();
	public SortType selectedSortType;
	public SortOrder sortOrder;
	public Dictionary<FilterType, object> selectedItemForFilterType = new Dictionary<FilterType, object>();

	// The choices for each filter type; AffinityID.None heads the affinities and stands for "any".
	public List<AffinityID> affinities = new List<AffinityID>();
	public List<HeroType> heroTypes = new List<HeroType>();
	public List<string> counterSkillTypes = new List<string>();
	public List<string> defenderSkillTypes = new List<string>();
	public List<string> eventSkillTypes = new List<string>();
	public List<string> gearEffects = new List<string>();
	public List<GearSituation> gearSituations = new List<GearSituation>();
	public List<GearTarget> gearTargets = new List<GearTarget>();

	private SortType defaultSortType;
	private SortOrder defaultSortOrder;
	private List<Hero> heroes = new List<Hero>();
	private List<Relic> relics = new List<Relic>();
	private List<Scroll> scrolls = new List<Scroll>();

	/// <summary>
	/// A spec over the given heroes, filtering by the affinities, shown types and skill types they
	/// have; by default the strongest first.
	/// </summary>
	public static CardFilterSpec SpecForHeroes(List<Hero> heroes)
	{
		var spec = new CardFilterSpec();
		spec.cardType = CardType.Hero;
		spec.heroes = heroes;
		var configs = heroes.Select(hero => hero.ConfigHero).ToList();

		spec.affinities.Add(AffinityID.None);
		spec.affinities.AddRange(configs.Select(config => config.AffinityId).Distinct().OrderBy(affinity => affinity));
		spec.heroTypes.AddRange(configs.SelectMany(config => config.HeroTypes).Where(type => !type.HideInUi)
			.GroupBy(type => type.HeroTypeId).Select(group => group.First()).OrderBy(type => type.HeroTypeId));
		spec.counterSkillTypes.AddRange(configs.SelectMany(config => config.CounterTypes).Distinct().OrderBy(type => type));
		spec.defenderSkillTypes.AddRange(configs.SelectMany(config => config.DefenderSkillCounterTypes).Distinct().OrderBy(type => type));
		spec.eventSkillTypes.AddRange(configs.SelectMany(config => config.EventSkills).SelectMany(skill => skill.Types).Distinct().OrderBy(type => type));

		spec.filterTypes.Add(FilterType.Affinity);
		spec.AddFilterTypeIfAny(FilterType.HeroType, spec.heroTypes.Count);
		spec.AddFilterTypeIfAny(FilterType.CounterSkill, spec.counterSkillTypes.Count);
		spec.AddFilterTypeIfAny(FilterType.DefenderSkill, spec.defenderSkillTypes.Count);
		spec.AddFilterTypeIfAny(FilterType.EventSkill, spec.eventSkillTypes.Count);

		spec.sortTypes.AddRange(new[] { SortType.Power, SortType.Rarity, SortType.Level, SortType.Affinity });
		spec.SetSortType(SortType.Power, true);
		spec.SetSortOrder(SortOrder.Decreasing, true);
		return spec;
	}

	public static string LabelForSortType(SortType sortType)
	{
		return SORT_LABELS[sortType];
	}

	public static string SelectTextForFilterType(FilterType filterType)
	{
		LocalizedString text;
		return FILTER_SELECT_TEXTS.TryGetValue(filterType, out text) ? (string)text : string.Empty;
	}

	/// <summary>
	/// True when a filter is picked or the sort differs from the spec's default.
	/// </summary>
	public bool HasSetFilters
	{
		get { return selectedItemForFilterType.Count > 0 || selectedSortType != defaultSortType || sortOrder != defaultSortOrder; }
	}

	/// <summary>
	/// With asDefault, ResetToDefaults comes back to this sort type.
	/// </summary>
	public void SetSortType(SortType sortType, bool asDefault = false)
	{
		selectedSortType = sortType;
		if (asDefault)
		{
			defaultSortType = sortType;
		}
	}

	public void SetSortOrder(SortOrder order, bool asDefault = false)
	{
		sortOrder = order;
		if (asDefault)
		{
			defaultSortOrder = order;
		}
	}

	public void ResetToDefaults()
	{
		selectedItemForFilterType.Clear();
		selectedSortType = defaultSortType;
		sortOrder = defaultSortOrder;
	}

	/// <summary>
	/// A spec over the same cards and choices whose picks and sort can change without touching
	/// this one.
	/// </summary>
	public CardFilterSpec Copy()
	{
		var copy = (CardFilterSpec)MemberwiseClone();
		copy.selectedItemForFilterType = new Dictionary<FilterType, object>(selectedItemForFilterType);
		return copy;
	}

	/// <summary>
	/// Takes the other spec's picks and sort; the cards and choices stay this spec's own.
	/// </summary>
	public void CopySettings(CardFilterSpec spec)
	{
		selectedItemForFilterType = new Dictionary<FilterType, object>(spec.selectedItemForFilterType);
		selectedSortType = spec.selectedSortType;
		sortOrder = spec.sortOrder;
	}

	/// <summary>
	/// The heroes matching every picked filter, sorted; equal heroes keep their order in the list.
	/// ObtainDate and LastOnline keep the list's order, the order the caller obtained them in.
	/// </summary>
	public List<Hero> FilterHeroes()
	{
		IEnumerable<Hero> result = heroes;
		foreach (var pick in selectedItemForFilterType)
		{
			var selected = pick.Value;
			switch (pick.Key)
			{
				case FilterType.Affinity:
					result = result.Where(hero => hero.ConfigHero.AffinityId == (AffinityID)selected);
					break;
				case FilterType.HeroType:
					result = result.Where(hero => hero.ConfigHero.HeroTypeIdsSet.Contains(((HeroType)selected).HeroTypeId));
					break;
				case FilterType.CounterSkill:
					result = result.Where(hero => hero.ConfigHero.CounterTypes.Contains((string)selected));
					break;
				case FilterType.DefenderSkill:
					result = result.Where(hero => hero.ConfigHero.DefenderSkillCounterTypes.Contains((string)selected));
					break;
				case FilterType.EventSkill:
					result = result.Where(hero => hero.ConfigHero.EventSkills.Any(skill => skill.Types.Contains((string)selected)));
					break;
			}
		}

		var order = heroes.Select((hero, index) => new { hero, index }).ToDictionary(entry => entry.hero, entry => entry.index);
		switch (selectedSortType)
		{
			case SortType.Power:
				return Sorted(result, hero => hero.Power);
			case SortType.Rarity:
				return Sorted(result, hero => hero.ConfigHero.RarityId);
			case SortType.Level:
				return Sorted(result, hero => hero.Level);
			case SortType.Affinity:
				return Sorted(result, hero => (int)hero.ConfigHero.AffinityId);
			default:
				return Sorted(result, hero => order[hero]);
		}
	}

	/// <summary>
	/// The relics matching every picked gear filter, sorted by power, rarity or level.
	/// </summary>
	public List<Relic> FilterRelics()
	{
		IEnumerable<Relic> result = relics;
		foreach (var pick in selectedItemForFilterType)
		{
			var selected = pick.Value;
			switch (pick.Key)
			{
				case FilterType.GearEffects:
					result = result.Where(relic => relic.ConfigRelic.Skills.Any(skill => skill.Types.Contains((string)selected)));
					break;
				case FilterType.GearSituation:
					result = result.Where(relic => relic.ConfigRelic.GearSituation == selected);
					break;
				case FilterType.GearTarget:
					result = result.Where(relic => relic.ConfigRelic.GearTarget == selected);
					break;
			}
		}
		switch (selectedSortType)
		{
			case SortType.Rarity:
				return Sorted(result, relic => relic.ConfigRelic.RarityId);
			case SortType.Level:
				return Sorted(result, relic => relic.Level);
			default:
				return Sorted(result, relic => relic.DisplayPower);
		}
	}

	/// <summary>
	/// The scrolls matching every picked gear filter, sorted by power or rarity.
	/// </summary>
	public List<Scroll> FilterScrolls()
	{
		IEnumerable<Scroll> result = scrolls;
		foreach (var pick in selectedItemForFilterType)
		{
			var selected = pick.Value;
			switch (pick.Key)
			{
				case FilterType.GearEffects:
					result = result.Where(scroll => scroll.Skills.Any(skill => skill.Types.Contains((string)selected)));
					break;
				case FilterType.GearSituation:
					result = result.Where(scroll => scroll.GearSituation == selected);
					break;
				case FilterType.GearTarget:
					result = result.Where(scroll => scroll.GearTarget == selected);
					break;
			}
		}
		if (selectedSortType == SortType.Rarity)
		{
			return Sorted(result, scroll => scroll.RarityId);
		}
		return Sorted(result, scroll => scroll.DisplayPower);
	}

	private void AddFilterTypeIfAny(FilterType filterType, int choices)
	{
		if (choices > 0)
		{
			filterTypes.Add(filterType);
		}
	}

	private List<T> Sorted<T>(IEnumerable<T> cards, System.Func<T, int> key)
	{
		return (sortOrder == SortOrder.Increasing ? cards.OrderBy(key) : cards.OrderByDescending(key)).ToList();
	}
}
