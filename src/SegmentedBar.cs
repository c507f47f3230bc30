using UnityEngine;

/// <summary>
/// A row of tabs of which one is selected. Setting buttonCount makes or removes segments (copies of
/// the button prefab); the screen wires each segment's button itself.
/// </summary>
public class SegmentedBar : MonoBehaviour
{
	public SegmentedBarButton buttonPrefab;
	public SegmentedBarButton[] buttons = new SegmentedBarButton[0];

	private int _selectedIndex;

	public int buttonCount
	{
		get { return buttons.Length; }
		set
		{
			SegmentedBarButton[] resized = new SegmentedBarButton[value];
			for (int i = 0; i < Mathf.Max(value, buttons.Length); i++)
			{
				if (i < value)
				{
					resized[i] = i < buttons.Length ? buttons[i] : MakeButton();
				}
				else
				{
					Destroy(buttons[i].gameObject);
				}
			}
			buttons = resized;
			selectedIndex = _selectedIndex;
		}
	}

	public int selectedIndex
	{
		get { return _selectedIndex; }
		set
		{
			_selectedIndex = value;
			for (int i = 0; i < buttons.Length; i++)
			{
				buttons[i].selectedHighlight.SetActive(i == value);
			}
		}
	}

	/// <summary>
	/// Labels the segments in order; extra texts are ignored.
	/// </summary>
	public void SetButtonText(params string[] texts)
	{
		for (int i = 0; i < buttons.Length && i < texts.Length; i++)
		{
			buttons[i].text.text = texts[i];
		}
	}

	private SegmentedBarButton MakeButton()
	{
		SegmentedBarButton button = Instantiate(buttonPrefab);
		button.transform.SetParent(transform, false);
		button.gameObject.SetActive(true);
		return button;
	}
}
