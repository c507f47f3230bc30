/*
 * Pooled emblem view driven by a state machine through the required FsmEventHook. The public
 * action methods each send one named event to the hook. OnStateEnter records the new state in
 * currentState and forwards it to stateChangeCallback. Reward and opponent views are attached to
 * it and held in fields. ResetForPool puts the three node transforms back under nodeRoot at their
 * current size, destroys the attached views, clears the callback and context, and sends "Reset",
 * so a reused instance starts from a clean state.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(FsmEventHook))]
public class PvpOpponentEmblemAnimated : PoolableObject
{
    /// <summary>
    /// Called with the entered state and this emblem; ResetForPool clears it so a pooled instance
    /// cannot call back to a previous owner.
    /// </summary>
    public Action<State, PvpOpponentEmblemAnimated> stateChangeCallback = null;
    public RectTransform nodeRoot;
    public RectTransform node;
    public RectTransform nodeDestroyed;
    public RectTransform nodeInactive;
    public RectTransform rewardAnchor;
    public RectTransform opponentAnchor;

    public State currentState { get; private set; }
    /// <summary>
    /// Attached views and context are not serialized and are released or cleared in ResetForPool.
    /// </summary>
    [NonSerialized]
    public PoolableObject rewardView;
    [NonSerialized]
    public PvpOpponentView opponentView;
    [NonSerialized]
    public object lastConfiguredContext = null;

    FsmEventHook hook;

    protected override void Awake()
    {
        base.Awake();
        // Cached once here; RequireComponent guarantees the hook exists, and every event method
        // below relies on it.
        hook = GetComponent<FsmEventHook>();
    }

    /// <summary>
    /// currentState is set before the callback runs, so the callback already sees the new state
    /// when it reads the property.
    /// </summary>
    public void OnStateEnter(State state)
    {
        currentState = state;

        if (stateChangeCallback != null)
        {
            stateChangeCallback(state, this);
        }
    }

    public override void ResetForPool()
    {
        // The size is read before reparenting and reapplied under the new parent's anchors,
        // because SetParent with worldPositionStays false keeps anchor values, not pixel size. The
        // same steps repeat for the destroyed and inactive nodes.
        var rect = node.rect;
        node.SetParent(nodeRoot, false);
        node.SetDimensionsWithCurrentAnchors(rect.width, rect.height);

        rect = nodeDestroyed.rect;
        nodeDestroyed.SetParent(nodeRoot, false);
        nodeDestroyed.SetDimensionsWithCurrentAnchors(rect.width, rect.height);

        rect = nodeInactive.rect;
        nodeInactive.SetParent(nodeRoot, false);
        nodeInactive.SetDimensionsWithCurrentAnchors(rect.width, rect.height);

        // Attached views go back through their own Destroy and the references are dropped, so the
        // next owner attaches fresh ones.
        if (rewardView != null)
        {
            rewardView.Destroy();
            rewardView = null;
        }

        if (opponentView != null)
        {
            opponentView.Destroy();
            opponentView = null;
        }

        lastConfiguredContext = null;
        stateChangeCallback = null;
        // The "Reset" event is sent last, after the callback is cleared, so any state entry it
        // triggers reaches no old owner.
        Reset();
    }

    public void ResetOpponentAnchorPosition()
    {
        opponentAnchor.anchoredPosition = Vector2.zero;
    }

    public void Reset()
    {
        hook.FsmEvent("Reset");
    }

    public void OpponentRevealPrep()
    {
        hook.FsmEvent("Reveal-Prep");
    }

    public void OpponentReveal()
    {
        hook.FsmEvent("Reveal");
    }

    public void Idle()
    {
        hook.FsmEvent("Idle");
    }

    public void OpponentDiePrep()
    {
        hook.FsmEvent("Die-Prep");
    }

    public void OpponentDie()
    {
        hook.FsmEvent("Die");
    }

    public void Cleared()
    {
        hook.FsmEvent("Cleared");
    }

    public void ClearedLastFloor()
    {
        hook.FsmEvent("Cleared-Last-Floor");
    }

    public void Locked()
    {
        hook.FsmEvent("Locked");
    }

    public void PlayerDefeatPrep()
    {
        hook.FsmEvent("Defeat-Prep");
    }

    public void PlayerDefeat()
    {
        hook.FsmEvent("Defeat");
    }

    public void DestroyFsm()
    {
        hook.Kill();
    }

    /// <summary>
    /// These are the states reported through OnStateEnter; Nothing is the default value, so
    /// currentState reads Nothing until a state has been entered.
    /// </summary>
    public enum State
    {
        Nothing,
        OpponentRevealPrep,
        OpponentReveal,
        Idle,
        OpponentDiePrep,
        OpponentDie,
        OpponentDied,
        Cleared,
        Locked,
        ClearedLastFloor,
        ClearedLastFloorFinished,
        PlayerDefeatPrep,
        PlayerDefeat,
    }
}
