using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scrolling mission list on the back of a hero card. Each time the back is shown, the list is
/// set up again at its top (normalized position 1) a frame later, once the layout has settled,
/// unless the setup is being skipped.
/// </summary>
public class HeroCardBackScrollRectController : MonoBehaviour
{
	public ScrollRect missionList;

	/// <summary> While set, showing the back leaves the list where it is. </summary>
	public bool skipMissionListSetup { get; set; }

	/// <summary> Whether the list has been set up since the back was last shown. </summary>
	public bool reloadMissionListDone { get; private set; }

	void OnEnable()
	{
		reloadMissionListDone = false;
		if (!skipMissionListSetup)
		{
			StartCoroutine(Reload());
		}
	}

	public IEnumerator Reload()
	{
		yield return null;
		if (skipMissionListSetup)
		{
			yield break;
		}
		missionList.verticalNormalizedPosition = 1f;
		reloadMissionListDone = true;
	}
}
