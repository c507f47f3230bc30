using System;

/// <summary>
/// Alerts shown as modals. The callback gets the index of the tapped button and decides whether
/// the alert closes; with no callback a tap just closes it.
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
		if (callback == null)
		{
			return param => ModalManager.instance.PopModal();
		}
		return param => callback((int)param);
	}
}
