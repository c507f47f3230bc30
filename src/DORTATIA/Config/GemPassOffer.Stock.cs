namespace DORTATIA.Config
{
  /// <summary>
  /// Stock of the offer, as StoreInventoryItem reads it. The offer carries no stock cap, so it
  /// never sells out.
  /// </summary>
  public partial class GemPassOffer
  {
    public int AvailableInventory {
      get { return int.MaxValue; }
    }

    /// <summary>
    /// Bought with real money, so only stock limits it.
    /// </summary>
    public int AffordableInventory {
      get { return AvailableInventory; }
    }
  }
}
