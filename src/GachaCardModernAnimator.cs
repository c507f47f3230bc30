using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DORTATIA;
using HutongGames.PlayMaker;

/// <summary>
/// Guarantees the GetComponent call in Awake finds an FSM.
/// </summary>
[RequireComponent(typeof(PlayMakerFSM))]
public class GachaCardModernAnimator : MonoBehaviour
{
    #region serialized fields

    /// <summary> The hero associated with this card. </summary>
    [System.NonSerialized]
    public DORTATIA.Config.Hero hero;

    /// <summary> The asset id of the gacha reveal FX. </summary>
    [System.NonSerialized]
    public string gachaRevealFXAssetId;
    
    /// <summary>
    /// While forceInspect is true, you can set this callback to be notified when the card back
    /// transitions into the hero detail screen's card framing (progress between 0 and 1).
    /// </summary>
    public System.Action DetailTransitionCallback = null;
    
    /// <summary>
    /// While forceInspect is true, you can set this callback to be notified when the card back
    /// transitions into the level up screen's hero card framing (progress greater than 1).
    /// </summary>
    public System.Action FormationTransitionCallback = null;

    /// <summary> Whether the card is currently flipped face-up. </summary>
    [System.NonSerialized]
    public bool flipped = false;
    
    /// <summary> The point where the card rests in the gacha results screen. </summary>
    public Transform homePosition;

    /// <summary> The point where the card rests in the deck formation screen. </summary>
    public Transform detailPosition;
    
    /// <summary> A point to fly off to if the animation is done. </summary>
    public Transform dismissPosition;

    /// <summary>
    /// An offset (useful for non-gacha cards) for evening out the drifting pattern so
    /// a group of cards don't have synced animations.
    /// </summary>
    public float driftJitter;

    /// <summary> The rotation to fly in from. </summary>
    public Vector3 drift = new Vector3(0,1,0);

    /// <summary> Seconds afor the drift cycle to complete. </summary>
    public float driftPeriod = 4;

    /// <summary> Controls which axis the card can rotate around for dragging. </summary>
    public Vector3 dragRestrict = Vector3.one;

    /// <summary> The axis for rotating while dragging. </summary>
    public Transform dragHinge;

    /// <summary> A rigidbody to bring along for the ride. </summary>
    public Rigidbody dragBell;

    /// <summary> The anchor for the hero card. </summary>
    public RectTransform heroCardAnchor;

    /// <summary> The anchor for the hero card back. </summary>
    public RectTransform heroCardBackAnchor;

    #endregion

    #region start values
    /// <summary> The position to start from. </summary>
    public Vector3 startPos;

    /// <summary> The rotation to start from. </summary>
    public Quaternion startRot;
    #endregion

    /// <summary> Internal tracking of animation. </summary>
    private bool _ani;

    /// <summary> Internal rotation dampening for dragging. </summary>
    private Transform dragTail;

    #region cached fsm variables
    /// <summary>
    /// Progress phases: exactly -1 holds the start pose; -1 to 0 flies toward home, or toward
    /// dismissPosition while dismissing; exactly 0 rests at home with drift; 0 to 1 moves from home
    /// to detail; 1 and above sits at detail.
    /// </summary>
    [Range(-1f, 1f)]
    public float progress = -1;
    public float flipTime = 0.3f;
    public float dismissTime = 0.5f;
    public PennerEasingFunctionType flipEase = PennerEasingFunctionType.BackEaseOutIn;
    public PennerEasingFunctionType ease = PennerEasingFunctionType.BackEaseInOut;
    public PennerEasingFunctionType dismissEase = PennerEasingFunctionType.BackEaseInOut;

    private float driftOffset;
    private float flip;
    private bool dismiss;

    private FsmBool _forceInspect = new FsmBool();
    private FsmBool _solo = new FsmBool();
    private FsmBool _noFlip = new FsmBool();
    private FsmBool _isReady = new FsmBool();
    [System.NonSerialized]
    public int rarity = 1;
    private PlayMakerFSM fsm;

    private bool reloadCardBackOnNextUpdate = false;
    public HeroCardBackScrollRectController[] cardBackList;

    /// <summary> How much the card is faded to the background. </summary>
    private FsmFloat _fadeAmount = new FsmFloat();
    /// <summary> The cached fade amount from the last frame, to detect changes. </summary>
    private float lastFadeAmount = -1f;
    /// <summary> The game object controlling the animation state. </summary>
    private FsmGameObject _revealFx = new FsmGameObject();
    /// <summary> Just used for animation in editor. </summary>
    private FsmInt _idx = new FsmInt();
    /// <summary> Tells the card when to start shuffling away. </summary>
    private FsmBool _animate = new FsmBool();
    /// <summary> Set once the card has played its whole reveal. </summary>
    private FsmBool _allDone = new FsmBool();

