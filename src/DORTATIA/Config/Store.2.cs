namespace DORTATIA.Config
{
  /// <summary>
  /// The client's restock state of a store.
  /// </summary>
  public partial class Store
  {
    /// <summary>
    /// Set when the store's restock time has come and cleared when the player's purchases are
    /// counted again; while set, its card offers show their full stock (CardOffer.HasBeenRestocked).
    /// </summary>
    public bool HasBeenRestocked { get; set; }
  }
}
