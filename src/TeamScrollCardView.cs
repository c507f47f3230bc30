using System.Collections.Generic;
using UnityEngine;
using DORTATIA.Config;

/// <summary>
/// The scrolls a team takes along, one icon per slot. A tap on a slot raises scrollCardPressed
/// with the scroll's id, or null for an empty slot, and the slot index.
/// </summary>
public class TeamScrollCardView : MonoBehaviour
{
	public AsyncImage[] scrollImages = new AsyncImage[0];
	public TeamCardPressedEvent scrollCardPressed = new TeamCardPressedEvent();

	/// <summary>
	/// Slots past the player's MaxScrollsPerTeam stay hidden.
	/// </summary>
	public void LoadWithScrolls(List<Scroll> scrolls, DORTATIA.Profile.Player player, AssetLoader loader)
	{
		for (int slot = 0; slot < scrollImages.Length; slot++)
		{
			var image = scrollImages[slot];
			image.gameObject.SetActive(slot < player.Stats.MaxScrollsPerTeam);
			image.Reset();

			var scroll = slot < scrolls.Count ? scrolls[slot] : null;
			int index = slot;
			string scrollId = scroll != null ? scroll.ScrollId : null;
			image.gameObject.GetOrAddComponent<DarkenButton>().Setup(delegate { scrollCardPressed.Invoke(scrollId, index); });
			if (scroll != null)
			{
				image.Setup(scroll.IconAsset, loader, this);
			}
		}
	}
}
