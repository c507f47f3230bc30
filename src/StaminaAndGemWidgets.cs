/*
 * Two store shortcut buttons: when enabled, each attaches a press handler to its DarkenButton. The
 * handler closes any modals above the widget, logs a navigation event from the configured source
 * scene and info, then opens the gem or stamina store. The two classes differ only in target scene
 * and store call.
 */
using UnityEngine;

[RequireComponent(typeof(DarkenButton))]
public class GemStoreWidget : MonoBehaviour, ITemplateAssetElement
{
    public Scene analyticsFromScene { get; set; }
    public string analyticsFromInfo { get; set; }

    void OnEnable()
    {
        // Registered on every enable, so the press handler is attached again whenever the object
        // is re-enabled.
        DarkenButton button = gameObject.GetOrAddComponent<DarkenButton>();
        if (button != null)
            button.Setup(OnButtonPressed, null, null);
    }

    private void OnButtonPressed(object param)
    {
        IModalController[] modal = GetComponentsInParent<IModalController>();
        // Only a widget nested under a modal controller clears and pops modals, so the store opens
        // without a modal left on top.
        if (modal.Length > 0)
        {
            ModalManager.instance.ClearAllModals();
            ModalManager.instance.PopModal();
        }

        Analytics.instance.NavigationButtonPress(analyticsFromScene.ToString(), analyticsFromInfo, Scene.StoreGems.ToString(), string.Empty);
        StoreManager.instance.PresentStoreGems();
    }

    /// <summary>
    /// Empty; present only to satisfy ITemplateAssetElement.
    /// </summary>
    public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source)
    {
    }
}

[RequireComponent(typeof(DarkenButton))]
public class StaminaStoreWidget : MonoBehaviour, ITemplateAssetElement
{
    public Scene analyticsFromScene { get; set; }
    public string analyticsFromInfo { get; set; }

    void OnEnable()
    {
        DarkenButton button = gameObject.GetOrAddComponent<DarkenButton>();
        if (button != null)
            button.Setup(OnButtonPressed, null, null);
    }

    private void OnButtonPressed(object param)
    {
        IModalController[] modal = GetComponentsInParent<IModalController>();
        if (modal.Length > 0)
        {
            ModalManager.instance.ClearAllModals();
            ModalManager.instance.PopModal();
        }

        Analytics.instance.NavigationButtonPress(analyticsFromScene.ToString(), analyticsFromInfo, Scene.StoreStamina.ToString(), string.Empty);
        StoreManager.instance.PresentStoreStamina();
    }

    public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source)
    {
    }
}
