/*
 * Shows the GameObject when the player's loot box, resolved from the template, is in the
 * configured status, and hides it otherwise; invert swaps the two outcomes.
 */
using UnityEngine;
using DORTATIA.Protocol;
using DORTATIA.Config;
using DORTATIA.Profile;

public class BoxStatusVisible : MonoBehaviour, ITemplateAssetElement
{
	//------------------------------------------------------
	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }

	//------------------------------------------------------

	[TemplateSymbol(TemplateSymbolType.LootBox)]
	public string boxId;

	public LootBoxStatus status;
	public bool invert;

	//------------------------------------------------------

	public void Setup(AssetLoader assetLoader, TemplateSource view, MonoBehaviour source)
	{
		string curBoxId = view.GetReplacement( boxId );

		LootBoxInfo info = ProfileManager.Player.LootBoxes[curBoxId];
		// For example, with invert set the object is visible for every status except the
		// configured one.
		if (info.Status == status)
		{
			gameObject.SetActive(!invert);
		}
		else
		{
			gameObject.SetActive(invert);
		}
	}
}
