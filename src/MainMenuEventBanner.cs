/*
 * Swaps the first two child images every ten seconds plus the fade time: the shown image moves on
 * top and fades out while the other waits opaque beneath.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainMenuEventBanner : MonoBehaviour
{
	const float FADE_DURATION = 3f;

	void Start()
	{
		StartCoroutine(CrossFadeImages());
	}

	IEnumerator CrossFadeImages()
	{
		// With one child or none there is nothing to alternate.
		if (transform.childCount <= 1)
		{
			yield break;
		}
		while (true)
		{
			yield return new WaitForSeconds(10);

			Image activeImage = transform.GetChild(0).GetComponent<Image>();
			Image inactiveImage = transform.GetChild(1).GetComponent<Image>();
			activeImage.transform.SetAsLastSibling();
			inactiveImage.transform.SetAsFirstSibling();

			// Restores full alpha, since the previous fade left this image transparent.
			inactiveImage.color = Color.white;
			inactiveImage.gameObject.SetActive(true);

			LeanTween.alpha(activeImage.rectTransform, 0f, FADE_DURATION);
			yield return new WaitForSeconds(FADE_DURATION);

			activeImage.gameObject.SetActive(false);
		}
	}
}
