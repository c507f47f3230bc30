using System;

/// <summary>
/// Marks a debug setting of the game that the debug tools may override from PlayerPrefs (see
/// Battle.debugBonusHp).
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
public class PlayerPrefAttribute : Attribute
{
    public PlayerPrefAttribute()
    {
    }
}
