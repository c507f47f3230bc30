namespace DORTATIA.Config
{
  /// <summary>
  /// The client's restock state of a store.
  /// </summary>
  public partial class Store
  {
    /// <summary>
    /// Whether the store has just been restocked; while set, its card offers show their full stock
    /// (CardOffer.HasBeenRestocked). Nothing in the client sets it: a restock reaches it as a
    /// profile update of the purchase counts.
    /// </summary>
    public bool HasBeenRestocked { get; set; }
  }
}
