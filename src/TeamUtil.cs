using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol;

/// <summary>
/// The player's teams as the team screens use them. Edits (a new name, an unequipped team) change
/// the profile's teams at once and are sent to the server in one team/equip request by
/// SyncServerIfNeeded, which the team screens call as they close.
/// </summary>
public class TeamUtil : Singleton<TeamUtil>
{
    /// <summary>
    /// Indexes of the teams edited since the last sync. Static, so that a TeamUtil made with new
    /// (as the team selector does) shares it with the singleton.
    /// </summary>
    private static HashSet<int> changedTeams = new HashSet<int>();

    /// <summary>
    /// The profile's teams in TeamIndex order, so that a team page's index is its TeamIndex.
    /// </summary>
    public List<Team> teamList
    {
        get { return ProfileManager.Player.Teams; }
    }

    /// <summary>
    /// Takes the teams a profile update brings: they are what the server holds, so no edit is
    /// pending any more.
    /// </summary>
    public void updateTeams(List<Team> teams)
    {
        teams.Sort((a, b) => a.TeamIndex.CompareTo(b.TeamIndex));
        changedTeams.Clear();
    }

    public Team GetTeam(int teamIndex)
    {
        return teamList.Find(team => team.TeamIndex == teamIndex);
    }

    public void SetTeamDisplay(int teamIndex, string display)
    {
        GetTeam(teamIndex).Display = display;
        changedTeams.Add(teamIndex);
    }

    /// <summary>
    /// Empties every hero and relic slot of the team; the slots themselves stay, as empty ids.
    /// </summary>
    public void UnequipAll(int teamIndex)
    {
        var team = GetTeam(teamIndex);
        for (int i = 0; i < team.HeroIds.Count; i++)
        {
            team.HeroIds[i] = string.Empty;
        }
        for (int i = 0; i < team.RelicIds.Count; i++)
        {
            team.RelicIds[i] = string.Empty;
        }
        changedTeams.Add(teamIndex);
    }

    /// <summary>
    /// The faction the team's heroes make up, whose relic and scroll sets then count in its intel.
    /// No hero of the config belongs to a faction, so no team has one.
    /// </summary>
    public WM.MessageBus.Faction GetFactionFromTeam(Player player, Team team)
    {
        return null;
    }

    /// <summary>
    /// The team last used for a situation (a mission, a raid boss, a pvp or guild war activity):
    /// the one kept for that very situation, else the one kept for its kind, else the default team.
    /// </summary>
    public int GetTeamIndexForSituation(object situation)
    {
        int index = PlayerPrefs.GetInt(SituationKey(situation, true), Singleton<UIPreferences>.instance.DefaultTeamIndex);
        index = PlayerPrefs.GetInt(SituationKey(situation, false), index);
        return Mathf.Clamp(index, 0, teamList.Count - 1);
    }

    public Team GetTeamForSituation(object situation)
    {
        return GetTeam(GetTeamIndexForSituation(situation));
    }

    /// <summary>
    /// Keeps the team for the situation on this device, or with useGuildWarDefaultTeam for every
    /// situation of its kind, and sends any team edits. The routine waits for them; null when there
    /// is nothing to wait for.
    /// </summary>
    public IEnumerator SetTeamForSituation(int teamIndex, object situation, bool useGuildWarDefaultTeam = false)
    {
        if (useGuildWarDefaultTeam)
        {
            PlayerPrefs.DeleteKey(SituationKey(situation, false));
        }
        PlayerPrefs.SetInt(SituationKey(situation, useGuildWarDefaultTeam), teamIndex);
        PlayerPrefs.Save();

        var response = SyncServerIfNeeded();
        return response == null ? null : WaitFor(response);
    }

    private static IEnumerator WaitFor(ThriftServer.BaseResponse response)
    {
        while (!response.done)
        {
            yield return null;
        }
    }

    private static string SituationKey(object situation, bool kindOnly)
    {
        string key = "TeamForSituation." + situation.GetType().Name;
        if (kindOnly)
        {
            return key;
        }
        switch (situation)
        {
            case Mission mission:
                return key + "." + mission.MissionId;
            case DORTATIA.Config.RaidBoss raidBoss:
                return key + "." + raidBoss.RaidBossId;
            case PvpActivity pvpActivity:
                return key + "." + pvpActivity.PvpActivityId;
            case GuildWarActivity guildWarActivity:
                return key + "." + guildWarActivity.GuildWarActivityId;
            default:
                return key;
        }
    }

    /// <summary>
    /// Sends the edited teams to the server; null when nothing was edited since the last sync.
    /// </summary>
    public ThriftServer.Response<EquipTeamsResponse> SyncServerIfNeeded()
    {
        if (changedTeams.Count == 0)
        {
            return null;
        }

        var payload = new EquipTeamsRequest();
        payload.Teams = new List<Team>();
        foreach (var teamIndex in changedTeams)
        {
            payload.Teams.Add(GetTeam(teamIndex));
        }
        changedTeams.Clear();

        var request = new ThriftServer.Request {
            url = ProtocolConstants.EquipTeamsUrl,
            payload = payload
        };
        return Singleton<ThriftServer>.instance.QueueRequest<EquipTeamsResponse>(request);
    }
}
