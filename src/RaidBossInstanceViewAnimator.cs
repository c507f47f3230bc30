using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using DORTATIA;

/// <summary>
/// Animator events drive a queue of attacks, played one at a time: the card flies in, the view
/// updates on impact, then the card leaves.
/// </summary>
[RequireComponent(typeof(RaidBossInstanceView))]
[RequireComponent(typeof(Animator))]
public class RaidBossInstanceViewAnimator : PoolableObject, IStaticLocalizer
{
    public GameObject layoutRoot;
    public GameObject attackerRoot;
    public TextMeshProUGUI attackedByText;

    // localized texts
    static DORTATIA.Config.LocalizedString RAID_BOSS_LIST_ATTACKED_BY_FORMAT = DORTATIA.Config.LocalizedString.Create("RAID_BOSS_LIST_ATTACKED_BY_FORMAT", "Attacked by: {0}");

    private static float FASTER_SPEED = 5.0f;
    private static float NORMAL_SPEED = 1.0f;

    private CanvasGroup attackerCanvasGroup;

    [NonSerialized]
    public RaidBossInstanceView view;
    [NonSerialized]
    public DORTATIA.Profile.RaidBoss raidBoss;
    [NonSerialized]
    public HeroCard attackerCard;

    class RaidBossAnimationInfo
    {
        public DORTATIA.Profile.RaidBoss boss;
        public AssetLoader assetLoader;
        public List<string> templateIds;
    }
    private Queue<RaidBossAnimationInfo> bossAnimationQueue;
    private Animator animator;

    // optional used for shake
    public RectTransform banner;
    private Vector2 bannerAnchoredPosition;
    public RectTransform hpBarRoot;
    private Vector2 hpBarAnchoredPosition;

    public bool animatingBannerView { get; private set; }
    public Action<RaidBossInstanceViewAnimator> OnShakeCallback;
    private Coroutine shakeCoroutine;
    private Coroutine animatingBannerTask;
    private Coroutine rectTransformTask;

    protected override void Awake()
    {
        base.Awake();
        // Created here because ResetForPool and Setup use the queue and need it to exist.
        bossAnimationQueue = new Queue<RaidBossAnimationInfo>();

        view = GetComponent<RaidBossInstanceView>();

        // The attacker stays invisible and ignores input until an attack-start event shows it.
        attackerCanvasGroup = attackerRoot.GetOrAddComponent<CanvasGroup>();
        attackerCanvasGroup.alpha = 0.0f; // clear vis
        attackerCanvasGroup.interactable = false;
        attackerCanvasGroup.blocksRaycasts = false;

        animator = GetComponent<Animator>();
        SetupCallbacks();
    }

    private void SetupCallbacks()
    {
        RaidBossListItemStateIdle state = animator.GetBehaviour<RaidBossListItemStateIdle>();
        // The idle state's enter callback starts the next queued attack.
        state.OnStateEnterCallback = OnIdleStateEnterCallback;
    }

    public override void ResetForPool()
    {
        if (view != null)
        {
            view.ResetForPool();
        }
        bossAnimationQueue.Clear();
        raidBoss = null;
        animator.SetTrigger("reset");
        animator.speed = NORMAL_SPEED;

        attackerCanvasGroup.alpha = 0.0f;

        StopShake();

        if (animatingBannerTask != null)
        {
            StopCoroutine(animatingBannerTask);
            animatingBannerTask = null;
        }

        if (rectTransformTask != null)
        {
            StopCoroutine(rectTransformTask);
            rectTransformTask = null;
        }
        // If this flag stays set, AnimateBannerViewIn and AnimateBannerViewOut return at once and
        // the banner never slides again.
        animatingBannerView = false;

        // force animation to complete
        layoutRoot.GetComponent<RectTransform>().SetParentAndFill(layoutRoot.transform.parent.GetComponent<RectTransform>());
    }

