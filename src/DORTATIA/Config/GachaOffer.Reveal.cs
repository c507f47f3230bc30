namespace DORTATIA.Config
{
  /// <summary>
  /// The gacha reveal of a bought offer.
  /// </summary>
  public partial class GachaOffer
  {
    /// <summary>
    /// Pushes the reveal scene for the offer, which shows the draws of the given purchase.
    /// </summary>
    public void PushRevealSceneForGachaOffer(string gachaOfferId, string originScreenDetails, OffersBuyResult buyResult)
    {
      Singleton<DORTATIA.SceneManager>.instance.PushScene(new GachaResultsSceneModel(gachaOfferId, originScreenDetails, buyResult));
    }
  }
}
