namespace DORTATIA.Config
{
  /// <summary>
  /// The store product the offer sells.
  /// </summary>
  public partial class GemOffer
  {
    public StoreProduct StoreProduct
    {
      get { return ConfigManager.Data.StoreProducts[this.StoreProductId]; }
    }
  }
}
