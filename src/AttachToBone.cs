using UnityEngine;

/// <summary>
/// Keeps an object (the enemy's card) attached to a bone of the enemy's skeleton while enabled;
/// the card renderer switches it off once the card has burned away.
/// </summary>
public class AttachToBone : MonoBehaviour
{
}
