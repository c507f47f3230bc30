/*
 * Binds the sibling StoreView to a store front whose id comes from a template symbol. Setup looks
 * the store up in config and sets up the view. Recycle has the view clean up so it can be set up
 * again.
 */
using UnityEngine;
using DORTATIA;
using Config = DORTATIA.Config;

[RequireComponent(typeof(StoreView))]
public class TemplateStoreFrontView : MonoBehaviour, ITemplateAssetElement, ITemplateAssetElementRecycler
{
    [TemplateSymbolAttribute(Config.TemplateSymbolType.StoreFront)]
    public string storeId;
    public Scene analyticsFromScene { get; set;}
    public string analyticsFromInfo { get; set; }

    public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source)
    {
        string replacedStoreId = view.GetReplacement(storeId, false);

        var store = ConfigManager.Data.Stores[replacedStoreId];

        StoreView storeView= GetComponent<StoreView>();

        storeView.Setup(store, loader, source);
    }

    public void Recycle()
    {
        StoreView storeView = GetComponent<StoreView>();
        storeView.CleanUpForReSetup();
    }
}
