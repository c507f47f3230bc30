/*
 * Base class for the parts of a CrateCard: Setup fills each part, and Reset, empty by default,
 * clears it when the card is pooled.
 */
using UnityEngine;
using DORTATIA.Config;

public abstract class CrateCardElement : MonoBehaviour
{
	public abstract void Setup(Crate crate, MonoBehaviour source, int amount, Color scrimColor);

	public virtual void Reset()
	{
	}
}
