using UnityEngine;

/// <summary>
/// Marks the button in the raid boss stats view that opens the boss's rewards.
/// </summary>
[RequireComponent(typeof(DarkenButton))]
public class RaidBossDetailsRewardsButton : MonoBehaviour
{
}
