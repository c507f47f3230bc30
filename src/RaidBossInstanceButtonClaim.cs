using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The claim (dismiss) button on a raid boss row: a click, while enabled, calls back with the
/// boss its row shows. It takes the click itself, so the row's own button is left alone.
/// </summary>
public class RaidBossInstanceButtonClaim : MonoBehaviour, IPointerClickHandler
{
	public Action<object> OnButtonCallback;

	public void OnPointerClick(PointerEventData eventData)
	{
		RaidBossInstanceView view = GetComponentInParent<RaidBossInstanceView>();
		if (!enabled || OnButtonCallback == null || view == null || view.raidBoss == null)
		{
			return;
		}
		OnButtonCallback(view.raidBoss);
	}
}
