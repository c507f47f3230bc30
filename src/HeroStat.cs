using UnityEngine;
public enum HeroStat {
	/// <summary>
	/// Numbered 0 to 2 by order; reordering shifts any stored values.
	/// </summary>
	ATK, 		//Attack
	RCV,		//Heal
	HP			//Health
}
