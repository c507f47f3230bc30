/*
 * Fills a TextMeshPro label with a loot box's display name. The localized text is turned once into
 * a format string, and each Setup formats it with the configured box's Display value. Format
 * errors are logged and leave the previous text in place.
 */
using System;
using UnityEngine;
using TMPro;
using DORTATIA.Profile;
using DORTATIA.Protocol;
using DORTATIA.Config;

[RequireComponent(typeof(TextMeshProUGUI))]
public class BoxText : MonoBehaviour, ITemplateAssetElement
{
	//------------------------------------------------------
	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }

	//------------------------------------------------------

	[TemplateSymbol(TemplateSymbolType.LootBox)]
	public string boxId;

	//------------------------------------------------------
	private bool initialized = false;
	//------------------------------------------------------
	private TextMeshProUGUI text;
	private string format = string.Empty;
	/// <summary>
	/// Runs only on the first Setup, so the format is built from the original localized text and
	/// not from text already replaced.
	/// </summary>
	private void Init ()
	{
		if ( initialized )
		{
			return;
		}

		initialized = true;

		text = this.GetComponent<TextMeshProUGUI>();

		int formatArg = -1;
		// formatArg starts at -1 and is pre-incremented, so "Open {lootbox.display}" becomes "Open
		// {0}", and Display fills slot 0.
		format = text.localizedText.Replace("{lootbox.display", "{" + ++formatArg);
	}

	public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source)
	{
		Init();
		string curBoxId = view.GetReplacement( boxId );
		LootBox info = ConfigManager.Data.LootBoxes[curBoxId];
		try
		{
			text.text = Util.Format(format, info.Display);
		}
		catch (Exception e)
		{
			Debug.LogErrorFormat( "Error with format '{0}'", format );
			Debug.LogException( e );
		}
	}
}
