using System;
using UnityEngine;

/// <summary>
/// The claim (dismiss) button on a raid boss row: a press, while enabled, calls back with the
/// boss its row shows.
/// </summary>
[RequireComponent(typeof(DarkenButton))]
public class RaidBossInstanceButtonClaim : MonoBehaviour
{
	public Action<object> OnButtonCallback;

	private void Awake()
	{
		gameObject.GetOrAddComponent<DarkenButton>().Setup(OnButtonPressed);
	}

	private void OnButtonPressed(object param)
	{
		RaidBossInstanceView view = GetComponentInParent<RaidBossInstanceView>();
		if (!enabled || OnButtonCallback == null || view == null || view.raidBoss == null)
		{
			return;
		}
		OnButtonCallback(view.raidBoss);
	}
}
