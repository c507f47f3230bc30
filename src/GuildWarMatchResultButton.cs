/*
 * Button that opens the match result scene for a guild war match whose ids come from template
 * symbols. Setup resolves matchId and activityId through the template view. OnEnable routes
 * DarkenButton presses to OnButtonPressed, which closes any enclosing modals and then pushes the
 * result scene when both ids are set.
 */
using UnityEngine;
using DORTATIA;

[RequireComponent(typeof(DarkenButton))]
public class GuildWarMatchResultButton : MonoBehaviour, ITemplateAssetElement {

    // The needed analytics for this page
    const string kAnalyticsMatchResult = "matchresultwidget";

    [TemplateSymbol(DORTATIA.Config.TemplateSymbolType.GuildWarMatch)]
    public string matchId;
    [TemplateSymbol(DORTATIA.Config.TemplateSymbolType.GuildWarActivity)]
    public string activityId;

    /// <summary>
    /// Keeps the first template values, so later Setup calls resolve from them rather than from ids
    /// that were already replaced.
    /// </summary>
    private bool savedIds = false;
    private string originalActivityId;
    private string originalMatchId;

    void OnEnable()
    {
        DarkenButton _button = gameObject.GetComponent<DarkenButton>();
        if (_button != null)
        {
            _button.Setup(OnButtonPressed, null, GuildWarMatchResultButton.kAnalyticsMatchResult);
        }
    }

    private void OnButtonPressed(object param) {
        IModalController[] controllers = GetComponentsInParent<IModalController>();

        if (controllers.Length > 0)
        {
            // Modals are cleared and popped only when the button sits inside one, before the
            // result scene is pushed.
            ModalManager.instance.ClearAllModals();
            ModalManager.instance.PopModal();
        }

        if (!string.IsNullOrEmpty(activityId) && !string.IsNullOrEmpty(matchId))
        {
            GuildWarMatchResultModel model = new GuildWarMatchResultModel(activityId, matchId, true);
            model.animateResults = false;
            model.autoPushNextGuildWarScene = false;
            SceneManager.instance.PushScene(model, false);
        }
    }

    void ReplaceIds(TemplateSource view)
    {
        if(!savedIds)
        {
            this.originalMatchId = this.matchId;
            this.originalActivityId = this.activityId;
            savedIds = true;
        }
        // With a null view, the saved template values are restored unchanged.
        this.activityId = view != null ? view.GetReplacement(this.originalActivityId, false) : originalActivityId;
        this.matchId = view != null ? view.GetReplacement(this.originalMatchId, false) : originalMatchId;
    }

    #region ITemplateAssetElement implementation

    public Scene analyticsFromScene { get; set; }
    public string analyticsFromInfo { get; set; }

    public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source) {
        ReplaceIds(view);
    }

    #endregion

}
