/*
 * Plays background music and sound effects through two AudioSources cloned from prefabs on the
 * chrome, and stores on/off and volume settings in PlayerPrefs. Awake loads the preferences and
 * starts SetupAudioSources, which waits for the chrome, creates the sources and then sets ready;
 * earlier play requests become coroutines that wait for ready. PlayAudio and PlayAudioList start
 * TransitionAudioListCR, which requests clips from BundleManager, fades the current track out,
 * replaces the background source and fades each new track in. Tracks in a list are chained so that
 * only the last one loops, and starting a new list cancels the running transition and releases its
 * pending requests.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;

public class NWAudioManager : Singleton<NWAudioManager> {

    public struct PlayAudioSetting
    {
        public float fadeOutDuration;
        public float fadeInDuration;
    }

	private const string BACKGROUND_ENABLED_KEY = "BACKGROUND_MUSIC_ENABLED";
	private const string BACKGROUND_VOLUME_KEY = "BACKGROUND_MUSIC_VOLUME";

	private const string EFFECTS_ENABLED_KEY = "EFFECTS_ENABLED";
	private const string EFFECTS_VOLUME_KEY = "EFFECTS_VOLUME";

	public const float MUSIC_VOLUME_MIN = 0.0f;
	public const float MUSIC_VOLUME_MAX = 1.0f;
	/// <summary>
	/// Music volume ranges from 0 to 1. This field starts at full volume until Awake reads the
	/// saved preference.
	/// </summary>
	private float _musicVolume = MUSIC_VOLUME_MAX;
	private bool _musicEnabled = true;

	public const float EFFECTS_VOLUME_MIN = 0.0f;
	/// <summary>
	/// Effects volume is capped at 0.8, so the effects setter clamps any higher value down to 0.8.
	/// </summary>
	public const float EFFECTS_VOLUME_MAX = 0.8f;
    private float _effectsVolume = EFFECTS_VOLUME_MAX;
    private bool _effectsEnabled = true;

	public bool musicEnabled { get { return _musicEnabled; } set { SetMusicEnabled(value); } }
	public float musicVolume { get { return _musicVolume; } set { SetMusicVolume(value); } }

    public bool effectsEnabled { get { return _effectsEnabled; } set { SetEffectsEnabled(value); } }
    public float effectsVolume {  get { return _effectsVolume; } set { SetEffectsVolume(value); } }

    public string currentMusicAssetId { get; private set; }
    public bool transitioningMusic { get; private set; }
    public bool loadingMusic { get; private set; }
    public bool ready { get; private set; }

    public AudioListener audioListener { get; private set; }

    private bool _musicPaused = false;

    private GameObject audioSourcesRoot;

    private AudioSource bgAudioSource;
    private AudioSource fxAudioSource;

    /// <summary>
    /// Maps a clip to the unscaled time its solo window ends. Only the presence of a key is
    /// checked, to drop repeats of that clip; the stored time itself is not read.
    /// </summary>
    private Dictionary<AudioClip, float> soloTimeouts = new Dictionary<AudioClip, float>();

    /// <summary>
    /// The transition coroutine currently running, kept so that a new PlayAudioList call can stop
    /// it.
    /// </summary>
    private Coroutine transitionBgTask;
    /// <summary>
    /// Holds one asset request per music id in list order, with null for a skipped first entry, so
    /// its indexes line up with the id list.
    /// </summary>
    private List<AssetRequestBase> musicLoading = new List<AssetRequestBase>();

    private void Awake()
    {
        ready = false;
        loadingMusic = false;
        transitioningMusic = false;
        currentMusicAssetId = string.Empty;

        if(audioListener == null) {
            audioListener = gameObject.AddComponent<AudioListener>();
        }

        // With nothing saved, music defaults to full volume and enabled. A stored 1 enables a
        // setting and any other stored value disables it.
        _musicVolume = PlayerPrefs.GetFloat(BACKGROUND_VOLUME_KEY, MUSIC_VOLUME_MAX);
        _musicEnabled = (PlayerPrefs.GetInt(BACKGROUND_ENABLED_KEY, 1) == 1) ? true : false;

        _effectsVolume = PlayerPrefs.GetFloat(EFFECTS_VOLUME_KEY, EFFECTS_VOLUME_MAX);
        _effectsEnabled = (PlayerPrefs.GetInt(EFFECTS_ENABLED_KEY, 1) == 1) ? true : false;

        StartCoroutine(SetupAudioSources());
    }

    private IEnumerator SetupAudioSources()
    {
        while(ChromeManager.instance.chrome == null) {
            yield return 0;
        }

        audioSourcesRoot = new GameObject("AudioSources");
        audioSourcesRoot.transform.SetParent(transform, false);

        bgAudioSource = CreateAudioSource(ChromeManager.instance.chrome.bgSourcePrefab);
        fxAudioSource = CreateAudioSource(ChromeManager.instance.chrome.fxSourcePrefab);
        // The effects mute flag reflects the loaded preference right away. Background muting is
        // applied when music is played.
        fxAudioSource.mute = !_effectsEnabled;

        ready = true;
    }
	
	/// <summary>
	/// The property setters do not write to PlayerPrefs, so changes are kept across sessions only
	/// after this method runs.
	/// </summary>
	public void SaveMusicPreferences()
	{
		PlayerPrefs.SetFloat(BACKGROUND_VOLUME_KEY, _musicVolume);
		PlayerPrefs.SetInt(BACKGROUND_ENABLED_KEY, _musicEnabled ? 1 : 0);
		
		PlayerPrefs.SetFloat(EFFECTS_VOLUME_KEY, _effectsVolume);
		PlayerPrefs.SetInt(EFFECTS_ENABLED_KEY, _effectsEnabled ? 1 : 0);
		
		PlayerPrefs.Save();
	}

    /// <summary>
    /// Copies the mixer group, bypass flags and playback fields listed below. The clip is not
    /// copied.
    /// </summary>
    public void CopyAudioSourceSettings(AudioSource audioSource, AudioSource copyFrom) 
    {
        audioSource.outputAudioMixerGroup = copyFrom.outputAudioMixerGroup;
        audioSource.mute = copyFrom.mute;
        audioSource.bypassEffects = copyFrom.bypassEffects;
        audioSource.bypassListenerEffects = copyFrom.bypassListenerEffects;
        audioSource.bypassReverbZones = copyFrom.bypassReverbZones;
        audioSource.playOnAwake = copyFrom.playOnAwake;
        audioSource.loop = copyFrom.loop;
        audioSource.priority = copyFrom.priority;
        audioSource.volume = copyFrom.volume;
        audioSource.pitch = copyFrom.pitch;
        audioSource.panStereo = copyFrom.panStereo;
        audioSource.spatialBlend = copyFrom.spatialBlend;
        audioSource.reverbZoneMix = copyFrom.reverbZoneMix;
    }

    public void PlayOneShot(AudioClip audioClip, float delay = 0, float solo = 0)
    {
        // Before the sources exist, the request is queued with zero delay and plays once setup has
        // finished.
        if(!ready) {
            StartCoroutine(PlayOneShotDelayed(audioClip, 0, solo));
            return;
        }
 
		if(audioClip == null) {
			Debug.LogWarning("Trying to play null sound audio clip");
			return;
		}

        StartCoroutine(PlayOneShotDelayed(audioClip, delay, solo));
    }

    private IEnumerator PlayOneShotDelayed(AudioClip audioClip, float delay, float solo = 1)
    {
        if(delay > 0) {
            yield return StartCoroutine(CoroutineUtil.WaitForSeconds(delay));
        }

        while(!ready) {
            yield return 0;
        }

        // While a clip's solo window is open, further plays of the same clip are dropped. For
        // example, solo 0.5 requested at time 10 blocks repeats until about 10.5.
        if(solo > 0) {
            if(soloTimeouts.ContainsKey(audioClip)) {
                yield break;
            }
            soloTimeouts[audioClip] = Time.unscaledTime + solo;
        }

        // Plays at the current effects volume. A disabled effects setting is handled by the
        // source's mute flag rather than here.
        fxAudioSource.PlayOneShot(audioClip, _effectsVolume);

        if(solo > 0) {
            yield return StartCoroutine(CoroutineUtil.WaitForSeconds(solo));
            soloTimeouts.Remove(audioClip);
        }
    }

    public static PlayAudioSetting DefaultFadeAudioSetting()
    {
        return new PlayAudioSetting()
        {
            fadeOutDuration = 0.2f,
            fadeInDuration = 0.2f
        };
    }

    /// <summary>
    /// With fade false both durations are zero, so the switch to the new track is instant.
    /// </summary>
    public void PlayNonBattleMusic(bool fade = false)
    {
        var backgroundMusicSettings = fade ? DefaultFadeAudioSetting() : new PlayAudioSetting() { fadeInDuration = 0, fadeOutDuration = 0 };
        PlayAudio(backgroundMusicSettings, ConfigManager.Data.Settings.GameBackgroundMusicId );
    }

    public void PlayAudio(PlayAudioSetting setting, string musicAssetId)
    {
        // Returns without doing anything if the id is empty, is already the current track, or is
        // not a known music asset.
        if(string.IsNullOrEmpty(musicAssetId)) {
            return;
        }

        if(!string.IsNullOrEmpty(currentMusicAssetId) && currentMusicAssetId.Equals(musicAssetId)) {
            return; 
        }

        if(!ConfigManager.Data.MusicAssets.ContainsKey(musicAssetId)) {
            return;
        }

        PlayAudioList(new List<PlayAudioSetting>() { setting }, new List<string>() { musicAssetId });
    }

    public void PlayAudioList(List<PlayAudioSetting> settings, List<string> musicAssetIds)
    {
        // Settings and ids are paired by index, so both lists must have the same length and must
        // not be empty.
        if(settings.Count != musicAssetIds.Count 
            || settings.Count == 0 
            || musicAssetIds.Count == 0) 
        {
            return;
        }

        // Before the new transition starts, the one in progress is stopped and its pending asset
        // requests are released.
        if(transitionBgTask != null) {
            ReleaseAllMusicLoading();
            StopCoroutine(transitionBgTask);
        }

        // loadingMusic clears once every request has been issued. transitioningMusic clears when
        // the transition coroutine ends.
        loadingMusic = true;
        transitioningMusic = true;
        transitionBgTask = StartCoroutine(TransitionAudioListCR(settings, musicAssetIds));
    }

    private void ReleaseAllMusicLoading()
    {
        for(int i = 0; i < musicLoading.Count; ++i)
        {
            if(musicLoading[i] != null) {
                musicLoading[i].Release();
            }
        }
        musicLoading.Clear();
    }


    private IEnumerator TransitionAudioListCR(List<PlayAudioSetting> settings, List<string> musicAssetIds)
    {
        for(int i = 0; i < musicAssetIds.Count; ++i)
        {
            string musicAssetId = musicAssetIds[i];
            // If the first id is already playing, a null placeholder is added so that musicLoading
            // indexes still match musicAssetIds.
            if(i == 0 && !string.IsNullOrEmpty(currentMusicAssetId) && currentMusicAssetId.Equals(musicAssetId)) {
                musicLoading.Add(null);
                continue;
            }

			var asset = ConfigManager.Data.MusicAssets[musicAssetId];
			var assetRequest = BundleManager.instance.GetAsset<AudioClip>(asset.BundleId, asset.AssetPath);
            musicLoading.Add(assetRequest);
        }

        loadingMusic = false;

        while(!ready) {
            yield return 0;
        }

        int lastIndex = musicAssetIds.Count - 1;

        // With music disabled, only the last track is used: it is parked on a looping source that
        // is muted and paused, so re-enabling music can unpause it.
        if(!_musicEnabled) {
            var lastMusic = musicLoading[lastIndex];
            // This null case arises only when the list has a single entry that is already the
            // current track, so nothing is changed.
            if(lastMusic == null) {
                transitioningMusic = false;
                ReleaseAllMusicLoading();
                yield break;
            }
            yield return lastMusic.Coroutine;

            AudioClip clip = (lastMusic as AssetRequest<AudioClip>).Asset;

            bgAudioSource.loop = true;
            bgAudioSource.mute = true;
            bgAudioSource.clip = clip;
            bgAudioSource.Play();
            bgAudioSource.Pause();

            transitioningMusic = false;

            ReleaseAllMusicLoading();
            yield break;
        }

        for(int i = 0; i < musicAssetIds.Count; ++i)
        {
            var setting = settings[i];
            var musicAssetId = musicAssetIds[i];

            if(i == 0 && !string.IsNullOrEmpty(currentMusicAssetId) && currentMusicAssetId.Equals(musicAssetId)) {
                continue;
            }

            if(!ConfigManager.Data.MusicAssets.ContainsKey(musicAssetId)) {
                continue;
            }

            // The id is recorded before the fade and the load, so a later PlayAudio call with the
            // same id returns early even while the clip is still loading.
            currentMusicAssetId = musicAssetId;

            if(setting.fadeOutDuration > 0) {
                float startTime = Time.unscaledTime;
                while(Time.unscaledTime - startTime < setting.fadeOutDuration) {
                    // Volume falls linearly from full to zero. For example, with a 0.2 s fade, 0.1
                    // s in gives half of musicVolume.
                    float progress = 1.0f - (Time.unscaledTime - startTime) / setting.fadeOutDuration;
                    bgAudioSource.volume = progress * musicVolume;
                    yield return null;
                }
                bgAudioSource.volume = 0;
                yield return null;
            }

            bgAudioSource.Stop();
            bgAudioSource.clip = null;
            Destroy(bgAudioSource); // just destroy it so we don't have to worry about pops.

            // The new source takes its settings from the prefab, so any volume or mute value set
            // on the old source is reset.
            bgAudioSource = CreateAudioSource(ChromeManager.instance.chrome.bgSourcePrefab);

            var music = musicLoading[i];
            // Waits here until the requested clip has finished loading.
            yield return music.Coroutine;

            AudioClip clip = (music as AssetRequest<AudioClip>).Asset;

            bgAudioSource.loop = true;
            bgAudioSource.clip = clip;

            if(musicEnabled) {
                // Only the last track loops; earlier tracks play once so the chain can move on to
                // the next one.
                bgAudioSource.loop = (i == lastIndex);
                // The track starts silent so the fade-in can ramp it up from zero.
                bgAudioSource.volume = 0;
                bgAudioSource.Play();

                if(setting.fadeInDuration > 0) {
                    float startTime = Time.unscaledTime;
                    while(Time.unscaledTime - startTime < setting.fadeInDuration) {
                        // The fade-in mirrors the fade-out. Because musicVolume is read every
                        // frame, a volume change made mid-fade takes effect at once.
                        float progress = (Time.unscaledTime - startTime) / setting.fadeInDuration;
                        bgAudioSource.volume = progress * musicVolume;
                        yield return null;
                    }
                }

                // Sets the exact target volume after the fade, or right away when there is no
                // fade-in.
                bgAudioSource.volume = musicVolume;

                if(i != lastIndex) { 
                    var nextSetting = settings[i + 1];
                    // The next track takes over before this clip ends, leaving room for its
                    // fade-out. For example, a 60 s clip followed by a 0.2 s fade-out advances at
                    // 59.8 s.
                    float targetLength = (bgAudioSource.clip.length - nextSetting.fadeOutDuration);

                    // Keeps waiting while the music is paused or disabled, but moves on if the
                    // source stops playing by itself.
                    while(bgAudioSource.time < targetLength && (bgAudioSource.isPlaying || _musicPaused || !_musicEnabled)) {
                        yield return null;
                    }
                }

            } else {
                // This branch runs when music is disabled after the transition has started. The
                // clip is parked muted and paused, and the loop continues straight to the next
                // entry.
                bgAudioSource.loop = true;
                bgAudioSource.mute = true;
                bgAudioSource.volume = musicVolume;
                bgAudioSource.Play();
                bgAudioSource.Pause();
            }
        }

        transitioningMusic = false;

        ReleaseAllMusicLoading();
    }

    /// <summary>
    /// The source is added to audioSourcesRoot, so it needs SetupAudioSources to have run first.
    /// </summary>
    private AudioSource CreateAudioSource(AudioSource sourceToClone)
    {
        AudioSource source = audioSourcesRoot.AddComponent<AudioSource>();
        CopyAudioSourceSettings(source, sourceToClone);
        return source;
    }

    private void SetMusicVolume(float newVolume)
    {
        // Clamped to the range 0 to 1, so 1.5 becomes 1. The value is applied to the background
        // source immediately.
        _musicVolume = Mathf.Clamp(newVolume, MUSIC_VOLUME_MIN, MUSIC_VOLUME_MAX);
        bgAudioSource.volume = _musicVolume;
    }

    private void SetMusicEnabled(bool newValue)
    {
        // Mute and pause change together, so re-enabling music resumes a clip that was parked
        // while music was off.
        _musicEnabled = newValue;
		bgAudioSource.mute = !_musicEnabled;
        if(_musicEnabled) {
            bgAudioSource.UnPause();
        } else {
            bgAudioSource.Pause();
        }
    }

    private void SetMusicPaused(bool newValue)
    {
        // Ignored while music is disabled. When it applies, it pauses or resumes effects as well
        // as music, and the chained-track wait reads _musicPaused.
        if(_musicEnabled) {
            _musicPaused = newValue;
            if(_musicPaused) {
                bgAudioSource.Pause();
                fxAudioSource.Pause();
            } else {
                bgAudioSource.UnPause();
                fxAudioSource.UnPause();
            }
        }
    }

    private void SetEffectsEnabled(bool newValue)
    {
        _effectsEnabled = newValue;
        fxAudioSource.mute = !_effectsEnabled;
    }

    private void SetEffectsVolume(float newVolume)
    {
        // Clamped to the range 0 to 0.8, so 1.0 becomes 0.8. It is not applied to the effects
        // source and only scales PlayOneShot calls made afterwards.
        _effectsVolume = Mathf.Clamp(newVolume, EFFECTS_VOLUME_MIN, EFFECTS_VOLUME_MAX);
    }
}