    // temp variables
    private Vector3 tempScale;
    #endregion

    /// <summary> Cache values that will be useful for animation later. </summary>
    void Awake()
    {
        fsm = GetComponent<PlayMakerFSM>();
        fsm.BindFsmVar(ref _isReady, "isReady");
        fsm.BindFsmVar(ref _fadeAmount, "fadeAmount");
        fsm.BindFsmVar(ref _forceInspect, "forceInspect");
        fsm.BindFsmVar(ref _revealFx, "revealFx");
        fsm.BindFsmVar(ref _noFlip, "noFlip");
        fsm.BindFsmVar(ref _idx, "idx");
        fsm.BindFsmVar(ref _animate, "animate");
        fsm.BindFsmVar(ref _solo, "solo");
        fsm.BindFsmVar(ref _allDone, "allDone");
        // The card holds still until something turns animate on.
        animate = false;
    }

    /// <summary> Optional controls for forcing inspection/showing card towards flipped. </summary>
    public bool forceInspect
    {
        get { return _forceInspect.Value; }
        set { _forceInspect.Value = value; }
    }

    /// <summary> Optional control for causing progress to not increment automatically. </summary>
    public bool solo
    {
        get { return _solo.Value; }
        set { _solo.Value = value; }
    }

    /// <summary> Optional control for preventing flip when showing cards. </summary>
    public bool noFlip
    {
        get { return _noFlip.Value; }
        set { _noFlip.Value = value; }
    }

    /// <summary> Whether or not the card has setup and is ready to use. </summary>
    public bool isReady { get { return _isReady.Value; } }

    /// <summary> How much the card is faded to the background. </summary>
    public float fadeAmount { get { return _fadeAmount.Value; } }

    /// <summary> The game object spawned based on the gacha card that should play it's spin in FX. </summary>
    public GameObject revealFx
    {
        get { return _revealFx.Value; }
        set { _revealFx.Value = value; }
    }

    /// <summary> A value used to track which cards could cause an FX to play. </summary>
    public int idx
    {
        get { return _idx.Value; }
        set { _idx.Value = value; }
    }

    /// <summary> Whether the card has played its whole reveal. </summary>
    public bool allDone { get { return _allDone.Value; } }

    /// <summary> Whether or not the card should be animating to its detail position. </summary>
    public bool animate
    {
        get { return _animate.Value; }
        set { _animate.Value = value; }
    }

    /// <summary>
    /// Use late start to make sure captured start and end values are ready before doing anything.
    /// </summary>
    void Start()
    {
        // Capturing the current value means Update reacts only to later changes of animate.
        _ani = animate;
        flip = flipped ? 1 : 0;
        // The bell is moved out from under the card so it lags behind the card's motion; the
        // offset between the two drives the bend in Update.
        dragBell.transform.parent = transform.parent;
        dragTail = dragBell.transform;

        // After the direct call below, the first Update re-applies the fade unless fadeAmount is
        // exactly -1.
        lastFadeAmount = -1;
        UpdateFade();
    }

