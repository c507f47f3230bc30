namespace DORTATIA.Protocol
{
  /// <summary>
  /// A loot reward as the rewards modal lists purchases.
  /// </summary>
  public partial class LootReward
  {
    /// <summary>
    /// The hero (one of its config hero), else the currency, else the catalyst, with its amount.
    /// </summary>
    public PurchaseReward AsPurchaseReward()
    {
      if (IsHero())
        return new PurchaseReward(DORTATIA.Config.LootItemType.Hero, Hero.ConfigHeroId, 1);
      if (IsCurrency())
        return new PurchaseReward(DORTATIA.Config.LootItemType.Currency, CurrencyId, CurrencyAmount);
      return new PurchaseReward(DORTATIA.Config.LootItemType.Catalyst, CatalystId, CatalystAmount);
    }
  }
}
