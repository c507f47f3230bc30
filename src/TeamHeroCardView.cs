using System.Collections.Generic;
using UnityEngine;
using DORTATIA.Profile;
using PELDENOR;

/// <summary>
/// A team's hero slots, one card root each (slot 0 is the leader's). A tap on a slot raises
/// heroCardPressed with the hero's id, or null for an empty slot, and the slot index.
/// </summary>
public class TeamHeroCardView : MonoBehaviour
{
	public RectTransform[] cardRoots = new RectTransform[0];
	public HeroCard heroCardPrefab;
	public TeamCardPressedEvent heroCardPressed = new TeamCardPressedEvent();

	private List<HeroCard> cards = new List<HeroCard>();

	public Transform leaderCardRoot
	{
		get { return cardRoots.Length > 0 ? cardRoots[0] : null; }
	}

	/// <summary>
	/// The slot of the team's most powerful hero; null while the team has none.
	/// </summary>
	public Transform bestCardRoot { get; private set; }

	/// <summary>
	/// The team's heroes with the card art the loader already holds (see HeroCard.AssetsForHero).
	/// </summary>
	public void LoadWithTeam(Team team, AssetLoader loader)
	{
		Load(HeroesOf(team), loader, true);
	}

	/// <summary>
	/// One hero per slot, null for an empty slot; the art is fetched here. Only an interactable
	/// view raises heroCardPressed; with findBest the strongest hero's slot becomes bestCardRoot.
	/// </summary>
	public void LoadWithHeroes(List<DORTATIA.Profile.Hero> heroes, bool interactable, bool findBest)
	{
		Load(heroes, null, interactable);
		if (!findBest)
		{
			bestCardRoot = null;
		}
	}

	/// <summary>
	/// Hands every card back (to its pool, if it has one) and empties the slots.
	/// </summary>
	public void Recycle()
	{
		foreach (var card in cards)
		{
			if (card != null)
			{
				card.Button.Reset();
				card.Destroy();
			}
		}
		cards.Clear();
		bestCardRoot = null;
	}

	public static List<DORTATIA.Profile.Hero> HeroesOf(Team team)
	{
		var heroes = new List<DORTATIA.Profile.Hero>();
		for (int i = 0; i < team.HeroIds.Count; i++)
		{
			heroes.Add(team.GetHeroAt(i, ProfileManager.Player.Heroes));
		}
		return heroes;
	}

	private void Load(List<DORTATIA.Profile.Hero> heroes, AssetLoader loader, bool interactable)
	{
		Recycle();
		int bestPower = -1;
		for (int slot = 0; slot < cardRoots.Length; slot++)
		{
			var hero = slot < heroes.Count ? heroes[slot] : null;
			var root = cardRoots[slot];
			var slotButton = root.gameObject.GetOrAddComponent<DarkenButton>();
			slotButton.Reset();
			if (interactable)
			{
				int index = slot;
				string heroId = hero != null ? hero.HeroId : null;
				slotButton.Setup(delegate { heroCardPressed.Invoke(heroId, index); });
			}
			if (hero == null)
			{
				continue;
			}

			var card = Instantiate(heroCardPrefab);
			card.rectTransform.SetParentAndFill(root);
			if (loader != null)
			{
				card.Setup(hero, loader, false);
			}
			else
			{
				card.Setup(hero, this, false);
			}
			cards.Add(card);

			if (hero.Power > bestPower)
			{
				bestPower = hero.Power;
				bestCardRoot = root;
			}
		}
	}
}
