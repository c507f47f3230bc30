/*
 * Base for the parts of a guild leaderboard row. A subclass may queue assets in the optional first
 * pass and must draw itself in Setup.
 */
using UnityEngine;
using System;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol.Leaderboard;

public abstract class GuildLeaderboardPositionElement : MonoBehaviour
{

    public virtual void AssetsForLeaderboardPosition(GuildLeaderboardPositionInfo positionInfo, Int32 position, GuildLeaderboardRibbon ribbon, AssetLoader loader) { }

    /// <summary>
    /// A null positionInfo means the row has no entry, and each subclass clears or hides itself.
    /// </summary>
    public abstract void Setup(GuildLeaderboardPositionInfo positionInfo, Int32 position, GuildLeaderboardRibbon ribbon, AssetLoader loader, MonoBehaviour source, Boolean alreadyOnScreen);

}
