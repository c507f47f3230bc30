/*
 * Pairs a store view with one store inventory item.
 */
using UnityEngine;

public class StoreFrontItem
{
    public StoreView StoreView { get; set; }
    public DORTATIA.Config.StoreInventoryItem InventoryItem { get; set; }
}