    /// <summary> Update the card's position based on given parameters. </summary>
    void Update()
    {
        // On a change, turning animation on restarts the drift phase at driftJitter so grouped
        // cards sway out of step. Turning it off puts the bell back under the card.
        if (_ani != animate)
        {
            if (animate)
            {
                driftOffset = driftJitter;
            }
            else
            {
                dragBell.transform.parent = transform;
            }
            _ani = animate;
        }
        if (animate)
        {
            // The drift clock only advances while animating.
            driftOffset += Time.deltaTime;

            // Exact comparisons: only a value of exactly -1, as set by Dismiss or the default,
            // snaps to the start pose.
            if (progress == -1)
            {
                transform.position = startPos;
                transform.rotation = startRot;
            }
            else if (progress < 0)
            {
                float p = progress + 1;
                PennerEasingFunctions.PennerEasingFunction func = dismiss ? PennerEasingFunctions.GetFunction(dismissEase) : PennerEasingFunctions.GetFunction(ease);
                // Called as (t, start 0, change 1, duration 1), so it returns the eased fraction.
                // Back easings overshoot slightly past 0 and 1.
                p = func(p, 0, 1, 1);
                // The sine is remapped to 0..1, so the target sways between home and home plus
                // drift once per driftPeriod. For example, with driftPeriod 4, a driftOffset of 1
                // gives the full drift and 3 gives none.
                Vector3 target = (dismiss ? dismissPosition.position : homePosition.position) + drift * (Mathf.Sin(Mathf.PI * driftOffset * 2 / driftPeriod) * 0.5f + 0.5f);
                transform.position = Util.Lerp(startPos, target, p);
                transform.rotation = Quaternion.Lerp(startRot, dismiss ? dismissPosition.rotation : homePosition.rotation, p);
            }
            else if (progress == 0)
            {
                Vector3 target = (dismiss ? dismissPosition.position : homePosition.position) + drift * (Mathf.Sin(Mathf.PI * driftOffset * 2 / driftPeriod) * 0.5f + 0.5f);
                transform.position = target;
                transform.rotation = (dismiss ? dismissPosition.rotation : homePosition.rotation);
            }
            else if (progress < 1)
            {
                // If we're just completing the transition to Detail Screen, call the appropriate callback:
                if (_lastProgress == 0f && DetailTransitionCallback != null)
                    DetailTransitionCallback();

                // If we see a change in progress from "inside of level up screen bounds" to "outside of level up screen bounds", call the appropriate callback:
                else if (_lastProgress >= 1f && FormationTransitionCallback != null)
                    FormationTransitionCallback();

                // Keeps the fraction in 0..1 before easing.
                float p = Mathf.Clamp01(progress);
                PennerEasingFunctions.PennerEasingFunction function = PennerEasingFunctions.GetFunction(ease);
                p = function(p, 0, 1, 1);
                Vector3 target = homePosition.position + drift * (Mathf.Sin(Mathf.PI * driftOffset * 2 / driftPeriod) * 0.5f + 0.5f);
                transform.position = Util.Lerp(target, detailPosition.position, p);
                transform.rotation = Quaternion.Lerp(homePosition.rotation, detailPosition.rotation, p);
            }
            else
            {
                transform.position = detailPosition.position;
                transform.rotation = detailPosition.rotation;
            }

            if (dismiss)
            {
                // While dismissing, progress climbs from -1 and stops at 0. With dismissTime 0.5
                // and 0.05 seconds per frame, it gains 0.1 per frame and arrives in 10 frames.
                progress = Mathf.Clamp(progress + Time.deltaTime / dismissTime, -1, 0);
            }

            // Card flip
            flip = Mathf.Clamp01(flip + Time.deltaTime / flipTime * (flipped ? 1 : -1));

            // Spin / drag
            float flipEuler = PennerEasingFunctions.GetFunction(flipEase)(flip, 0, 1, 1) * 180;

            // Turns the card-to-bell offset into local space. Dropping x leaves the tilt in the
            // Y-Z plane, which gives the signed x bend.
            Vector3 localDir = transform.InverseTransformDirection(transform.position - dragTail.position);
            Vector3 spinDir = localDir;
            spinDir.x = 0;

            Vector3 bendDir = localDir;
            float xBend = Vector3.Angle(Vector3.up, spinDir) * Mathf.Sign(spinDir.z);
            float dragBend = xBend * dragRestrict.x;
            // The x bend is undone before measuring the y bend, so the two angles don't mix.
            bendDir = Quaternion.Euler(-xBend, 0, 0) * bendDir;
            bendDir.z = 0;
            float yBend = -Vector3.Angle(Vector3.up, bendDir) * Mathf.Sign(bendDir.x);
            // When the offset points downward, the angle is measured from the opposite side, so
            // 180 is added.
            if (bendDir.y < 0)
            {
                yBend += 180;
            }

            // Don't render cards on the back-side of our scene to cut down crazy overdraw.
            bool showFrontCard = (flipEuler >= 90 && flipEuler <= 270) || (dragBend >= 90 && dragBend <= 270);
            // When the flip or the drag bend turns the card past 90 degrees, the cards under
            // heroCardAnchor are deactivated to avoid drawing faces turned away from the camera.
            foreach (HeroCard heroCard in heroCardAnchor.GetComponentsInChildren<HeroCard>(true))
            {
                heroCard.gameObject.SetActive(!showFrontCard);
            }
            foreach (HeroCard heroCard in heroCardBackAnchor.GetComponentsInChildren<HeroCard>(true))
            {
                // We have to turn on card back before dragHinge's y rotation become 180f, since card back's
                //  mission list was set to normalizedPosition 0f when skipMissionListSetup set to false.
                //  This will cause the seamless loop of scrollRect to stick back to 0f. If not skipped, it should have get
                //  reset to 1f during setup.

                // The way I fix it is to let it call StartCoroutine()
                //  so when cardBack gets turned on, its child HeroCardBackScrollRectControllers will
                //  setup the missionList to normalizedPosition 1f during Coroutine.
                bool showBackCard = showFrontCard && progress > 0f;
                // On the frame the back card turns on, a reload is flagged if any controller
                // hasn't finished reloading. It runs on a later frame once the hinge has reached
                // 180 degrees.
                if (!heroCard.gameObject.activeSelf && showBackCard)
                {
                    bool needsReload = false;
                    if (cardBackList != null)
                    {
                        foreach (HeroCardBackScrollRectController controller in cardBackList)
                        {
                            // this controller hasn't been setup, setup == normalizedPosition 1f
                            if (!controller.reloadMissionListDone)
                            {
                                needsReload = true;
                            }
                        }
                    }
                    reloadCardBackOnNextUpdate = needsReload;
                }
                // The back is shown only while progress is above 0, which means it appears on the
                // way to the detail position.
                heroCard.gameObject.SetActive(showBackCard);
            }
            // Hinge axes: x is the drag bend, y is the eased flip from 0 to 180, and z is the y
            // bend scaled by dragRestrict.z.
            dragHinge.localRotation = Quaternion.Euler(dragBend, flipEuler, yBend * dragRestrict.z);
        }

        // UpdateFade walks every child Image and text, so it runs only when the fade value
        // changes.
        if(fadeAmount != lastFadeAmount)
        {
            lastFadeAmount = fadeAmount;
            UpdateFade();
        }

        // Stored after the motion so the callback checks in the next frame compare against this
        // frame's progress.
        _lastProgress = progress;

        // If we previously had to turn on cardBack object in the same update with correct rotation,
        //  since skip != false (not skipping missionList re setup).
        //  Now we can restart Coroutine that set missionList normalizedPosition back to 1f.
        if (reloadCardBackOnNextUpdate)
        {
            if (cardBackList != null)
            {
                // The reload stays pending, frame after frame, until the hinge yaw is about 180.
                if (Mathf.Approximately(dragHinge.localRotation.eulerAngles.y, 180))
                {
                    reloadCardBackOnNextUpdate = false;
                    foreach (HeroCardBackScrollRectController controller in cardBackList)
                    {
                        // The skip flag is cleared first so the controller's setup actually runs.
                        controller.skipMissionListSetup = false;
                        if (!controller.reloadMissionListDone)
                        {
                            // The coroutine runs on this component, so it stops if this object is
                            // disabled or destroyed.
                            StartCoroutine(controller.Reload());
                        }
                    }
                }
            }
        }
    }

