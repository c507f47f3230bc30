using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol.Leaderboard;

/// <summary>
/// Visual element of a leaderboard position - pulse out and pulse in or stay pulsed out.
/// </summary>
public class LeaderboardPositionScale : LeaderboardPositionElement
{

    /// <summary>
    /// If set, then scale animates from shown to hidden; inverted means the scale animates from hidden to shown
    /// </summary>
    public Boolean invert;

    /// <summary>
    /// The running reveal animation. It is stopped at the start of each Setup so two never run at
    /// once.
    /// </summary>
    Coroutine scaleCoroutine;

    LeaderboardPositionInfo lastPositionInfo;

    float HiddenY
    {
        // By default hidden is 0 and shown is 1. Invert swaps them.
        get { return invert ? 1 : 0; }
    }
    float ShownY
    {
        get { return invert ? 0 : 1; }
    }

    public override void Setup(LeaderboardPositionInfo positionInfo, Int32 position, LeaderboardRibbon ribbon, AssetLoader loader, MonoBehaviour source, Boolean alreadyOnScreen)
    {

        if (scaleCoroutine != null)
        {
            StopCoroutine(scaleCoroutine);
            scaleCoroutine = null;
        }

        if (positionInfo == null)
        {

            transform.localScale = new Vector3(1, HiddenY, 1);

        }
        else if (!alreadyOnScreen)
        {

            // Rows set up while off screen snap to shown with no animation.
            transform.localScale = new Vector3(1, ShownY, 1);

        }
        else
        {
            // On screen, a different player or no previous row collapses first, so the new entry
            // grows in. The same player animates on from its current scale.
            if (lastPositionInfo == null || positionInfo.Player == null || lastPositionInfo.Player == null
                || positionInfo.Player.GamerId != lastPositionInfo.Player.GamerId)
            {
                transform.localScale = new Vector3(1, HiddenY, 1);
            }

            scaleCoroutine = StartCoroutine(ScaleCR());
        }

        lastPositionInfo = positionInfo;

    }

    IEnumerator ScaleCR()
    {

        float val = transform.localScale.y;

        // MoveTowards lands exactly on the target, so the equality test ends the loop.
        while (val != ShownY)
        {
            yield return 0;
            // 2 units per second: a full 0-to-1 reveal takes about half a second.
            val = Mathf.MoveTowards(val, ShownY, Time.deltaTime * 2);
            transform.localScale = new Vector3(1, val, 1);
        }
    }

}