    public void Setup(DORTATIA.Profile.RaidBoss model, AssetLoader loader, List<string> withTemplates, bool immediate=false)
    {
        // A null model resets the item rather than leaving stale boss data shown.
        if (model == null)
        {
            ResetForPool();
            return;
        }

        // These cases redraw at once with no attack animation: first boss, a different boss, no
        // striker, an unchanged revision, or an immediate request.
        if (this.raidBoss == null || !this.raidBoss.Id.Equals(model.Id) || model.LastStrikeGamer == null || this.raidBoss.Revision == model.Revision || immediate)
        {
            this.raidBoss = model;
            view.Setup(model, loader, withTemplates);
        }
        else if (this.raidBoss.Revision != model.Revision)
        {
            // revision is incremented only in backend when damage dealt. 
            // Client uses LastStrikeGamer to determine if player hit boss, and CurrentHealth to determine if boss hp changed
            // strip those two cases and see if anything meaningful happened to boss 
            bool playedBossHit = (this.raidBoss.LastStrikeGamer == null && model.LastStrikeGamer != null) || !this.raidBoss.LastStrikeGamer.GamerId.Equals(model.LastStrikeGamer.GamerId) || !(this.raidBoss.CurrentHealth == model.CurrentHealth);

            // revision + (last strike + health) = actual hit by boss
            if (playedBossHit)
            {
                SetupCallbacks();
                RaidBossAnimationInfo info = new RaidBossAnimationInfo { boss = model, assetLoader = loader, templateIds = withTemplates };
                bossAnimationQueue.Enqueue(info);

                if (attackerCard == null)
                {
                    // One pooled card is spawned on the first hit and reused for every later
                    // attack.
                    attackerCard = Singleton<ChromeManager>.instance.cards.heroCardObjectPool.SpawnObject().GetComponent<HeroCard>();
                    attackerCard.rectTransform.SetParentAndFill(attackerRoot.GetComponent<RectTransform>());
                }

                // The first entry starts the sequence. Later entries run the animator at
                // FASTER_SPEED, five times normal, so a backlog drains. For example, three hits
                // during one attack give a queue of 3 at speed 5.
                if (bossAnimationQueue.Count == 1)
                {
                    animator.SetTrigger("attacked");
                }
                else
                {
                    animator.speed = FASTER_SPEED;
                }
            }
            // Stored even when no hit plays, so the next comparison is against the latest
            // revision.
            this.raidBoss = model;
        }
    }
    
    // --------- Animation
    // bubbled up states
    public void AnimatorEventHook(string param)
    {
        // Events arrive in order: attack-start, card-landed, explosion-end, card-offscreen. Peek
        // keeps the head entry until card-offscreen removes it, so every event in between reads
        // the same attack.
        switch (param)
        {
            case "attack-start":
                {
                    RaidBossAnimationInfo info = bossAnimationQueue.Peek();

                    DORTATIA.Profile.SocialBasicInfo lastStrike = info.boss.LastStrikeGamer;
                    DORTATIA.Profile.Hero heroProfile = lastStrike.ProfileHero;
                    heroProfile.HeroId = lastStrike.DisplayWithTag;
                    attackerCard.Setup(heroProfile, attackerCard, false);

                    string attackedByString = string.Empty;
                    if (info.boss.LastStrikeGamer != null)
                    {
                        // the playerId (last strike) on boss refers to last damage done on the last snapshot from server
                        attackedByString = Util.Format(RAID_BOSS_LIST_ATTACKED_BY_FORMAT, info.boss.LastStrikeGamer.DisplayWithTag);
                    }
                    attackedByText.text = attackedByString;

                    attackerCanvasGroup.alpha = 1.0f;
                }
                break;
            case "card-landed":
                {
                    RaidBossAnimationInfo info = bossAnimationQueue.Peek();
                    // The view takes the new boss state only when the card lands, so the health
                    // change appears at the moment of impact.
                    view.Setup(info.boss, info.assetLoader, info.templateIds);
                    StartShake();
                    if (OnShakeCallback != null)
                    {
                        OnShakeCallback(this);
                    }
                }
                break;
            case "explosion-end":
                {
                    StopShake();
                }
                break;
            case "card-offscreen":
                {
                    // This is the only place an attack leaves the queue. The idle callback then
                    // starts the next one.
                    bossAnimationQueue.Dequeue();
                    attackerCanvasGroup.alpha = 0.0f;
                }
                break;
            default:
                break;
        }
    }

    public void OnIdleStateEnterCallback(object param)
    {
        // Speed returns to normal once at most one attack is left. With 2 or more, it stays at 5x.
        animator.speed = (bossAnimationQueue.Count <= 1) ? NORMAL_SPEED : FASTER_SPEED;

        if (bossAnimationQueue.Count > 0)
        {
            attackerCanvasGroup.alpha = 0.0f;
            animator.SetTrigger("attacked");

            // update attacked by info
            string attackedByString = string.Empty;
            RaidBossAnimationInfo nextBossInfo = bossAnimationQueue.Peek();
            if (nextBossInfo.boss.LastStrikeGamer != null)
            {
                attackedByString = Util.Format(RAID_BOSS_LIST_ATTACKED_BY_FORMAT, nextBossInfo.boss.LastStrikeGamer.DisplayWithTag);
            }
            attackedByText.text = attackedByString;
        }
    }

    // ---------- Shake
    private void StartShake()
    {
        if (banner != null && hpBarRoot != null)
        {
            // Both rects must be set, because the shake moves them together from these saved
            // positions.
            bannerAnchoredPosition = banner.anchoredPosition;
            hpBarAnchoredPosition = hpBarRoot.anchoredPosition;
            StopShake();
            shakeCoroutine = StartCoroutine(ShakeCR());
        }
    }