    private float _lastProgress = -1;
    /// <summary>
    /// Each graphic's colour is cached the first time it is seen, so every fade blends from the
    /// original colour rather than compounding.
    /// </summary>
    private Dictionary<Component, Color> colorCache = new Dictionary<Component, Color>();

    /// <summary> Update fade amounts for components. </summary>
    void UpdateFade()
    {
        Color color;
        foreach (Image img in GetComponentsInChildren<Image>(true))
        {
            if (!colorCache.TryGetValue(img, out color))
            {
                // A colour equal to Color.clear is stored as white, so such graphics become opaque
                // white at full fade.
                Color tempColor = (img.color != Color.clear ? img.color : Color.white);
                colorCache[img] = tempColor;
                color = tempColor;
            }
            // The blend runs from black toward the cached colour, with fadeAmount as the blend
            // factor.
            img.color = Util.Lerp(Color.black, color, fadeAmount);
        }
        foreach (TMPro.TMP_Text text in GetComponentsInChildren<TMPro.TMP_Text>(true))
        {
            if (!colorCache.TryGetValue(text, out color))
            {
                Color tempColor = (text.color != Color.clear ? text.color : Color.white);
                colorCache[text] = tempColor;
                color = tempColor;
            }
            text.color = Util.Lerp(Color.black, color, fadeAmount);
        }
    }

    /// <summary> Request that the card flies away and is destroyed. </summary>
    public IEnumerator Dismiss()
    {
        // A second call ends at once; only the first caller waits for the fly-away.
        if (dismiss)
        {
            yield break;
        }

        dismiss = true;
        // The current pose becomes the start, so the fly-away begins wherever the card is now.
        startPos = transform.position;
        startRot = transform.rotation;
        // With the bell back under the card, it moves with the card and the bend stops changing
        // during the fly-away.
        dragBell.transform.parent = transform;
        progress = -1;

        // Progress advances only while animate is true; otherwise this loop never ends.
        while (progress < 0)
        {
            yield return null;
        }
    }
}
