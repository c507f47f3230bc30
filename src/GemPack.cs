using UnityEngine;

/// <summary>
/// The gem art of a mission's board, loaded from the mission's gem pack asset (or the board's
/// default) and handed to the board with its config.
/// </summary>
public class GemPack : MonoBehaviour
{
}
