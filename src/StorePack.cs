/*
 * A pooled store pack passes setup and pool reset to every StorePackElement beneath it, inactive
 * ones included. Setup sends gray as the scrim color when showScrim is set and white otherwise.
 */
using UnityEngine;
using DORTATIA;
using Config = DORTATIA.Config;

public class StorePack : PoolableObject
{
    public override void ResetForPool()
    {
        foreach(StorePackElement child in GetComponentsInChildren<StorePackElement>(true))
        {
            child.Reset();
        }
    }

    public void Setup(Config.StoreInventoryItem storeInventoryItem, MonoBehaviour source, bool showScrim = false)
    {
        Color scrimColor = showScrim ? Color.gray : Color.white;
        
        foreach(StorePackElement child in GetComponentsInChildren<StorePackElement>(true))
        {
            child.Setup(storeInventoryItem, source, scrimColor);
        }
    }
}
