/*
 * Holds the data for the PvP victory screen: rewards grouped by section, which sections were
 * earned, and the order to show them in. CreateModelWithMissionProvider fills different sections
 * for revenge and normal battles. The controller shows only sections that have a key in
 * sectionRewards. The debug model sets only the activity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol;
using DORTATIA.Protocol.Battle;
using DORTATIA.Protocol.Pvp;

public class PvpBattleVictoryModel : SceneModel {
    /// <summary>
    /// TowerProgress carries no rewards; it is shown as a single progress view.
    /// </summary>
    public enum Section 
    {
         TowerRewards,
         OverkillBonus,
         RevengeBonus,
         RevengeStolen,

         TowerProgress
    }

    // Display stuff
    public List<Section> sectionDisplayOrder = new List<Section>() { Section.OverkillBonus, Section.TowerRewards, Section.RevengeStolen, Section.RevengeBonus, Section.TowerProgress };
    /// <summary>
    /// The keys decide which sections the controller shows; an empty list still shows the section.
    /// </summary>
    public Dictionary<Section, List<Reward>> sectionRewards = new Dictionary<Section, List<Reward>>();
    /// <summary>
    /// Sections missing here show scrimmed cards and an unticked header.
    /// </summary>
    public HashSet<Section> achievedRewards = new HashSet<Section>();

    //==============================================================
    //  SCENE
    public override Scene scene { get { return Scene.PvpBattleVictory; } }
    public override BackgroundLayout BackgroundLayout { get { return global::BackgroundLayout.RaidBossRewardsLayout(); } }
    public override ChromeLayout ChromeLayout { get { return global::ChromeLayout.NavigationBar; } }
    public override NavigationBarLayout NavigationBarLayout { get { return global::NavigationBarLayout.TitleOnly; } }
    /// <summary>
    /// Includes the battle instance id, so each battle gets its own navigation bar context.
    /// </summary>
    public override string NavigationBarContext { get { return string.Format("PvpBattleVictoryModel_{0}", ContextString); } }
    public override string analyticsDetails { get { return ContextString; } }
    private string ContextString { get { return string.Format("{0}", this.battleInstanceId); } }

    //==============================================================
    //  PROPERTIES
    public PvpActivity pvpActivity { get; private set; }
    public PvpActivityInfo pvpActivityInfo { get; private set; }
    public PvpOpponent pvpOpponent { get; private set; }
    public List<MissionWave> missionWaves { get; private set; }
    public string battleInstanceId { get; private set; }
    public bool isRevenge { get; private set; }

    //==============================================================
    // Setup via start result
    public static PvpBattleVictoryModel CreateModelWithMissionProvider(IBattleStartMissionProvider missionProvider)
    {
         // Activity, activity info and opponent are read from the response, while waves, id and
         // rewards come through the provider interface.
         BattleStartResponse response = missionProvider as BattleStartResponse;

         PvpBattleVictoryModel model = new PvpBattleVictoryModel();
         model.pvpActivity = response.activity;
         model.pvpActivityInfo = response.activityInfo;
         model.pvpOpponent = response.opponent;
         model.missionWaves = missionProvider.GetMissionWaves();
         model.battleInstanceId = missionProvider.missionInstanceId;
         // Revenge: victory rewards go under RevengeBonus and stolen rewards under RevengeStolen,
         // and both count as earned.
         if (missionProvider.battleContinueType == BattleContinueType.PvpRevenge)
         {
             model.isRevenge = true;
             model.sectionRewards.Add(PvpBattleVictoryModel.Section.RevengeBonus, missionProvider.VictoryRewards);
             model.sectionRewards.Add(PvpBattleVictoryModel.Section.RevengeStolen, missionProvider.StolenRewards);

             model.achievedRewards.Add(PvpBattleVictoryModel.Section.RevengeBonus);
             model.achievedRewards.Add(PvpBattleVictoryModel.Section.RevengeStolen);
         }
         else
         {
             model.isRevenge = false;
             // Normal win: TowerRewards is always earned, OverkillBonus only on a full win.
             model.sectionRewards.Add(PvpBattleVictoryModel.Section.TowerRewards, missionProvider.VictoryRewards);
             model.sectionRewards.Add(PvpBattleVictoryModel.Section.OverkillBonus, missionProvider.StolenRewards);

             model.achievedRewards.Add(PvpBattleVictoryModel.Section.TowerRewards);
             if (!missionProvider.IsPartialGamerWin)
             {
                 model.achievedRewards.Add(PvpBattleVictoryModel.Section.OverkillBonus);
             }

             // Improves the staged transition
             model.sectionRewards.Add(PvpBattleVictoryModel.Section.TowerProgress, new List<Reward>());
         }
         
         return model;
    }

    //==============================================================
    //  Debug Stuff
    private List<Reward> CreateDebugVictoryRewards()
    {
         List<Reward> rewards = new List<Reward>();
         rewards.Add(new Reward(pvpActivity.SoloCurrencyId, 1357, LootItemType.Currency));
         rewards.Add(new Reward(pvpActivity.RevengeCurrencyId, UnityEngine.Random.Range(10, 20), LootItemType.Currency));
         rewards.Add(new Reward(ConfigManager.Data.Catalysts.RandomKey(), UnityEngine.Random.Range(1, 3), LootItemType.Catalyst));
         return rewards;
    }

    private List<Reward> CreateDebugOverkillRewards()
    {
         List<Reward> rewards = new List<Reward>();
         rewards.Add(new Reward(pvpActivity.SoloCurrencyId, 2200, LootItemType.Currency));
         rewards.Add(new Reward(pvpActivity.GuildCurrencyId, 3579, LootItemType.Currency));
         return rewards;
    }

    public static PvpBattleVictoryModel CreateDebugModel()
    {
         // Uses the activity stored under the dictionary's first key; sectionRewards stays empty,
         // so the screen shows no sections.
         string pvpActivityId = ConfigManager.Data.PvpActivities.Keys.ToArray()[0];
         PvpActivity activity = ConfigManager.Data.PvpActivities[pvpActivityId];

         PvpBattleVictoryModel model = new PvpBattleVictoryModel();
         model.pvpActivity = activity;

         return model;
    }
}
