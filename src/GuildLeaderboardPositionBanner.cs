/*
 * Banner for one guild leaderboard row. It holds no row logic of its own. Each call is passed on
 * to every GuildLeaderboardPositionElement below it, including inactive ones, first to queue
 * assets and then to draw. Some elements set up state only in the asset pass, so for a given row
 * AssetsForLeaderboardPosition should run before Setup.
 */
using UnityEngine;
using System;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol.Leaderboard;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine.UI;
using TMPro;


/// <summary>
/// Represents a single leaderboard position in the leaderboard.
/// </summary>
public class GuildLeaderboardPositionBanner : PoolableObject
{

    /// <summary>
    /// Set at runtime and left out of Unity serialization, so it is not saved with the prefab.
    /// </summary>
    [NonSerialized]
    public HeroCard heroCard;

    /// <summary>
    /// Use to determine position for anchor user for flag
    /// </summary>
    public GameObject flagAnchor;

    public Image tintedBanner;
    public Image yourPlayerBadge;

    public void AssetsForLeaderboardPosition(GuildLeaderboardPositionInfo positionInfo, Int32 position, GuildLeaderboardRibbon ribbon, AssetLoader loader)
    {
        GuildLeaderboardPositionElement[] elements = GetComponentsInChildren<GuildLeaderboardPositionElement>(true);

        foreach (GuildLeaderboardPositionElement element in elements)
        {
            element.AssetsForLeaderboardPosition(positionInfo, position, ribbon, loader);
        }
    }

    public void Setup(GuildLeaderboardPositionInfo positionInfo, Int32 position, GuildLeaderboardRibbon ribbon, AssetLoader loader, Boolean alreadyOnScreen)
    {

        // The first MonoBehaviour on this object is passed to the elements as the source for their
        // async images.
        MonoBehaviour source = GetComponent<MonoBehaviour>();

        GuildLeaderboardPositionElement[] elements = GetComponentsInChildren<GuildLeaderboardPositionElement>(true);

        foreach (GuildLeaderboardPositionElement element in elements)
        {
            element.Setup(positionInfo, position, ribbon, loader, source, alreadyOnScreen);
        }
    }
}
