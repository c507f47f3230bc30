using UnityEngine;

using DORTATIA;

/// <summary>
/// Base for the children that StoreWidget.Setup configures, passing the widget itself.
/// </summary>
public abstract class StoreWidgetElement : MonoBehaviour
{
    public abstract void Setup(AssetLoader loader, StoreWidget widget, MonoBehaviour source);
}
