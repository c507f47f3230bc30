using System.Collections.Generic;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// The scrolls a team takes into an activity (whose situations decide which scrolls apply), as the
/// team and battle-prep screens edit them.
/// </summary>
public class ScrollEquipUtil
{
	public ISituationProvider activity { get; private set; }

	/// <summary>
	/// The equipped scrolls, in slot order.
	/// </summary>
	public List<Scroll> scrolls { get; private set; }

	public ScrollEquipUtil(Player player, ISituationProvider activity)
	{
		this.activity = activity;
		scrolls = new List<Scroll>();
	}

	/// <summary>
	/// Drops every equipped scroll the player no longer holds.
	/// </summary>
	public void CleanseScrolls(Player player)
	{
		scrolls.RemoveAll(scroll =>
		{
			int count;
			return player.Scrolls == null || !player.Scrolls.TryGetValue(scroll.ScrollId, out count) || count <= 0;
		});
	}
}
