using UnityEngine;

using TMPro;

/// <summary>
/// The number of gifts given to a guild member in the gift screen, as "+N"; hidden at zero.
/// </summary>
public class GuildGiftRecipientCountText : MonoBehaviour
{
	[SerializeField]
	public TextMeshProUGUI countText;

	public void SetCount(int count)
	{
		countText.text = "+" + count;
		countText.gameObject.SetActive(count > 0);
	}
}
