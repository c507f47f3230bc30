/*
 * Abstract base for store UI components, set up from a Store model with an overridable SetupOrder.
 */
using UnityEngine;
using UnityEngine.UI;
using DORTATIA.Protocol;
using DORTATIA.Config;

public abstract class StoreElement : MonoBehaviour
{
	public abstract void Setup(Store store, AssetLoader loader, MonoBehaviour source);

	public virtual int SetupOrder { get { return 0; } }
}
