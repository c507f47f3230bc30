using System.Collections.Generic;
using TMPro;
using DORTATIA.Profile;

/// <summary>
/// A pvp opponent: name, power and defending heroes, one hero card per slot. With no opponent
/// (a floor not reached or already cleared) the texts are blank and no card shows.
/// </summary>
public class PvpOpponentView : PoolableObject
{
    public TextMeshProUGUI displayText;
    public TextMeshProUGUI powerText;
    public HeroCard[] heroCards = new HeroCard[0];

    public void Setup(PvpOpponent opponent, AssetLoader loader, List<string> withTemplates)
    {
        displayText.text = opponent != null ? opponent.SocialBasicInfo.Display : string.Empty;
        powerText.text = opponent != null ? opponent.PowerLevel.ToString() : string.Empty;

        // Slots keep their order; an empty slot or a missing opponent leaves its card hidden and
        // without a hero, so its button stays off.
        List<Hero> heroes = opponent != null ? opponent.AsProfileHeroList : new List<Hero>();
        for (int i = 0; i < heroCards.Length; i++)
        {
            HeroCard card = heroCards[i];
            Hero hero = i < heroes.Count ? heroes[i] : null;
            if (hero != null)
            {
                card.gameObject.SetActive(true);
                card.Setup(hero, this);
            }
            else
            {
                card.ResetForPool();
                card.gameObject.SetActive(false);
            }
        }
    }

    public override void ResetForPool()
    {
        displayText.text = string.Empty;
        powerText.text = string.Empty;
        foreach (HeroCard card in heroCards)
        {
            card.ResetForPool();
        }
    }
}
