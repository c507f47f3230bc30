/*
 * Serializable pair of an affinity and a UI Image, editable in the inspector.
 */
using UnityEngine;
using UnityEngine.Scripting;
using UnityEngine.UI;
using DORTATIA.Config;

[System.Serializable]
public class AffinityImagePair
{
	public AffinityID affinity;
	public Image image;
}
