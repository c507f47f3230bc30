using System.Collections.Generic;
using DORTATIA.Profile;

/// <summary>
/// The player's teams as the team screens use them.
/// </summary>
public class TeamUtil
{
    private static TeamUtil _instance;

    public static TeamUtil instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new TeamUtil();
            }
            return _instance;
        }
    }

    public List<Team> teamList { get; private set; }

    /// <summary>
    /// Takes the teams a profile update brings.
    /// </summary>
    public void updateTeams(List<Team> teams)
    {
        teamList = teams;
    }
}
