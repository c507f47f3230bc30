/*
 * Writes an IAP product's price into a UI Text whose own text holds a template for the product id.
 * Setup replaces the braced symbols in that template, then runs the price lookup as a coroutine on
 * the caller-supplied source. An empty product id clears the text. The running coroutine is
 * stopped on disable, on destroy and before each new Setup.
 */
using System.Collections.Generic;
using System.Collections;
using System.Text.RegularExpressions;
using DORTATIA.Config;
using DORTATIA.Protocol;
using UnityEngine.UI;
using UnityEngine;

[RequireComponent(typeof(Text))]
public class IAPPriceText : MonoBehaviour, ITemplateAssetElement
{
	//------------------------------------------------------
	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }
	//------------------------------------------------------

	private string _originalText;
	[TemplateSymbol(TemplateSymbolType.String)]
	public string originalText
	{
		// While playing, the first read is cached, so later Setups still see the template and not
		// a price already written over it; in the editor the text is read fresh each time.
		get
		{
			if (Application.isPlaying)
			{
				if (_originalText == null)
				{
					Text text = GetComponent<Text>();
					_originalText = text.text;
				}
				return _originalText;
			}
			else
			{
				return GetComponent<Text>().text;
			}
		}
	}

	//------------------------------------------------------
	
	private Coroutine vendorPriceTask;
	protected Coroutine setupCoroutine;
	protected MonoBehaviour setupCoroutineSource;

	void OnDestroy()
	{
		StopSetup();
	}

	void OnDisable()
	{
		StopSetup();
	}

	private void StopSetup()
	{
		// The coroutine runs on source, not on this component, so it has to be stopped through
		// that same source.
		if (setupCoroutine != null && setupCoroutineSource != null)
		{
			setupCoroutineSource.StopCoroutine(setupCoroutine);
			setupCoroutine = null;
			setupCoroutineSource = null;
		}
	}

	public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source)
	{
		StopSetup();

		string productId = ReplaceText( originalText, view );
		// If every symbol resolves to nothing, the text is blanked instead of looking up a
		// product.
		if ( !string.IsNullOrEmpty( productId ) )
		{
			setupCoroutineSource = source;
			setupCoroutine = source.StartCoroutine(UpdatePriceDisplay( productId ));
		}
		else
		{
			this.GetComponent<Text>().text = string.Empty;
		}
	}

	IEnumerator UpdatePriceDisplay(string iapProductId)
	{
		var text = GetComponent<Text>();
		IAPProduct iapProduct = ConfigManager.Data.IapProducts[iapProductId];

		// The nested lookup is also started on the source, so StopSetup's owner matches the object
		// running the work.
		yield return setupCoroutineSource.StartCoroutine(OffersManager.RetrieveIAPPriceDisplay(iapProduct, text));
	}

	/// <summary>
	/// Matches a braced run of word characters, hyphens, underscores and dots, e.g.
	/// "{iap.product}", and each whole match, braces included, goes to GetReplacement.
	/// </summary>
	static private Regex symbolFinder = new Regex("({[\\w\\-_\\.]+})");
	private string ReplaceText( string format, TemplateSource view )
	{
		return symbolFinder.Replace( format, ( Match match ) => {
			return view.GetReplacement( match.Value, true );
		} );
	}
}
