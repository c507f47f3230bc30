using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DORTATIA.Gui
{
	/// <summary>
	/// Shows a TemplateAssetBleedBarModel: the fill image filled to currentFill / maxFill (0 with
	/// no segments).
	/// </summary>
	public class TemplateAssetBleedBarWrapper : MonoBehaviour
	{
		public Image fillImage;

		public TemplateAssetBleedBarModel model { get; private set; }

		public void Setup(TemplateAssetBleedBarModel model, AssetLoader loader, List<string> withTemplates)
		{
			this.model = model;
			fillImage.fillAmount = model.maxFill > 0 ? Mathf.Clamp01(model.currentFill / model.maxFill) : 0f;
		}
	}
}
