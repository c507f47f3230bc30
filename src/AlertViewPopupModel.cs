using System;
using System.Collections.Generic;

/// <summary>
/// An alert shown by PopupManager, above every modal: a title, a body and its buttons.
/// </summary>
public class AlertViewPopupModel : SceneModel
{
	public string title;
	public string body;
	/// <summary>
	/// This reuses the modal alert's button info type.
	/// </summary>
	public List<AlertViewModalModel.AlertViewButtonInfo> buttonInfo = new List<AlertViewModalModel.AlertViewButtonInfo>();

	public override Scene scene
	{
		get { return Scene.AlertViewPopup; }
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

	public static AlertViewPopupModel OneChoice(string title, string body, string buttonText, Action<object> callback)
	{
		AlertViewPopupModel model = new AlertViewPopupModel { title = title, body = body };
		// The button's param is left null, so the callback receives null and the font style keeps
		// its default.
		model.buttonInfo.Add(new AlertViewModalModel.AlertViewButtonInfo { text = buttonText, callback = callback });
		return model;
	}
}
