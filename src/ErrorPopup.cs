using System;

/// <summary>
/// Alerts shown as modals. A tap closes the alert, then the callback, if any, gets the index of the
/// tapped button (a lower modal waiting on it goes on once the alert is gone).
/// </summary>
public static class ErrorPopup
{
	public static void ShowAlertOne(string title, string body, string buttonText, Action<int> callback = null)
	{
		ModalManager.instance.PushModal(AlertViewModalModel.OneChoice(title, body, buttonText, ButtonCallback(callback), 0));
	}

	public static void ShowAlertTwo(string title, string body, string button0Text, string button1Text, Action<int> callback = null)
	{
		ModalManager.instance.PushModal(AlertViewModalModel.TwoChoice(title, body, button0Text, button1Text, ButtonCallback(callback)));
	}

	private static Action<object> ButtonCallback(Action<int> callback)
	{
		return param =>
		{
			ModalManager.instance.PopModal();
			if (callback != null)
			{
				callback((int)param);
			}
		};
	}
}
