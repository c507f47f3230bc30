/*
 * A button that opens the store currencies scene for a templated store id. OnEnable wires the
 * DarkenButton press to OnButtonPressed. OnButtonPressed clears open modals when the widget sits
 * inside one, records navigation analytics and pushes the scene. Setup resolves the id through the
 * view and then sets up each StoreWidgetElement child with this widget.
 */
using UnityEngine;
using DORTATIA;
using Config = DORTATIA.Config;

[RequireComponent(typeof(DarkenButton))]
public class StoreWidget : MonoBehaviour, ITemplateAssetElement
{ 
    [TemplateSymbolAttribute(Config.TemplateSymbolType.Store)]
    public string storeId;
    private string fromSceneName;
    private string fromInfo;
    private bool savedId;
    private string originalId;

    public Scene analyticsFromScene { get; set;}
    public string analyticsFromInfo { get; set; } 

    private void OnEnable()
    {
        var b = gameObject.GetOrAddComponent<DarkenButton>();
        if(b != null)
        {
            b.Setup(OnButtonPressed);
        }
    }

    private void OnButtonPressed(object param)
    {
        var modals = GetComponentsInParent<IModalController>();
        // Modals are cleared only when the widget has a modal controller among its parents.
        if(modals.Length > 0)
        {
            // nuke any modals we have open before we jump away since they survives scene context
            Singleton<ModalManager>.instance.ClearAllModals();
            Singleton<ModalManager>.instance.PopModal();
        }

        Singleton<Analytics>.instance.NavigationButtonPress(analyticsFromScene.ToString(), analyticsFromInfo,
            Scene.StoreCurrencies.ToString(), storeId);
        // The scene model receives storeId after ReplaceId has resolved it in Setup.
        var scene = new StoreCurrenciesSceneModel(storeId);
        Singleton<SceneManager>.instance.PushScene(scene, false);
    }

    private void ReplaceId(TemplateSource view)
    {
        // The authored symbol is saved once, so each later Setup resolves that original symbol
        // rather than the value an earlier call replaced it with.
        if(false == savedId)
        {
            originalId = storeId;
            savedId = true;
        }

        // With no view, the original id is used unchanged.
        storeId = null != view ? view.GetReplacement(originalId, false) : originalId;
    }

    public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source) 
    {
        ReplaceId(view);

        // setup all children, including inactive ones
        foreach (StoreWidgetElement element in GetComponentsInChildren<StoreWidgetElement>(true))
        {
            element.Setup(loader, this, source);
        }

        // setup active children
        foreach (StoreWidgetElement element in GetComponentsInChildren<StoreWidgetElement>(false))
        {
            element.Setup(loader, this, source);
        }
    }
}
