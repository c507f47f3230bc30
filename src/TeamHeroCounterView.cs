using System.Linq;
using UnityEngine;
using TMPro;
using DORTATIA.Profile;
using PELDENOR;

/// <summary>
/// One opponent hero of a team intel screen: its card, and the heroes of the player's team whose
/// counter skills answer its defender skills (their counter types meet its defender skills'
/// types). A locked slot shows neither.
/// </summary>
public class TeamHeroCounterView : MonoBehaviour
{
	private static readonly DORTATIA.Config.LocalizedString NO_COUNTERS = DORTATIA.Config.LocalizedString.Create("TEAM_HERO_COUNTER_NONE", "No counters on your team");

	public RectTransform cardRoot;
	public GameObject lockedRoot;
	public TextMeshProUGUI countersText;

	/// <summary>
	/// The card is added once, from the screen's pool, and kept while the view is reused.
	/// </summary>
	public HeroCard heroCard { get; private set; }

	public void AddHeroCard(HeroCard card)
	{
		heroCard = card;
		card.rectTransform.SetParentAndFill(cardRoot);
	}

	public void Setup(DORTATIA.Profile.Hero opponentHero, Team team, bool locked)
	{
		lockedRoot.SetActive(locked);
		heroCard.gameObject.SetActive(!locked);
		countersText.gameObject.SetActive(!locked);
		if (locked)
		{
			return;
		}

		heroCard.Setup(opponentHero, this, false);
		var defenderTypes = opponentHero.ConfigHero.DefenderSkillCounterTypes;
		var counters = team.GetEquippedHeroes(ProfileManager.Player.Heroes)
			.Where(hero => hero.ConfigHero.CounterTypes.Overlaps(defenderTypes))
			.Select(hero => hero.ConfigHero.LocalizedDisplay)
			.ToList();
		countersText.text = counters.Count > 0 ? string.Join(", ", counters) : (string)NO_COUNTERS;
	}
}
