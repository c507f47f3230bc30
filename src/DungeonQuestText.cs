/*
 * Fills a dungeon quest cell's label from a template in the text component's localized text. Awake
 * turns the named tokens into numbered placeholders once, and each Setup formats them with the
 * dungeon's display and reward.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;
using DORTATIA;
using DORTATIA.Config;
using System.Collections.Generic;

/// <summary>
/// Text of a dungeon quest cell, formatted with the dungeon display and reward.
/// </summary>
public class DungeonQuestText : DungeonQuestElement
{

    TMPro.TextMeshProUGUI text;

    String format;

    void Awake()
    {
        text = GetComponent<TMPro.TextMeshProUGUI>();
        // Pre-increment starts the count at 0, so "{display" becomes "{0" and "{reward" becomes
        // "{1:N0". This order must match the order in which Setup adds values to the cache.
        Int32 ndx = -1;
        format = text.localizedText

            .Replace("{display", "{" + (++ndx))
            .Replace("{reward", "{" + (++ndx) + ":N0");
    }

    public override void Setup(DungeonQuest dungeon, AssetLoader loader, List<object> textCache)
    {
        // The first element to run fills the shared list, and later elements in the same cell
        // reuse it. DungeonQuestCell builds a fresh list on each refresh.
        if (textCache.Count == 0)
        {
            textCache.Add(dungeon.Display);
            textCache.Add((string)dungeon.RewardDisplay);
        }
        try
        {
            text.text = string.Format(format, textCache.ToArray());
        }
        catch (System.Exception e)
        {
            // For example, a template that uses "{2" has no matching argument, so the error is
            // logged instead of thrown.
            Debug.LogErrorFormat("DungeonQuestText error with format '{0}'", format);
            Debug.LogException(e);
        }
    }
}
