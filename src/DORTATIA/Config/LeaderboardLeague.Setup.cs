namespace DORTATIA.Config
{
  /// <summary>
  /// Leaderboard.Setup sets up each of its leagues as an IConfigSetup.
  /// </summary>
  public partial class LeaderboardLeague : IConfigSetup
  {
    /// <summary>
    /// A plain league refers to no other entry, so there is nothing to link.
    /// </summary>
    public void Setup(Data data)
    {
    }
  }
}
