/// <summary>
/// A modal showing one configured popup message (ConfigManager.Data's PopupMessages, by id).
/// </summary>
public class PopupMessageModalModel : SceneModel
{
	public string popupMessageId { get; set; }

	public override Scene scene
	{
		get { return Scene.PopupMessageModal; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return new BackgroundLayout(); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.None; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return NavigationBarLayout.None; }
	}

	public override string analyticsDetails
	{
		get { return popupMessageId; }
	}
}
