using UnityEngine;
using TMPro;

/// <summary>
/// One segment of a SegmentedBar: its button, its label and the highlight shown while selected.
/// </summary>
public class SegmentedBarButton : MonoBehaviour
{
	public DarkenButton darkenButton;
	public TextMeshProUGUI text;
	public GameObject selectedHighlight;
}
