/*
 * Runs the pause menu modal: it registers itself with ModalManager on Awake, loads the five
 * affinity icons, wires the quit, resume, sound and music buttons, and freezes game time while it
 * is shown. Appearing sets Time.timeScale to 0 and disappearing sets it back to 1, so its fade and
 * scale tweens are timed with unscaled time. Escape or Resume pops the modal, and Quit uses the
 * model's callback when one is set.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DORTATIA;
using DORTATIA.Config;

public class PauseMenuModalController : ModalController<PauseMenuModalModel>
{
    [SerializeField] private DarkenButton _quitButton;
    [SerializeField] private DarkenButton _resumeButton;
    [SerializeField] private DarkenButton _soundToggleButton;
    [SerializeField] private DarkenButton _musicToggleButton;
    [SerializeField] private RectTransform popup;
    [SerializeField] private RectTransform panel;
    public Image darkImage;
    public Image earthImage;
    public Image fireImage;
    public Image lightImage;
    public Image waterImage;

    public static string controllerName = "PauseMenuModalController";

    private static LocalizedString PAUSE_MENU_SOUND_OFF = LocalizedString.Create("PAUSE_MENU_SOUND_OFF", "Sound Off");
    private static LocalizedString PAUSE_MENU_SOUND_ON = LocalizedString.Create("PAUSE_MENU_SOUND_ON", "Sound On");
    private static LocalizedString PAUSE_MENU_MUSIC_OFF = LocalizedString.Create("PAUSE_MENU_MUSIC_OFF", "Music Off");
    private static LocalizedString PAUSE_MENU_MUSIC_ON = LocalizedString.Create("PAUSE_MENU_MUSIC_ON", "Music On");
    /// <summary>
    /// Length in seconds of both tweens, measured in unscaled time.
    /// </summary>
    private float ANIMATE_DURATION = 0.25f;

    public DarkenButton quitButton { get { return _quitButton; } }
    public DarkenButton resumeButton { get { return _resumeButton; } }
    public DarkenButton soundToggleButton { get { return _soundToggleButton; } }
    public DarkenButton musicToggleButton { get { return _musicToggleButton; } }

    private void Awake()
    {
        // Starts the popup hidden and shrunk so the first appear animation grows and fades it in
        // from zero.
        popup.localScale = Vector3.zero;
        popup.GetComponent<CanvasGroup>().alpha = 0;
        ModalManager.instance.RegisterModalController(this);
    }

    public override string GetName()
    {
        return controllerName;
    }

    public override IEnumerator SetupAssetDependencies()
    {
        AffinityID[] affinities =
        {
            AffinityID.Dark,
            AffinityID.Earth,
            AffinityID.Fire,
            AffinityID.Light,
            AffinityID.Water
        };
        foreach (AffinityID affinity in affinities)
            assetLoader.AddSync<Sprite>(affinity.GetIconAsset());
        yield break;
    }

    public override IEnumerator SetupLayout()
    {
        this.quitButton.Setup(OnQuitButtonPressed, null, null);
        this.resumeButton.Setup(OnResumeButtonPressed, null, null);
        this.soundToggleButton.Setup(OnSoundButtonPressed, null, null);
        this.musicToggleButton.Setup(OnMusicButtonPressed, null, null);
        // Sets the sound and music labels from AudioManager's current flags so they are right
        // before the first toggle.
        UpdateButtons();

        Affinity dark = ConfigManager.Data.Affinities[AffinityID.Dark];
        // Reads the sprite from the assetLoader that SetupAssetDependencies filled, using the icon
        // asset listed in config for each affinity.
        darkImage.sprite = assetLoader.GetSync<Sprite>(dark.IconAsset);

        Affinity earth = ConfigManager.Data.Affinities[AffinityID.Earth];
        earthImage.sprite = assetLoader.GetSync<Sprite>(earth.IconAsset);

        Affinity fire = ConfigManager.Data.Affinities[AffinityID.Fire];
        fireImage.sprite = assetLoader.GetSync<Sprite>(fire.IconAsset);

        Affinity light = ConfigManager.Data.Affinities[AffinityID.Light];
        lightImage.sprite = assetLoader.GetSync<Sprite>(light.IconAsset);

        Affinity water = ConfigManager.Data.Affinities[AffinityID.Water];
        waterImage.sprite = assetLoader.GetSync<Sprite>(water.IconAsset);

        yield break;
    }

    public override IEnumerator AnimateControllerAppear(Transition transition)
    {
        var canvasGroup = popup.GetComponent<CanvasGroup>();
        // Pauses scaled time as soon as the menu starts to appear, and the tweens below use
        // Time.unscaledTime so they still advance.
        Time.timeScale = 0;

        // With instant set, the tween is skipped and the popup jumps straight to full opacity and
        // scale.
        if(this.model.instant)
        {
            canvasGroup.alpha = 1f;
            popup.localScale = Vector3.one;
        }
        else
        {
            // Alpha and scale run in parallel: the alpha coroutine starts first, the scale one is
            // awaited, then the alpha one, and since both last ANIMATE_DURATION they finish
            // together.
            var lerpAlpha = StartCoroutine(LerpAlpha(canvasGroup, canvasGroup.alpha, 1f, ANIMATE_DURATION, PennerEasingFunctionType.CubicEaseOut));
            yield return StartCoroutine(LerpLocalScale(popup, popup.localScale.x, 1f, ANIMATE_DURATION, PennerEasingFunctionType.CubicEaseOut));
            yield return lerpAlpha;
        }
    }

    public override IEnumerator AnimateControllerDisappear(Transition transition)
    {
        var canvasGroup = popup.GetComponent<CanvasGroup>();
        // Restores normal time before the closing tween, so gameplay resumes while the popup
        // shrinks and fades out.
        Time.timeScale = 1;
        var lerpAlpha = StartCoroutine(LerpAlpha(canvasGroup, canvasGroup.alpha, 0f, ANIMATE_DURATION, PennerEasingFunctionType.CubicEaseIn));
        yield return StartCoroutine(LerpLocalScale(popup, popup.localScale.x, 0f, ANIMATE_DURATION, PennerEasingFunctionType.CubicEaseIn));
        yield return lerpAlpha;
    }

    public override void OnScrimPressedCallback()
    {

    }

    private void Update()
    {
        bool escapeIsPressed = false;
        // GetKeyUp fires only on the frame Escape is released, so holding the key pops the modal
        // once.
        escapeIsPressed = Input.GetKeyUp(KeyCode.Escape);
        if(escapeIsPressed)
        {
            OnResumeButtonPressed(null);
        }
    }

    private IEnumerator LerpLocalScale(Transform targetTransform, float from, float to, float duration, PennerEasingFunctionType easing)
    {
        PennerEasingFunctions.PennerEasingFunction ease = PennerEasingFunctions.GetFunction(easing);
        float startTime = Time.unscaledTime;
        // t = elapsed / duration runs from 0 toward 1, so 0.125 s into a 0.25 s tween gives t =
        // 0.5, which the easing maps before Lerp blends from and to, applied equally on all three
        // axes.
        while (Time.unscaledTime - startTime < duration)
        {
            targetTransform.localScale = Vector3.one * Util.Lerp(from, to, ease((Time.unscaledTime - startTime) / duration, 0, 1, 1));
            yield return null;
        }
        // The loop stops before t reaches 1, so the exact target is assigned once the time is up.
        targetTransform.localScale = Vector3.one * to;
    }

    private IEnumerator LerpAlpha(CanvasGroup canvasGroup, float from, float to, float duration, PennerEasingFunctionType easing)
    {
        PennerEasingFunctions.PennerEasingFunction ease = PennerEasingFunctions.GetFunction(easing);
        float startTime = Time.unscaledTime;
        while (Time.unscaledTime - startTime < duration)
        {
            canvasGroup.alpha = Util.Lerp(from, to, ease((Time.unscaledTime - startTime) / duration, 0, 1, 1));
            yield return null;
        }
        canvasGroup.alpha = to;
    }

    void OnResumeButtonPressed(object param)
    {
        ModalManager.instance.PopModal();
    }

    void OnQuitButtonPressed(object param)
    {
        // A model callback replaces the default quit, which clears every modal and pops the
        // current scene.
        if (this.model.OnQuitButtonPressed != null)
        {
            this.model.OnQuitButtonPressed();
        }
        else
        {
            ModalManager.instance.ClearAllModals();
            SceneManager.instance.PopScene();
        }
    }
    
    void OnSoundButtonPressed(object param)
    {
        // Flips the effects flag, persists the audio preferences through SaveMusicPreferences,
        // then refreshes the labels.
        AudioManager.instance.effectsEnabled = !AudioManager.instance.effectsEnabled;

        AudioManager.instance.SaveMusicPreferences();
        UpdateButtons();
    }
    
    void OnMusicButtonPressed(object param)
    {
        AudioManager.instance.musicEnabled = !AudioManager.instance.musicEnabled;

        AudioManager.instance.SaveMusicPreferences();
        UpdateButtons();
    }
    
    void UpdateButtons()
    {
        // Each label names the state a press switches to: with effects enabled it shows the Sound
        // Off string.
        this.soundToggleButton.GetComponentInChildren<TextMeshProUGUI>().text = AudioManager.instance.effectsEnabled ? PAUSE_MENU_SOUND_OFF : PAUSE_MENU_SOUND_ON;
        this.musicToggleButton.GetComponentInChildren<TextMeshProUGUI>().text = AudioManager.instance.musicEnabled ? PAUSE_MENU_MUSIC_OFF : PAUSE_MENU_MUSIC_ON;
    }
    
}
