using UnityEngine;
using UnityEngine.UI;

using System;

using DORTATIA;
using DORTATIA.Config;

/// <summary>
/// The message field shown in a modal before a guild invite is sent: the
/// message starts as the given default text, and the send button hands the field's text to
/// messageInputtedCallback.
/// </summary>
public class InputGuildCustomMessage : MonoBehaviour
{
	public static LocalizedString INVITE = LocalizedString.Create("GUILD_CUSTOM_MESSAGE_INVITE", "SEND INVITE");

	[SerializeField]
	public InputField messageInputField;

	[SerializeField]
	public Text placeholderText;

	[SerializeField]
	public DarkenButton sendButton;

	[SerializeField]
	public Text sendButtonText;

	public Action<string> messageInputtedCallback;

	/// <summary>
	/// buttonText names the send button; placeholder shows while the field is empty; message is
	/// the starting text; with selectOnSetup the field takes the focus.
	/// </summary>
	public void Setup(LocalizedString buttonText, string placeholder, string message, bool selectOnSetup)
	{
		sendButtonText.text = buttonText;
		placeholderText.text = placeholder;
		messageInputField.text = message;
		sendButton.Setup(OnSendPressed);
		if (selectOnSetup)
		{
			messageInputField.Select();
		}
	}

	/// <summary>
	/// Called when the modal has gone: no callback is made after this.
	/// </summary>
	public void CleanUp()
	{
		messageInputtedCallback = null;
	}

	private void OnSendPressed(object param)
	{
		if (messageInputtedCallback != null)
		{
			messageInputtedCallback.Invoke(messageInputField.text);
		}
	}
}
