using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A price shown as a currency icon beside its amount (the gacha results screen's buy button).
/// </summary>
public class CurrencyLabel : MonoBehaviour
{
	public Image icon;
	public TextMeshProUGUI label;
}
