using System.Collections.Generic;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.Battle;
using DORTATIA.Protocol.GuildWar;

/// <summary>
/// The guild war battle against a defender of the match, and the practice battle against another
/// player's defenders (the guild war enemy details screen starts both).
/// </summary>
public partial class BattleSceneModel
{
    /// <summary>
    /// Sends guildwar/battle/start for the defender with the team and scrolls; the battle keeps the
    /// match and the defender for the waves and results.
    /// </summary>
    public static BattleSceneModel CreateGuildWarModel(GuildWarMatchDetails matchDetails, GuildWarPlayerInfo enemyPlayer, int teamIndex, List<Scroll> scrolls)
    {
        GuildWarActivity activity = matchDetails.GuildWarActivity;
        var model = new BattleSceneModel { gameMode = MissionParentType.GuildWar, teamIndex = teamIndex, scrolls = scrolls.ToArray(),
            Mission = BattleMission(activity.GuildWarActivityId, activity.Display, activity.EnvironmentAssetIds[0], activity.MusicAssetId,
                activity.AffinityPercentageInitial, activity.AffinityPercentageGeneral),
            GuildWarEnemyPlayer = enemyPlayer, GuildWarMatchDetails = matchDetails };
        var payload = new GuildWarBattleStartRequest(matchDetails.MatchId, enemyPlayer.SocialBasicInfo.GamerId, teamIndex);
        model.RequestStart<GuildWarBattleStartResponse>(Protocol_GuildWarConstants.GuildWarBattleStartUrl, payload);
        return model;
    }

    /// <summary>
    /// Sends practice/battle/start against the player's defenders with the team; no scrolls (null)
    /// go into a practice battle unless given.
    /// </summary>
    public static BattleSceneModel CreatePracticeModel(GuildWarPlayerInfo enemyPlayer, string targetGamerId, int teamIndex, List<Scroll> scrolls)
    {
        PracticeBattleSettings settings = ConfigManager.Data.PracticeBattleSettings;
        var model = new BattleSceneModel { gameMode = MissionParentType.Practice, teamIndex = teamIndex,
            Mission = BattleMission("practice", settings.LocalizedDisplay, settings.EnvironmentAssetIds[0], settings.MusicAssetId,
                settings.AffinityPercentageInitial, settings.AffinityPercentageGeneral),
            scrolls = scrolls != null ? scrolls.ToArray() : new Scroll[0], GuildWarEnemyPlayer = enemyPlayer };
        model.RequestStart<PracticeBattleStartResponse>(Protocol_BattleConstants.PracticeBattleStartUrl, new PracticeBattleStartRequest(targetGamerId, teamIndex));
        return model;
    }

    /// <summary>
    /// The battle scene takes its name, music, board odds and environment from a mission: for the
    /// modes without one, a mission made from the pvp or guild war activity's or the practice
    /// settings' (their first environment), or the raid boss's (with the music of its boss wave).
    /// </summary>
    static Mission BattleMission(string missionId, LocalizedString display, string environmentAssetId, string musicAssetId, List<double> affinityInitial, List<double> affinityGeneral, string bossMusicAssetId = null)
    {
        var mission = new Mission { MissionId = missionId, Display = display, MusicAssetId = musicAssetId, EnvironmentAssetId = environmentAssetId, BossMusicAssetId = bossMusicAssetId,
            AffinityPercentageInitial = affinityInitial.ConvertAll(p => (int)p), AffinityPercentageGeneral = affinityGeneral.ConvertAll(p => (int)p) };
        mission.Setup(ConfigManager.Data);
        return mission;
    }
}
