/*
 * Base for the parts of a store pack that StorePack sets up and resets; Reset does nothing unless
 * overridden.
 */
using UnityEngine;
using DORTATIA;
using Config = DORTATIA.Config;

public abstract class StorePackElement : MonoBehaviour
{
    public abstract void Setup(Config.StoreInventoryItem item, MonoBehaviour source, Color scrimColor);

    public virtual void Reset()
    {
    }
}
