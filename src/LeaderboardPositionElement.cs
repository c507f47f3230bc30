/*
 * Base for the parts of a player leaderboard row. A subclass may queue assets in the optional
 * first pass and must draw itself in Setup.
 */
using UnityEngine;
using System;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol.Leaderboard;

public abstract class LeaderboardPositionElement : MonoBehaviour
{

    public virtual void AssetsForLeaderboardPosition(LeaderboardPositionInfo positionInfo, Int32 position, LeaderboardRibbon ribbon, AssetLoader loader) { }

    /// <summary>
    /// A null positionInfo marks an empty row, and subclasses clear or hide themselves.
    /// </summary>
    public abstract void Setup(LeaderboardPositionInfo positionInfo, Int32 position, LeaderboardRibbon ribbon, AssetLoader loader, MonoBehaviour source, Boolean alreadyOnScreen);


}
