using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An image with two looks, for a button that shows whether something is switched on (a sort
/// button with filters set, for one).
/// </summary>
[RequireComponent(typeof(Image))]
public class ToggleImage : MonoBehaviour
{
	public enum State
	{
		Default,
		ToggledOn
	}

	public Sprite defaultSprite;
	public Sprite toggledOnSprite;

	public void UpdateImage(State state)
	{
		GetComponent<Image>().sprite = state == State.ToggledOn ? toggledOnSprite : defaultSprite;
	}
}
