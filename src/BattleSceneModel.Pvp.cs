using System;
using System.Collections.Generic;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.Pvp;

/// <summary>
/// The pvp battle: started with pvp/battlestart against the tower's opponent or a revenge target.
/// </summary>
public partial class BattleSceneModel
{
    /// <summary>
    /// Sends the start request; once the response is in, it is given what the battle, continue
    /// and victory screens read beside the wire fields (activity, tower, info, both sides, the continue type). A power
    /// attack scales the team by the activity's BoostedPowerMultiplier.
    /// </summary>
    public static BattleSceneModel CreatePvpModel(PvpActivity activity, PvpTower tower, PvpOpponent opponent, PvpRevengeTarget target, PvpOpponentType opponentType, bool isPowerAttack, int teamIndex, List<Scroll> scrolls, PvpActivityInfo activityInfo)
    {
        // The activity names no environment, so the mission takes the config's first.
        Mission mission = BattleMission(activity.PvpActivityId, activity.Display, System.Linq.Enumerable.First(ConfigManager.Data.EnvironmentAssets.Keys),
            activity.MusicAssetId, activity.AffinityPercentageInitial, activity.AffinityPercentageGeneral);
        var model = new BattleSceneModel { Mission = mission, gameMode = MissionParentType.PvP, teamIndex = teamIndex, scrolls = scrolls.ToArray() };
        if (isPowerAttack)
        {
            model.powerAttackDamageMultiplier = activity.BoostedPowerMultiplier;
        }
        var payload = new BattleStartRequest(activity.PvpActivityId, isPowerAttack);
        if (opponentType == PvpOpponentType.Revenge)
        {
            payload.RevengeTargetId = target.RevengeTargetId;
        }
        model.RequestStart<BattleStartResponse>("pvp/battlestart", payload);
        Func<StartResponse> poll = model.pollStart;
        model.pollStart = () => {
            StartResponse start = poll();
            BattleStartResponse response = start != null ? start.provider as BattleStartResponse : null;
            if (response != null)
            {
                response.activity = activity;
                response.tower = tower;
                response.activityInfo = activityInfo;
                response.opponent = opponent;
                response.battleContinueType = opponentType == PvpOpponentType.Revenge ? DORTATIA.Protocol.Battle.BattleContinueType.PvpRevenge : DORTATIA.Protocol.Battle.BattleContinueType.PvpTower;
                response.player = ProfileManager.Player.GetSocialBasicInfo();
                response.player.ProfileHero = ProfileManager.Player.GetLeaderHero();
            }
            return start;
        };
        return model;
    }
}
