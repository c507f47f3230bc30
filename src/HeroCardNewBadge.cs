using UnityEngine;

/// <summary>
/// The "new" badge of a hero card. A screen that shows badges turns them on before setting the
/// card up; the card then keeps the badge only for a hero the server still marks as new.
/// </summary>
public class HeroCardNewBadge : MonoBehaviour
{
	public void Setup(DORTATIA.Profile.Hero hero)
	{
		if (gameObject.activeSelf)
		{
			gameObject.SetActive(hero != null && hero.IsNew);
		}
	}
}
