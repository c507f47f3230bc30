using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// A navigation bar middle of a title over two image-and-subtitle sides (e.g. the attacks left
/// beside an attack icon), placed into the bar's middle container by the scene.
/// </summary>
public class NavigationBarMiddleTextImage : MonoBehaviour
{
	public TextMeshProUGUI title;
	public Image leftImage;
	public TextMeshProUGUI leftSubtitle;
	public Image rightImage;
	public TextMeshProUGUI rightSubtitle;
	public HorizontalLayoutGroup layoutGroup;

	/// <summary>
	/// A hidden side image leaves its width as padding on that side, so the title stays centred.
	/// </summary>
	public void UpdatePadding()
	{
		layoutGroup.padding.left = leftImage.gameObject.activeSelf ? 0 : (int)leftImage.rectTransform.rect.width;
		layoutGroup.padding.right = rightImage.gameObject.activeSelf ? 0 : (int)rightImage.rectTransform.rect.width;
	}
}
