using System;
using System.Collections.Generic;
using TMPro;

/// <summary>
/// A modal alert: a title, a body and one or more buttons. A button's tap calls its callback with
/// the button's param; the callback decides whether the alert closes.
/// </summary>
public class AlertViewModalModel : SceneModel
{
	public class AlertViewButtonInfo
	{
		public string text { get; set; }
		public Action<object> callback { get; set; }
		public object param { get; set; }
		public FontStyles fontStyle { get; set; }
	}

	public string title;
	public string body;
	public List<AlertViewButtonInfo> buttonInfo = new List<AlertViewButtonInfo>();
	public bool showCloseButton { get; set; }
	public Action<object> closeButtonCallback { get; set; }

	public override Scene scene
	{
		get { return Scene.AlertViewModal; }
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

	public static AlertViewModalModel OneChoice(string title, string body, string buttonText, Action<object> callback, object param = null)
	{
		AlertViewModalModel model = new AlertViewModalModel { title = title, body = body };
		model.buttonInfo.Add(new AlertViewButtonInfo { text = buttonText, callback = callback, param = param });
		return model;
	}

	/// <summary>
	/// Two buttons; each calls the callback with its index (0 for the first, 1 for the second).
	/// </summary>
	public static AlertViewModalModel TwoChoice(string title, string body, string button0Text, string button1Text, Action<object> callback)
	{
		AlertViewModalModel model = new AlertViewModalModel { title = title, body = body };
		model.buttonInfo.Add(new AlertViewButtonInfo { text = button0Text, callback = callback, param = 0 });
		model.buttonInfo.Add(new AlertViewButtonInfo { text = button1Text, callback = callback, param = 1 });
		return model;
	}
}
