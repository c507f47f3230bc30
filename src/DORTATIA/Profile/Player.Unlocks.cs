namespace DORTATIA.Profile
{
  /// <summary>
  /// What the player's level unlocks, by the loaded config's guild settings.
  /// </summary>
  public partial class Player
  {
    public bool UnlockedJoinGuild {
      get {
        return Stats.Level >= ConfigManager.Data.GuildSettings.UnlockRank;
      }
    }

    public bool UnlockedCreateGuild {
      get {
        return Stats.Level >= ConfigManager.Data.GuildSettings.CreateRank;
      }
    }
  
    /// <summary>
    /// The hero in a slot of a team (slot 0 is the leader), or null for an empty slot or a
    /// missing team.
    /// </summary>
    public Hero GetHeroAt(int teamIndex, int slot) {
      Team team = Teams == null ? null : Teams.Find(t => t.TeamIndex == teamIndex);
      if (team == null || Heroes == null) {
        return null;
      }
      return team.GetHeroAt(slot, Heroes);
    }

    /// <summary>
    /// The raid bosses the player can fight now (New, Active or MVP), in the profile's order.
    /// </summary>
    public System.Collections.Generic.List<RaidBoss> GetAvailableRaidBosses()
    {
      var available = new System.Collections.Generic.List<RaidBoss>();
      foreach (RaidBoss raidBoss in RaidBosses ?? new System.Collections.Generic.List<RaidBoss>())
      {
        RaidBoss.State state = raidBoss.GetState();
        if (state == RaidBoss.State.New || state == RaidBoss.State.Active || state == RaidBoss.State.MVP)
        {
          available.Add(raidBoss);
        }
      }
      return available;
    }
}
}
