/*
 * A pooled crate card. It passes the crate, the amount and a gray or white scrim color to every
 * CrateCardElement below it, and resets them when it goes back to the pool. The button anchor and
 * the button are found or created on first access and then cached.
 */
using UnityEngine;
using UnityEngine.UI;
using DORTATIA.Config;

public class CrateCard : PoolableObject
{
	private RectTransform _rectTransform;
	private GameObject _buttonAnchor;
	private DarkenButton _darkenButton;

	/// <summary>
	/// Fetched on first access and reused after that.
	/// </summary>
	public RectTransform rectTransform => _rectTransform ?? (_rectTransform = GetComponent<RectTransform>());

	/// <summary>
	/// Resets the button only if one was already created, so returning a card to the pool never
	/// adds a button.
	/// </summary>
	public override void ResetForPool()
	{
		if (_darkenButton != null)
		{
			_darkenButton.Reset();
		}

		foreach (var element in GetComponentsInChildren<CrateCardElement>(true))
		{
			element.Reset();
		}
	}

	public void Setup(Crate crate, MonoBehaviour source, int amount, bool showScrim = false)
	{
		// Elements multiply their colors by this value, so white leaves them unchanged and gray
		// darkens them.
		Color scrimColor = showScrim ? Color.gray : Color.white;

		foreach (var element in GetComponentsInChildren<CrateCardElement>(true))
		{
			element.Setup(crate, source, amount, scrimColor);
		}
	}

	public GameObject ButtonAnchor
	{
		get
		{
			// Uses the first active AspectRatioFitter on this object or its children as the button
			// holder, and falls back to the card itself.
			if (_buttonAnchor == null)
			{
				var aspectRatioFitter = GetComponentInChildren<AspectRatioFitter>();
				if (aspectRatioFitter != null)
				{
					_buttonAnchor = aspectRatioFitter.gameObject;
				}
				else
				{
					_buttonAnchor = gameObject;
				}
			}

			return _buttonAnchor;
		}
	}

	public DarkenButton Button
	{
		get
		{
			if (_darkenButton == null)
			{
				// Adds a DarkenButton to the anchor only if one is not already there.
				_darkenButton = ButtonAnchor.GetOrAddComponent<DarkenButton>();
			}

			return _darkenButton;
		}
	}
}
