/*
 * Shows the icon of a store's primary currency, the first entry in its CurrencyIds, through an
 * AsyncImage; a store with no currencies leaves the asset null. The store is looked up by the
 * widget's storeId, which StoreWidget.Setup resolves before calling its children.
 */
using UnityEngine;
using UnityEngine.UI;
using DORTATIA;
using Config = DORTATIA.Config;

[RequireComponent(typeof(Image))]   
public class StoreWidgetCurrencyImage : StoreWidgetElement
{
    public override void Setup(AssetLoader loader, StoreWidget widget, MonoBehaviour source)
    {
        Config.Asset asset = null;

        Config.Store store = ConfigManager.Data.Stores[widget.storeId];
        string primaryCurrencyId = store.CurrencyIds.Count > 0 ? store.CurrencyIds[0] : string.Empty;
        if(false == string.IsNullOrEmpty(primaryCurrencyId))
        {
            Config.Currency primaryCurrency = ConfigManager.Data.Currencies[primaryCurrencyId];
            asset = primaryCurrency.Asset;
        }

        AsyncImage asyncImage = this.GetOrAddComponent<AsyncImage>();
        asyncImage.Setup(asset, source);
    }
}
