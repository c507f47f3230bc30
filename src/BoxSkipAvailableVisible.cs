/*
 * Shows the GameObject when the player's loot box, resolved from the template, has a skip
 * available, or hides it in that case when invert is set.
 */
using UnityEngine;
using DORTATIA.Protocol;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// Shows the GameObject when the player's loot box, resolved from the template, has a skip
/// available, or hides it in that case when invert is set.
/// </summary>
public class BoxSkipAvailableVisible : MonoBehaviour, ITemplateAssetElement
{
	//------------------------------------------------------
	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }

	//------------------------------------------------------

	[TemplateSymbol(TemplateSymbolType.LootBox)]
	public string boxId;

	/// <summary>
	/// Flips the result, so the same component can show an alternative when skipping is not
	/// available.
	/// </summary>
	public bool invert;

	//------------------------------------------------------

	public void Setup(AssetLoader assetLoader, TemplateSource view, MonoBehaviour source)
	{
		string curBoxId = view.GetReplacement( boxId );

		LootBoxInfo info = ProfileManager.Player.LootBoxes[curBoxId];
		if (info.SkipAvailable)
		{
			gameObject.SetActive(!invert);
		}
		else
		{
			gameObject.SetActive(invert);
		}
	}
}
