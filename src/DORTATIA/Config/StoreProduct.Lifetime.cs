namespace DORTATIA.Config
{
  /// <summary>
  /// What a store product gives over its life.
  /// </summary>
  public partial class StoreProduct
  {
    /// <summary>
    /// A recurring product gives its Amount at each of its RecurringCount claims; any other gives
    /// Amount once.
    /// </summary>
    public int GetLifetimeAmount()
    {
      return this.Recurring ? this.Amount * this.RecurringCount : this.Amount;
    }
  }
}
