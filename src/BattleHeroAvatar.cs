using UnityEngine;

/// <summary>
/// The figure that stands for one hero on screen (a reward card rising on the gacha results
/// screen). Configure names it after the hero it shows.
/// </summary>
public class BattleHeroAvatar : MonoBehaviour
{
	public void Configure(DORTATIA.Profile.Hero hero)
	{
		gameObject.name = hero.HeroId;
	}
}
