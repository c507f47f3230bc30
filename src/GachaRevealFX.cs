using HutongGames.PlayMaker;
using UnityEngine;

/// <summary>
/// Addition fields to control a gacha card reveal FSM.
/// </summary>
[RequireComponent(typeof(PlayMakerFSM))]
public class GachaRevealFX : MonoBehaviour
{
    /// <summary> The rarity of the card in this FX. </summary>
    public int rarity
    {
        get { return _rarity.Value; }
        set { _rarity.Value = value; }
    }

    /// <summary> The affinity of the card in this FX. </summary>
    public string affinity
    {
        get { return _affinity.Value; }
        set { _affinity.Value = value; }
    }

    /// <summary> Whether the skip button has been pressed already so we should go. </summary>
    public bool skipPressed
    {
        get { return _skipPressed.Value; }
        set { _skipPressed.Value = value; }
    }

    /// <summary> Whether the reveal is one of the best in a set. </summary>
    public bool highlight
    {
        get { return _highlight.Value; }
        set { _highlight.Value = value; }
    }

    /// <summary> Whether or not the fx should be showing. </summary>
    public bool showing
    {
        get { return _showing.Value; }
        set { _showing.Value = value; }
    }

    /// <summary> Whether to skip up until the showStartTime. </summary>
    public bool fastIntro
    {
        get { return _fastIntro.Value; }
        set { _fastIntro.Value = value; }
    }

    /// <summary> How long skipping should be blocked after the fx is created. </summary>
    public float blockSkipTime
    {
        get { return _blockSkipTime.Value; }
        set { _blockSkipTime.Value = value; }
    }

    /// <summary> The time when the animation should start. </summary>
    public float showStartTime
    {
        get { return _showStartTime.Value; }
        set { _showStartTime.Value = value; }
    }

    /// <summary> The loot box group the card was drawn from. </summary>
    public string lootBoxGroup
    {
        get { return _lootBoxGroup.Value; }
        set { _lootBoxGroup.Value = value; }
    }

    #region cached fsm variables
    /// <summary>
    /// The wrappers start as standalone instances so the properties never hit null before Awake has
    /// bound them.
    /// </summary>
    private PlayMakerFSM fsm;
    private FsmInt _rarity = new FsmInt() ;
    private FsmString _affinity = new FsmString();
    private FsmBool _skipPressed = new FsmBool();
    private FsmBool _highlight = new FsmBool();
    private FsmBool _showing = new FsmBool();
    private FsmBool _fastIntro = new FsmBool();
    private FsmFloat _blockSkipTime = new FsmFloat();
    private FsmFloat _showStartTime = new FsmFloat();
    private FsmString _lootBoxGroup = new FsmString();
    #endregion

    /// <summary> Setup links to fsm variables. </summary>
    void Awake()
    {
        // RequireComponent guarantees this finds an FSM. Each string names the FSM variable that a
        // field is tied to; renaming a variable in the FSM means changing the string here too.
        fsm = GetComponent<PlayMakerFSM>();
        fsm.BindFsmVar(ref _rarity, "rarity");
        fsm.BindFsmVar(ref _affinity, "affinity");
        fsm.BindFsmVar(ref _skipPressed, "skipPressed");
        fsm.BindFsmVar(ref _highlight, "highlight");
        fsm.BindFsmVar(ref _showing, "showing");
        fsm.BindFsmVar(ref _fastIntro, "fastIntro");
        fsm.BindFsmVar(ref _blockSkipTime, "blockSkipTime");
        fsm.BindFsmVar(ref _showStartTime, "showStartTime");
        fsm.BindFsmVar(ref _lootBoxGroup, "lootBoxGroup");
    }
}
