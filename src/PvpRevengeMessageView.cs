using System.Collections.Generic;
using TMPro;
using UnityEngine;
using DORTATIA.Profile;

/// <summary>
/// One row of the revenge log: what happened (a loss or a win against the player) and when.
/// </summary>
public class PvpRevengeMessageView : MonoBehaviour
{
	public TextMeshProUGUI messageText;
	public TextMeshProUGUI timeText;
	public GameObject lossIcon;

	public void Setup(PvpRevengeLog message, AssetLoader loader, List<string> withTemplates, PvpRevengeLogSceneController scene)
	{
		messageText.text = message.Display;
		timeText.text = message.Timestamp.ToDateTime().ToLocalTime().ToString("g");
		lossIcon.SetActive(message.IsLoss);
	}
}
