using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

/// <summary>
/// The battle scene's state that the battle model, the skills and the start responses reach
/// through BattleController.instance: the battle, the preloaded assets and the intro cover.
/// </summary>
public partial class BattleController : SceneController<BattleSceneModel>
{
    /// <summary>
    /// The battle scene that is up; set when the scene registers.
    /// </summary>
    public static BattleController instance { get; private set; }

    public Battle battle;

    /// <summary>
    /// Covers the board while the battle loads and the intro plays.
    /// </summary>
    public CanvasGroup transitionCover;

    /// <summary>
    /// Set once the intro has been watched or skipped; the intros wait for it.
    /// </summary>
    public bool introSkipComplete;

    protected override void RegisterWithManager()
    {
        instance = this;
        base.RegisterWithManager();
    }

    /// <summary>
    /// An asset the battle queued on its loader, by path, once loaded.
    /// </summary>
    public T GetFromPreloadCache<T>(string assetPath) where T : class
    {
        return assetLoader.GetSync<T>(assetPath);
    }

    /// <summary>
    /// Waits out the clip the animator is playing, at the given speed.
    /// </summary>
    public static IEnumerator WaitForCurrentAnimatorClip(Animator anim, float speed)
    {
        float length = anim.GetCurrentAnimatorStateInfo(0).length;
        yield return new WaitForSeconds(length / Mathf.Max(speed, 0.0001f));
    }

    public IEnumerator ClearPvPTransitionCover()
    {
        yield return StartCoroutine(FadeTransitionCover(0.5f));
    }

    public IEnumerator ClearRaidBossTransitionCover()
    {
        yield return StartCoroutine(FadeTransitionCover(0.5f));
    }

    /// <summary>
    /// Fades the cover out over the duration, then hides it.
    /// </summary>
    IEnumerator FadeTransitionCover(float duration)
    {
        if (transitionCover == null)
        {
            yield break;
        }
        float start = transitionCover.alpha;
        for (float t = 0f; t < duration; t += Time.deltaTime)
        {
            transitionCover.alpha = Mathf.Lerp(start, 0f, t / duration);
            yield return null;
        }
        transitionCover.alpha = 0f;
        transitionCover.gameObject.SetActive(false);
    }
}
