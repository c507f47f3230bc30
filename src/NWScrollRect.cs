using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scroll view: the engine's ScrollRect on the same object, with the members the screens
/// use passed through.
/// </summary>
[RequireComponent(typeof(ScrollRect))]
public class NWScrollRect : MonoBehaviour
{
	public ScrollRect scrollRect
	{
		get { return GetComponent<ScrollRect>(); }
	}

	public RectTransform content
	{
		get { return scrollRect.content; }
	}

	public float verticalNormalizedPosition
	{
		get { return scrollRect.verticalNormalizedPosition; }
		set { scrollRect.verticalNormalizedPosition = value; }
	}

	public static implicit operator ScrollRect(NWScrollRect nwScrollRect)
	{
		return nwScrollRect.scrollRect;
	}
}
