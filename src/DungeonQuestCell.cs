using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using TMPro;
using DORTATIA;
using DORTATIA.Config;
using System.Collections.Generic;

/// <summary>
/// Represents the quest cell in the Dungeon Pane.
/// 
/// DungeonQuestCells come from a pool.  They must all handle their pooluncreation and repooling gracefully
/// without Destroy(), OnDestroy() or Awake().  Start() can be used for safety.
/// </summary>
public class DungeonQuestCell : MonoBehaviour
{

    /// <summary>
    /// Kept so timed refreshes can rebuild the cell with the same data.
    /// </summary>
    AssetLoader _loader;
    DungeonQuest _dungeon;

    public void AssetsForDungeonQuest(DungeonQuest dungeon, AssetLoader loader)
    {
        DungeonQuestElement[] questElements = GetComponentsInChildren<DungeonQuestElement>(true);
        foreach (DungeonQuestElement element in questElements)
        {
            element.AssetsForDungeonQuest(dungeon, loader);
        }
    }

    Coroutine refreshCoroutine;

    public void Setup(DungeonQuest dungeon, AssetLoader loader)
    {

        _loader = loader;
        _dungeon = dungeon;

        Refresh();

    }

    /// <summary>
    /// Polls every half second. Once server UTC passes refreshDatetime, Refresh rebuilds the cell
    /// and starts a new timer.
    /// </summary>
    IEnumerator RefreshCR(DateTime refreshDatetime)
    {

        while (true)
        {

            yield return new WaitForSeconds(0.5f);

            TimeSpan diff = ServerTimeManager.instance.GetUTC().Subtract(refreshDatetime);

            if (diff.TotalSeconds > 0)
            {
                Refresh();
            }
        }
    }

    void Refresh()
    {

        // Stopping first keeps only one timer running per cell.
        if (refreshCoroutine != null)
        {
            StopCoroutine(refreshCoroutine);
            refreshCoroutine = null;
        }

        // Created fresh per refresh, so elements never reuse text from an earlier state.
        List<object> textCache = new List<object>();
        DungeonQuestElement[] elements = GetComponentsInChildren<DungeonQuestElement>(true);

        foreach (DungeonQuestElement element in elements)
        {
            element.Setup(_dungeon, _loader, textCache);
        }

        // The event end time may not be valid yet when the dungeon is first shown, so
        // default to a short refresh interval.
        DateTime expire = ServerTimeManager.instance.GetUTC().AddSeconds(5.0);
        // When event info is present, the next refresh moves to the event end instead of the
        // five-second default.
        EventInfo eventInfo = UnlockUtils.GetEventInfo(_dungeon.EventIds, _dungeon.EventPhases);
        if (eventInfo != null)
        {
            expire = eventInfo.endTime;
            if (eventInfo.phase == EventPhase.NonEvent)
            {
                // An entry tied to no event never changes phase, so it gets no timer, and the
                // cell stays as last drawn.
                return;
            }
        }
        

        refreshCoroutine = StartCoroutine(RefreshCR(expire));

    }
}
