namespace DORTATIA.Profile
{
  /// <summary>
  /// The player's VIP level as the store's texts show it, and the leader hero.
  /// </summary>
  public partial class Player
  {
    public string GetVipLevelDisplay()
    {
      return Stats.VipLevel.ToString();
    }

    /// <summary>
    /// The leader of the player's first team: the hero in its first slot, or null when that slot
    /// is empty or there is no team.
    /// </summary>
    public Hero GetLeaderHero()
    {
      if (Teams == null || Teams.Count == 0)
      {
        return null;
      }
      return Teams[0].GetLeaderHero(Heroes);
    }
  }
}
