/*
 * Cross-fades the alpha of this object's active TextMeshPro children one at a time, holding each
 * for holdSeconds and fading over fadeSeconds. Setup reads both durations from config, then
 * StartFade stops any running cycle, rebuilds the child list and starts a coroutine on the given
 * host. Each coroutine run waits, fades once, then starts the next run on the same host while more
 * than one child remains. A current child that was destroyed, reparented or deactivated is dropped
 * before the next fade.
 */
using WMStore = DORTATIA.Config.Store;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StoreFadeBetweenChildren : StoreElement
{
	public float holdSeconds = 3.0f;
	public float fadeSeconds = 1.0f;
	private GameObject current;
	private List<GameObject> children;
	private Coroutine fader;
	private MonoBehaviour faderSource;
	/// <summary>
	/// Stays -1 until InitChildren finds a first child; after that it is the list position of
	/// current.
	/// </summary>
	private int index = -1;

	private void InitChildren()
	{
		children = new List<GameObject>();

		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform child = transform.GetChild(i);

			if (child.gameObject.activeSelf &&
				child.GetComponent<TMPro.TextMeshProUGUI>() != null)
			{
				children.Add(child.gameObject);

				// Only the first qualifying child starts visible; the rest start transparent.
				if (children.Count > 1)
				{
					child.GetComponent<TMPro.TextMeshProUGUI>().color =
						child.GetComponent<TMPro.TextMeshProUGUI>().color.Alpha(0.0f);
				}
				else
				{
					child.GetComponent<TMPro.TextMeshProUGUI>().color =
						child.GetComponent<TMPro.TextMeshProUGUI>().color.Alpha(1.0f);
					current = child.gameObject;
					index = 0;
				}
			}
		}
	}

	private IEnumerator FadeCR()
	{
		yield return new WaitForSeconds(holdSeconds);

		if (children.Count == 0)
		{
			yield break;
		}

		if (index >= 0)
		{
			// Make sure the child we're about to fade from still exists.
			if (current == null ||
				current.transform.parent != transform ||
				!current.activeSelf)
			{
				children.RemoveAt(index);
				// Set to null so we don't try to fade from it while alpha is at 0.
				current = null;

				if (children.Count == 0)
				{
					yield break;
				}
			}
		}

		// Now find a new child to fade to.
		index = (index + 1) % children.Count;
		GameObject next = children[index];

		if (next != null && next != current)
		{
			float start = 0.0f;

			while (start < 1.0f)
			{
				// Progress advances by frame time over fadeSeconds; for example, fadeSeconds 1 at
				// 0.02 s per frame takes 50 frames to reach 1.
				start = Mathf.Clamp01(start + Time.deltaTime / fadeSeconds);
				float fade = PennerEasingFunctions.QuadEaseInOut(start, 0.0f, 1.0f, 1.0f);

				if (current != null)
				{
					current.GetComponent<TMPro.TextMeshProUGUI>().color =
						current.GetComponent<TMPro.TextMeshProUGUI>().color.Alpha(1.0f - fade);
				}

				next.GetComponent<TMPro.TextMeshProUGUI>().color =
					next.GetComponent<TMPro.TextMeshProUGUI>().color.Alpha(fade);
				yield return 0;
			}

			current = next;
		}

		// If there are more than one children, schedule the next one to happen at the right time.
		if (children.Count > 1)
		{
			fader = faderSource.StartCoroutine(FadeCR());
		}
	}

	private void StartFade(MonoBehaviour source)
	{
		if (fader != null)
		{
			faderSource.StopCoroutine(fader);
			fader = null;
			faderSource = null;
		}

		InitChildren();
		faderSource = source;
		fader = faderSource.StartCoroutine(FadeCR());
	}

	public override int SetupOrder
	{
		get
		{
			return int.MaxValue;
		}
	}

	public override void Setup(WMStore store, AssetLoader loader, MonoBehaviour source)
	{
		holdSeconds = (float)ConfigManager.Data.Settings.GachaExpirationTextFadeIntervalSeconds;
		fadeSeconds = (float)ConfigManager.Data.Settings.GachaExpirationTextFadeDurationSeconds;

		if (source == null)
		{
			// Without a caller-supplied host, the coroutine runs on this component.
			source = this;
		}

		StartFade(source);
	}
}
