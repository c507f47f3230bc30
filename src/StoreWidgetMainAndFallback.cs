/*
 * Setup only toggles visibility, ignoring its arguments: the fallback hides itself and the main
 * element shows itself.
 */
using UnityEngine;


public class StoreWidgetFallback : StoreWidgetElement
{
    public override void Setup(AssetLoader loader, StoreWidget widget, UnityEngine.MonoBehaviour source)
    {
        gameObject.SetActive (false);
    }
}

public class StoreWidgetMain : StoreWidgetElement
{
    public override void Setup(AssetLoader loader, StoreWidget widget, UnityEngine.MonoBehaviour source)
    {
        gameObject.SetActive (true);
    }
}
