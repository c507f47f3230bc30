using UnityEngine;

/// <summary>
/// The chrome's card prefabs, shared by every scene that shows cards.
/// </summary>
public class ChromeCardManager : MonoBehaviour
{
	/// <summary>
	/// The modal shown when a store item costs more than the player holds.
	/// </summary>
	public GameObject unaffordableModal;
}
