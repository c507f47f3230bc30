using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA.Config;
using DORTATIA.Profile;
using UnityEngine.UI;
using TMPro;
using Currency = DORTATIA.Config.Currency;
using Leaderboard = DORTATIA.Profile.Leaderboard;

/// <summary>
/// The pvp battle prep opponent view.
/// </summary>
public class PvpBattlePrepOpponentView : MonoBehaviour
{
    /// <summary>
    /// Shared by both fades. Both canvases fade at the same time, so a whole fade takes about this
    /// long.
    /// </summary>
    private const float FADE_SECONDS = 0.2f;
    /// <summary>
    /// The tower defense heroes.
    /// </summary>
    [SerializeField]
    public PvpOpponentView opponentView;
    
    /// <summary>
    /// The gamer avatars.
    /// </summary>
    [SerializeField]
    public PvpBattlePrepAvatarGroupView gamerAvatarsView;

    /// <summary>
    /// The opponent defender canvas.
    /// </summary>
    [SerializeField]
    public CanvasGroup opponentDefenderCanvas;

    /// <summary>
    /// The opponent avatar canvas.
    /// </summary>
    [SerializeField]
    public CanvasGroup opponentAvatarCanvas;

    /// <summary>
    /// The Trophy image.  One in the avatar box and one near the currency.
    /// </summary>
    [SerializeField]
    public Image[] trophyImages;

    /// <summary>
    /// The soloCurrency.
    /// </summary>
    [SerializeField]
    public TextMeshProUGUI opponentSoloCurrencyText;

    /// <summary>
    /// The soloCurrency.
    /// </summary>
    [SerializeField]
    public TextMeshProUGUI playerSoloCurrencyText;

    /// <summary>
    /// Sets up the view with the pvp opponent.
    /// </summary>
    /// <param name="opponent">The opponent.</param>
    /// <param name="isSkippable">If set to <c>true</c> is skippable.</param>
    /// <param name="assetLoader">Asset loader.</param>
    public void SetupWithPvpOpponent(PvpOpponent opponent, bool isSkippable, AssetLoader assetLoader, List<string> withTemplates)
    {
        RefreshPvpOpponent (opponent, assetLoader, withTemplates);
    }
    
    /// <summary>
    /// Refreshs the opponent data.
    /// </summary>
    /// <param name="opponent">The opponent.</param>
    /// <param name="assetLoader">Asset loader.</param>
    public void RefreshPvpOpponent(PvpOpponent opponent, AssetLoader assetLoader, List<string> withTemplates)
    {
        opponentView.Setup (opponent, assetLoader, withTemplates);
        
        var player = ProfileManager.Player;
        // The opponent is listed first, then the player.
        gamerAvatarsView.Setup (new List<SocialBasicInfo> { opponent.SocialBasicInfo, player.GetSocialBasicInfo() }, assetLoader, withTemplates);

        PvpActivity activity = opponent.Activity;
        Currency currency = ConfigManager.Data.Currencies [activity.SoloCurrencyId];

        // Every trophy image shows the asset of the opponent activity's solo currency.
        foreach (Image trophyImage in trophyImages) {
            AsyncImage asyncSprite = trophyImage.GetOrAddComponent<AsyncImage> ();
            asyncSprite.Setup (currency.Asset, this);
        }

        // Stays 0 when the player has no entry on this activity's leaderboard.
        long score = 0;
        Leaderboard leaderboard;
        if (player.Leaderboards.TryGetValue(activity.LeaderboardId, out leaderboard)) {
            score = leaderboard.YourScore;
        }
        
        opponentSoloCurrencyText.text = Util.Format("{0:+}", opponent.SoloCurrencyAmount);
        playerSoloCurrencyText.text = Util.Format("{0:+}", score);
    }

    /// <summary>
    /// Both fades start together, and yielding each in turn only waits for the slower one, so the
    /// whole fade lasts FADE_SECONDS, not twice that.
    /// </summary>
    public IEnumerator FadeOutOpponent() {
        List<Coroutine> tasks = new List<Coroutine> ();
        tasks.Add (StartCoroutine (FadeCanvasGroup (opponentAvatarCanvas, 1.0f, 0.0f, FADE_SECONDS)));
        tasks.Add (StartCoroutine (FadeCanvasGroup (opponentDefenderCanvas, 1.0f, 0.0f, FADE_SECONDS)));
        
        foreach (Coroutine task in tasks) {
            yield return task;
        }
    }
    
    public IEnumerator FadeInOpponent() {
        List<Coroutine> tasks = new List<Coroutine> ();
        tasks.Add (StartCoroutine (FadeCanvasGroup (opponentAvatarCanvas, 0.0f, 1.0f, FADE_SECONDS)));
        tasks.Add (StartCoroutine (FadeCanvasGroup (opponentDefenderCanvas, 0.0f, 1.0f, FADE_SECONDS)));
        
        foreach (Coroutine task in tasks) {
            yield return task;
        }
    }
    
    /// <summary>
    /// Sets fromAlpha first so an earlier, unfinished fade can't shift the start. Unscaled time
    /// keeps the fade running while Time.timeScale is 0. Halfway through, QuadEaseIn gives a
    /// fraction of 0.25, so the change starts slowly. A zero or negative duration skips the loop.
    /// </summary>
    private IEnumerator FadeCanvasGroup(CanvasGroup canvasGroup, float fromAlpha, float toAlpha, float durationSeconds) {
        canvasGroup.alpha = fromAlpha;

        PennerEasingFunctions.PennerEasingFunction ease = PennerEasingFunctions.GetFunction(PennerEasingFunctionType.QuadEaseIn);

        float startTime = Time.unscaledTime;
        while (Time.unscaledTime - startTime < durationSeconds) {
            canvasGroup.alpha = Util.Lerp(fromAlpha, toAlpha, ease((Time.unscaledTime - startTime) / durationSeconds, 0, 1, 1));
            yield return null;
        }

        // The loop exits before the fraction reaches 1, so this sets the exact end value.
        canvasGroup.alpha = toAlpha;
    }
}
