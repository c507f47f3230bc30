namespace DORTATIA.Profile
{
  /// <summary>
  /// The player's VIP level as the store's texts show it.
  /// </summary>
  public partial class Player
  {
    public string GetVipLevelDisplay()
    {
      return Stats.VipLevel.ToString();
    }
  }
}
