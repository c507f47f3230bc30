using System.Collections.Generic;
using TMPro;
using UnityEngine;

/// <summary>
/// Shows a CheckboxRow: its texts, and the check mark when its rewards are won.
/// </summary>
public class CheckboxRowView : MonoBehaviour
{
	public TextMeshProUGUI titleText;
	public TextMeshProUGUI subtitleText;
	public GameObject checkMark;

	public CheckboxRow row { get; private set; }

	public void Setup(CheckboxRow row, AssetLoader loader, List<string> withTemplates)
	{
		this.row = row;
		titleText.text = row.title;
		subtitleText.text = row.subtitle;
		checkMark.SetActive(row.isChecked);
	}
}
