using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DORTATIA;

/// <summary>
/// The standard popup frame around a prefab (GenericPrefabModel): the title, a copy of the prefab
/// in the content area, configured by the model's configureCB with its userInfo, the paddings the
/// model asks for and a close button, drawn over the prefab's canvases when the model says so.
/// </summary>
public class GenericPrefabModalController : ModalController<GenericPrefabModel>
{
	public TextMeshProUGUI titleText;
	public RectTransform content;
	public LayoutElement popup;
	public LayoutElement middlePadding;
	public LayoutElement bottomPadding;
	public DarkenButton closeButton;

	/// <summary>
	/// The copy of the model's prefab shown in the frame.
	/// </summary>
	public GameObject prefabInstance { get; private set; }

	public override string GetName()
	{
		return model.name;
	}

	public override IEnumerator SetupLayout()
	{
		titleText.text = model.title ?? string.Empty;
		if (model.overridePopupWidth > 0f)
		{
			popup.preferredWidth = model.overridePopupWidth;
		}
		middlePadding.minHeight = model.middlePaddingHeightMinimum;
		middlePadding.preferredHeight = model.middlePaddingHeightPreferred;
		bottomPadding.minHeight = model.bottomPaddingHeightMinimum;
		bottomPadding.preferredHeight = model.bottomPaddingHeightPreferred;

		if (model.closeButtonOverrideCanvas)
		{
			Canvas canvas = closeButton.gameObject.GetOrAddComponent<Canvas>();
			canvas.overrideSorting = true;
			canvas.sortingOrder = model.closeButtonSortingOrder;
		}
		closeButton.Setup(delegate { Singleton<ModalManager>.instance.PopModal(); });

		prefabInstance = Instantiate(model.prefab);
		prefabInstance.transform.SetParent(content, false);
		prefabInstance.SetActive(true);
		if (model.configureCB != null)
		{
			model.configureCB(prefabInstance, model.userInfo);
		}
		yield break;
	}
}
