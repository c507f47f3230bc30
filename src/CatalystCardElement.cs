using UnityEngine;
using DORTATIA.Config;

/// <summary>
/// One part of a catalyst card, set up with the card's catalyst, amounts and scrim color. Reset
/// does nothing unless overridden.
/// </summary>
public abstract class CatalystCardElement : MonoBehaviour
{
	public abstract void Setup(Catalyst catalyst, AssetLoader loader, int amount, int requiredAmount, Color scrimColor);

	public virtual void Reset()
	{
	}
}
