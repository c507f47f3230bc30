using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using DORTATIA.Config;
using DORTATIA.Profile;

using Hero = DORTATIA.Profile.Hero;
using Relic = DORTATIA.Profile.Relic;

/// <summary>
/// The rows of the team intel table: the team leader's skill, the team's relics that apply to the
/// attack (by the situation provider's attacker situations), the scrolls taken along, and one
/// counter skill row per opponent hero. Each row is measured once from a pooled view.
/// </summary>
public partial class PvpBattleTeamIntelController
{
    IEnumerator SetupSectionData()
    {
        Player player = ProfileManager.Player;
        leaderSkillItems.Clear(); leaderSkillItemSizes.Clear();
        relicItems.Clear(); relicItemSizes.Clear();
        scrollItems.Clear(); scrollItemSizes.Clear();

        var leaderViews = new List<KeyValuePair<Hero, TeamBuffedLeaderSkillView>>();
        Hero leaderHero = model.profileTeam.GetLeaderHero(player.Heroes);
        if (leaderHero != null)
        {
            var view = skillViewObjectPool.SpawnObject(false).GetComponent<TeamBuffedLeaderSkillView>();
            view.transform.SetParent(tableRect.content, false);
            view.Setup(leaderHero, heroesOnTeam);
            leaderViews.Add(new KeyValuePair<Hero, TeamBuffedLeaderSkillView>(leaderHero, view));
        }

        var relicViews = new List<KeyValuePair<Relic, TeamBuffedRelicView>>();
        foreach (string id in model.profileTeam.RelicIds)
        {
            if (Player.IsStringValueEmpty(id)) { continue; }
            Relic relic = player.Relics[id];
            if (model.situationProvider != null && !Situation.SkillAppliesToSituations(relic.ConfigRelic.GearSituation.SituationIds, model.situationProvider.GetAttackerSituationIds())) { continue; }
            var view = relicViewObjectPool.SpawnObject(false).GetComponent<TeamBuffedRelicView>();
            view.transform.SetParent(tableRect.content, false);
            view.Setup(relic, heroesOnTeam);
            relicViews.Add(new KeyValuePair<Relic, TeamBuffedRelicView>(relic, view));
        }

        var scrollViews = new List<KeyValuePair<Scroll, TeamBuffedScrollView>>();
        foreach (Scroll scroll in model.scrollUtil.scrolls)
        {
            var view = scrollViewObjectPool.SpawnObject(false).GetComponent<TeamBuffedScrollView>();
            view.transform.SetParent(tableRect.content, false);
            view.Setup(scroll, heroesOnTeam);
            scrollViews.Add(new KeyValuePair<Scroll, TeamBuffedScrollView>(scroll, view));
        }

        // The views lay out during this frame; their preferred heights are read after it.
        yield return null;

        float rectWidth = tableRect.content.GetWidth();
        foreach (var pair in leaderViews)
        {
            leaderSkillItems.Add(pair.Key);
            leaderSkillItemSizes.Add(MeasuredSize(pair.Value.gameObject, rectWidth));
            pair.Value.Destroy();
        }
        foreach (var pair in relicViews)
        {
            relicItems.Add(pair.Key);
            relicItemSizes.Add(MeasuredSize(pair.Value.gameObject, rectWidth));
            pair.Value.Destroy();
        }
        foreach (var pair in scrollViews)
        {
            scrollItems.Add(pair.Key);
            scrollItemSizes.Add(MeasuredSize(pair.Value.gameObject, rectWidth));
            pair.Value.Destroy();
        }

        Rect counterSize = counterSkillPrefab.GetComponent<RectTransform>().rect;
        counterSkillSizes = new List<Rect>();
        foreach (Hero hero in model.opponentHeroes)
        {
            counterSkillSizes.Add(new Rect(0, 0, rectWidth, counterSize.height));
        }
    }

    /// <summary>
    /// A layout element's preferred height at the table's width, else the view's own rect.
    /// </summary>
    static Rect MeasuredSize(GameObject view, float width)
    {
        ILayoutElement layoutElement = view.GetComponent<ILayoutElement>();
        return layoutElement != null ? new Rect(0, 0, width, layoutElement.preferredHeight) : view.GetComponent<RectTransform>().rect;
    }
}
