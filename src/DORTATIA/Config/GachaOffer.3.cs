namespace DORTATIA.Config
{
  /// <summary>
  /// Whether a gacha offer sells draws from a loot box.
  /// </summary>
  public partial class GachaOffer
  {
    public bool IsLootBox()
    {
      return !string.IsNullOrEmpty(this.LootBoxId);
    }
  }
}
