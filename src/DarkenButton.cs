using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// A tappable area that darkens its image while disabled. Setup gives the callback and the
/// parameter a click hands it; a click on a disabled or inactive button does nothing.
/// </summary>
public class DarkenButton : MonoBehaviour, IPointerClickHandler
{
	private Action<object> callback;
	private object callbackParam;
	private bool disabled;
	private Color? normalColor;

	/// <summary>
	/// The label the button's use is reported under, if any.
	/// </summary>
	public string useGameAction { get; private set; }

	public bool Disabled
	{
		get { return disabled; }
		set
		{
			disabled = value;
			Image image = GetComponent<Image>();
			if (image != null)
			{
				if (normalColor == null)
				{
					normalColor = image.color;
				}
				Color c = normalColor.Value;
				image.color = disabled ? new Color(c.r * 0.5f, c.g * 0.5f, c.b * 0.5f, c.a) : c;
			}
		}
	}

	public void Setup(Action<object> callback, object param = null, string useGameAction = null)
	{
		this.callback = callback;
		this.callbackParam = param;
		this.useGameAction = useGameAction;
	}

	/// <summary>
	/// Forgets the callback, so a pooled button does nothing until set up again.
	/// </summary>
	public void Reset()
	{
		callback = null;
		callbackParam = null;
		useGameAction = null;
		Disabled = false;
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		SimulateClick(false);
	}

	/// <summary>
	/// Runs the click from code; evenIfDisabled lets it through a disabled button.
	/// </summary>
	public void SimulateClick(bool evenIfDisabled)
	{
		if ((disabled && !evenIfDisabled) || !enabled || !gameObject.activeInHierarchy)
		{
			return;
		}
		if (callback != null)
		{
			callback(callbackParam);
		}
	}
}
