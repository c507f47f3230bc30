using UnityEngine;

/// <summary>
/// The figure that stands for one hero on screen (a reward card rising on the gacha results
/// screen). Configure gives it the hero it shows.
/// </summary>
public class BattleHeroAvatar : MonoBehaviour
{
	public DORTATIA.Profile.Hero hero { get; private set; }

	public void Configure(DORTATIA.Profile.Hero hero)
	{
		this.hero = hero;
		gameObject.name = hero.HeroId;
	}
}
