/*
 * Shows or hides its GameObject by comparing one statistic of a player's loot box group against a
 * number from the template. Setup resolves the box and group ids through the view and reads the
 * player's loot box info. It then picks the statistic named by leftValue, with fractions scaled to
 * percent, and compares it with the parsed right value using the chosen operation. If either id
 * resolves empty, the object is simply hidden.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using DORTATIA.Protocol;
using DORTATIA.Config;
using DORTATIA.Profile;

using TMPro;

public class BoxGroupVisibility : MonoBehaviour, ITemplateAssetElement
{
	//------------------------------------------------------
	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }

	//------------------------------------------------------

	[TemplateSymbol(TemplateSymbolType.LootBoxGroup)]
	public string boxGroupIdPair;

	public ValueSource leftValue;
	[TemplateSymbol(TemplateSymbolType.Number)]
	public string		rightValue;

	public Operation	operation = Operation.Equal;

	//------------------------------------------------------

	public enum Operation
	{
		GreaterThan,
		GreaterThanEqual,
		Equal,
		LessThanEqual,
		LessThan,
		NotEqual,
	}

	public enum ValueSource
	{
		OddsMultiples,
		OddsPercent,
		RemainingPercent,
		UsedPercent,
		Remaining,
		Used,
	}

	//------------------------------------------------------
	public void Setup(AssetLoader assetLoader, TemplateSource view, MonoBehaviour source)
	{
		string boxId;
		string groupId;
		// The single pair symbol is resolved first, then split into the box id and group id that
		// the profile lookup needs.
		TemplateUtilities.StringToBoxGroupIdPair( view.GetReplacement( boxGroupIdPair ), out boxId, out groupId );

		// Hiding early here also avoids indexing the player's loot boxes with an empty id.
		if ( string.IsNullOrEmpty( boxId ) || string.IsNullOrEmpty( groupId ) ) 
		{
			gameObject.SetActive( false );
			return;
		}

		bool isVisible = false;
		// A bad right value comes back as 0, so the comparison still runs, against zero.
		float rightVal = GetTargetValue( view );
		DORTATIA.Profile.LootBoxInfo boxInfo = ProfileManager.Player.LootBoxes[boxId];
		switch (leftValue)
		{
			case ValueSource.OddsMultiples:
			{
				float currOdds = boxInfo.MultiplesOdds(groupId);
				isVisible = IsVisible( operation, currOdds, rightVal );
				break;
			}
			case ValueSource.OddsPercent:
			{
				// Fraction results are multiplied by 100 so the template number is written as a
				// percent, e.g. a fraction of 0.25 becomes 25 and passes GreaterThanEqual with a
				// right value of 25.
				float currPercent = boxInfo.FractionOdds(groupId) * 100f;
				isVisible = IsVisible( operation, currPercent, rightVal );
				break;
			}
			case ValueSource.RemainingPercent:
			{
				float remainingPercent = boxInfo.FractionRemaining(groupId) * 100f;
				isVisible = IsVisible( operation, remainingPercent, rightVal ); 
				break;
			}
			case ValueSource.UsedPercent:
			{
				float usedPercent = boxInfo.FractionUsed(groupId) * 100f;
				isVisible = IsVisible( operation, usedPercent, rightVal );
				break;
			}
			case ValueSource.Remaining:
			{
				float remaining = boxInfo.Remaining(groupId);
				isVisible = IsVisible( operation, remaining, rightVal ); 
				break;
			}
			case ValueSource.Used:
			{
				float used = boxInfo.Used(groupId);
				isVisible = IsVisible( operation, used, rightVal ); 
				break;
			}
		}
		gameObject.SetActive(isVisible);
	}

	private float GetTargetValue(TemplateSource view)
	{
		float rightVal = 0f;
		try
		{
			// long.Parse accepts whole numbers only, so "12.5" or an unresolved symbol logs a
			// warning and leaves the result at 0.
			long parsedVal = long.Parse( view.GetReplacement( rightValue ) );
			rightVal = parsedVal;
		}
		catch( Exception e )
		{
			UnityEngine.Debug.LogWarningFormat( "targetCount is invalid {0}", e.ToString() );
		}
		return rightVal;
	}

	private static bool IsVisible(Operation operation, float left, float right)
	{
		// At most one clause can match a given operation; Equal and NotEqual go through
		// Util.NearlyEqual instead of exact float equality.
		bool isVisible = ((operation == Operation.GreaterThan && left > right)
					   || (operation == Operation.GreaterThanEqual && left >= right)
					   || (operation == Operation.Equal && Util.NearlyEqual(left, right))
					   || (operation == Operation.LessThan && left < right)
					   || (operation == Operation.LessThanEqual && left <= right)
					   || (operation == Operation.NotEqual && !Util.NearlyEqual(left, right)));
		return isVisible;
	}
}
