using System.Collections;

/// <summary>
/// The modal of one configured popup message (PopupMessageModalModel.popupMessageId); its close
/// button pops it. Scenes that pushed it know it by controllerName when it goes.
/// </summary>
public class PopupMessageModalController : ModalController<PopupMessageModalModel>
{
	public static string controllerName = "PopupMessageModalController";

	public DarkenButton closeButton;

	public override string GetName()
	{
		return controllerName;
	}

	public override SceneModel DebugSceneModel()
	{
		return new PopupMessageModalModel { popupMessageId = "guild-create-popup" };
	}

	public override IEnumerator SetupLayout()
	{
		closeButton.Setup(delegate { Singleton<ModalManager>.instance.PopModal(); });
		yield break;
	}
}
