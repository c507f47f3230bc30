/*
 * Controls one quest map path dot whose glow can be shown, hidden at once or faded out. A fade
 * runs as a coroutine tracked by animating, which ResetForPool clears when the dot is reused.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class QuestMapMissionPathDot : PoolableObject
{
	#region Constants

	public const float			FADE_OUT_DELAY		=	0.9583f;
	public const float			FADE_OUT_GLOW		= 	0.9167f;
	
	#endregion

	#region Serialized Data

	[SerializeField] private Image dot;
	[SerializeField] private Image glow;

	#endregion

	#region Public Properties

	public bool animating { get; private set; }

	#endregion

	#region Unity Lifecycle

	private void Start()
	{
		animating = false;
	}

	#endregion

	#region Public Methods

	public void TurnOnGlow()
	{
		// Restores full opacity, since a finished fade leaves alpha at 0.
		glow.color = Color.white;
		glow.gameObject.SetActive(true);
	}

	public void TurnOffGlow(bool animate)
	{
		// Fades only when asked, when no fade is running and when the glow is active. Otherwise,
		// including a call made during a fade, the glow is hidden at once.
		if (animate && !animating && glow.gameObject.activeInHierarchy)
		{
			animating = true;
			StartCoroutine(AnimateGlowOff());
		}
		else
		{
			glow.gameObject.SetActive(false);
		}
	}

	#endregion

	#region Private Methods

	/// <summary>
	/// Waits 0.9583 s, then tweens alpha to 0 over 0.9167 s and waits that long, so the glow hides
	/// about 1.875 s after the call.
	/// </summary>
	private IEnumerator AnimateGlowOff()
	{
		yield return new WaitForSeconds(FADE_OUT_DELAY);
		LeanTween.alpha(glow.rectTransform, 0, FADE_OUT_GLOW);
		yield return new WaitForSeconds(FADE_OUT_GLOW);
		animating = false;
		yield return null;
		glow.gameObject.SetActive(false);
	}

	#endregion

	#region PoolableObject

	public override void ResetForPool()
	{
		animating = false;
	}

	#endregion
}
