using UnityEngine;
using TMPro;
using DORTATIA.Config;

/// <summary>
/// One reward cell of a leaderboard's reward list: a card from the chrome's card pools, held in
/// the card anchor, and a count under it (the copies of a hero that several equal rewards give).
/// The cell itself comes from, and goes back to, its own pool.
/// </summary>
public class LeaderboardRewardView : PoolableObject
{
	private static LocalizedString AWAKEN_COPY_FORMAT = LocalizedString.Create("LEADERBOARD_REWARD_AWAKEN_COPY_FORMAT", "x{0}");

	public RectTransform cardAnchor;
	public TextMeshProUGUI countText;

	/// <summary>
	/// The count shown under a hero card: more than one copy shows "x" and the number, one shows
	/// nothing.
	/// </summary>
	public string StringForAwakenCopyText(int count)
	{
		return count > 1 ? Util.Format(AWAKEN_COPY_FORMAT, count) : string.Empty;
	}

	/// <summary>
	/// Puts the card in the cell, filling the card anchor.
	/// </summary>
	public void SetupCard(GameObject card)
	{
		card.GetComponent<RectTransform>().SetParentAndFill(cardAnchor);
	}

	/// <summary>
	/// Hands the card back to its pool (moved under newParent first) and empties the count.
	/// </summary>
	public void Recycle(Transform newParent)
	{
		PoolableObject card = cardAnchor.GetComponentInChildren<PoolableObject>();
		if (card != null)
		{
			card.transform.SetParent(newParent, false);
			card.Destroy();
		}
		countText.text = string.Empty;
	}
}
