namespace DORTATIA.Config
{
  /// <summary>
  /// The store product the offer sells.
  /// </summary>
  public partial class GemPassOffer
  {
    public StoreProduct StoreProduct
    {
      get { return ConfigManager.Data.StoreProducts[this.StoreProductId]; }
    }
  }
}
