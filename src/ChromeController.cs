using System;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

/// <summary>
/// Root of the chrome scene, the interface that stays around every scene: navigation bar, wait
/// spinner, toasts and the audio source prefabs. It hands itself to ChromeManager when it loads.
/// </summary>
public class ChromeController : MonoBehaviour
{
	/// <summary>
	/// A short message shown at the top of the screen.
	/// </summary>
	public class ToastInfo
	{
		public string title { get; set; }
		public string body { get; set; }
	}

	/// <summary>
	/// A toast about a raid boss, with a portrait and an optional button; not shown over the
	/// excluded scenes.
	/// </summary>
	public class RaidBossToastInfo : ToastInfo
	{
		public string spriteAssetId { get; set; }
		public string portraitAssetPath { get; set; }
		public string portraitBundleId { get; set; }
		public Scene[] excludeScenes { get; set; }
		public bool showButton { get; set; }
		public string buttonText { get; set; }
		public object buttonParam { get; set; }
		public Action<object> buttonCallback { get; set; }
	}

	public NavigationBar navigationBar;
	public TabBar tabBar;
	public WaitSpinner waitSpinner;
	public ChromeCardManager cards;
	/// <summary>
	/// The medium hero card, which screens ask for the assets a hero's card needs.
	/// </summary>
	public HeroCard heroCardMedium;
	public GamerHudBar gamerHudBar;
	public AudioSource bgSourcePrefab;
	public AudioSource fxSourcePrefab;
	public TextMeshProUGUI toastTitleText;
	public TextMeshProUGUI toastBodyText;

	/// <summary>
	/// Seconds of unscaled time each toast stays up.
	/// </summary>
	private const float TOAST_SECONDS = 3f;

	private readonly Queue<ToastInfo> toasts = new Queue<ToastInfo>();
	private float toastShownAt;

	public int queuedToastCount
	{
		get { return toasts.Count; }
	}

	/// <summary>
	/// An input field's character filter: a character that isn't one a player types as text (a
	/// control character or half of an emoji's surrogate pair) is dropped.
	/// </summary>
	public static char ValidateInput(string text, int charIndex, char addedChar)
	{
		if (char.IsControl(addedChar) || char.IsSurrogate(addedChar))
		{
			return '\0';
		}
		return addedChar;
	}

	/// <summary>
	/// As ValidateInput, but emoji (surrogate pairs) get through.
	/// </summary>
	public static char ValidateInputAllowEmoji(string text, int charIndex, char addedChar)
	{
		if (char.IsControl(addedChar))
		{
			return '\0';
		}
		return addedChar;
	}

	private void Awake()
	{
		DORTATIA.ChromeManager.instance.RegisterChrome(this);
	}

	/// <summary>
	/// Moves the chrome to the layout; the coroutine ends when the chrome is there (at once: the
	/// chrome here has no transition to play).
	/// </summary>
	public System.Collections.IEnumerator TransitionWithLayout(ChromeLayout value)
	{
		yield break;
	}

	/// <summary>
	/// Queues a toast; the first in the queue is the one shown.
	/// </summary>
	public void QueueLocalToast(ToastInfo toast)
	{
		toasts.Enqueue(toast);
		if (toasts.Count == 1)
		{
			ShowFirstToast();
		}
	}

	private void Update()
	{
		if (toasts.Count > 0 && Time.unscaledTime - toastShownAt >= TOAST_SECONDS)
		{
			toasts.Dequeue();
			ShowFirstToast();
		}
	}

	private void ShowFirstToast()
	{
		ToastInfo toast = toasts.Count > 0 ? toasts.Peek() : null;
		toastTitleText.text = toast != null && toast.title != null ? toast.title : string.Empty;
		toastBodyText.text = toast != null && toast.body != null ? toast.body : string.Empty;
		toastShownAt = Time.unscaledTime;
	}
}