    private IEnumerator ShakeCR()
    {
        while (true)
        {
            // Both rects get the same offset of up to 7 units per axis, so they jitter as one. A
            // new offset is set every second frame.
            float randX = UnityEngine.Random.Range(-7.0f, 7.0f);
            float randY = UnityEngine.Random.Range(-7.0f, 7.0f);
            banner.anchoredPosition = new Vector2(bannerAnchoredPosition.x + randX, bannerAnchoredPosition.y + randY);
            hpBarRoot.anchoredPosition = new Vector2(hpBarAnchoredPosition.x + randX, hpBarAnchoredPosition.y + randY);
            yield return null;
            yield return null; // every two frames
        }
    }

    private void StopShake()
    {
        if (shakeCoroutine != null)
        {
            StopCoroutine(shakeCoroutine);
            shakeCoroutine = null;
            // Puts both rects back at the saved positions. This runs only after a shake was
            // started, so both are set.
            banner.anchoredPosition = bannerAnchoredPosition;
            hpBarRoot.anchoredPosition = hpBarAnchoredPosition;
        }
    }

    // ----- Optional: comes in from right; default position should be layed out right of parent but adjusting edge should free view, no sizing
    // Assume anchors / view sized much wider than the parent. If aligning LEFT, there is a XX@@@@@@   from anchor to edge 
    //                                                         if aligning RIGHT   @@@@@@XXX               |edge
    // XX = width of parent ...... @@@ = width of view
    // Must alternate with AnimateBannerOut method (if animate in from left, need to animate to right side after)
    public void AnimateBannerViewIn(RectTransform.Edge fromEdge, float duration, float delay, PennerEasingFunctionType ease)
    {
        // A call is ignored while a slide is running. The flag clears when the slide finishes or
        // on ResetForPool.
        if (animatingBannerView)
            return;

        // Only horizontal slides are supported. Top and Bottom are ignored.
        if (fromEdge != RectTransform.Edge.Left && fromEdge != RectTransform.Edge.Right)
            return;

        animatingBannerView = true;
        RectTransform rt = layoutRoot.GetComponent<RectTransform>();
        RectTransform parentRT = rt.parent.GetComponent<RectTransform>();

        float from = 0.0f;
        float to = 0.0f;
        if (fromEdge == RectTransform.Edge.Left)
        {
            float cacheInset = rt.GetInsetFromParentEdge(RectTransform.Edge.Left);
            // With an inset of 0 and a parent width of 400, the slide runs from -400 to 0,
            // starting one parent width outside.
            from = cacheInset - parentRT.GetWidth(); // this places it at distance parent width away from where parent left edge is at
            to = cacheInset;
            rt.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, from, rt.GetWidth()); // when locked in original position, allow us to animate by only updating position of left inset (resize)
        }
        else // RectTransform.Edge.Right
        {
            float cacheInset = rt.GetInsetFromParentEdge(RectTransform.Edge.Right);
            from = cacheInset - parentRT.GetWidth(); // this places it at distance parent width away from where parent right edge is at
            to = cacheInset;
            rt.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Right, from, rt.GetWidth());
        }

        animatingBannerTask = StartCoroutine(AnimateBannerViewCR(fromEdge, from, to, duration, delay, ease));
    }

    public void AnimateBannerViewOut(RectTransform.Edge fromEdge, float duration, float delay = 0.0f, PennerEasingFunctionType ease = PennerEasingFunctionType.Linear)
    {
        if (animatingBannerView)
            return;

        if (fromEdge != RectTransform.Edge.Left && fromEdge != RectTransform.Edge.Right)
            return;

        animatingBannerView = true;

        RectTransform rt = layoutRoot.GetComponent<RectTransform>();

        // An inset of 0 and a parent width of 400 slide from 0 to 400, one parent width toward
        // that edge.
        float from = rt.GetInsetFromParentEdge(fromEdge); // allow us to pick up from current position (could be mid transition)
        float to = 0.0f;
        if (fromEdge == RectTransform.Edge.Left)
        {
            RectTransform parentRT = rt.parent.GetComponent<RectTransform>();
            to = from + parentRT.GetWidth(); // animate to from it's current placement + the parent width
        }
        else // RectTransform.Edge.Right
        {
            RectTransform parentRT = rt.parent.GetComponent<RectTransform>();
            to = from + parentRT.GetWidth(); // animate to from it's current placement + the parent width
        }

        animatingBannerTask = StartCoroutine(AnimateBannerViewCR(fromEdge, from, to, duration, delay, ease));
    }

    private IEnumerator AnimateBannerViewCR(RectTransform.Edge fromEdge, float insetFrom, float insetTo, float duration, float delay, PennerEasingFunctionType ease)
    {
        RectTransform rt = layoutRoot.GetComponent<RectTransform>();

        // Runs on unscaled time, so the slide still plays when the time scale is changed.
        rectTransformTask = StartCoroutine(rt.MoveFromParentEdge(fromEdge, insetFrom, insetTo, duration, delay, useUnscaledTime: true, easing: ease));
        yield return rectTransformTask;
        rectTransformTask = null;
        animatingBannerTask = null;
        // Cleared only after the move finishes, which allows the next In or Out call.
        animatingBannerView = false;
    }
}
