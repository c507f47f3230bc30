using UnityEngine;
using Xunit;

[Collection("Engine")]
public class BattleTests
{
    // The Adreno 530 workaround runs only on that GPU or on Android 7; anywhere else (this
    // machine) it switches itself off in Start.
    [Fact]
    public void AdrenoHackDisablesItselfOffItsGpu()
    {
        EngineHost.Reset();
        var hack = new GameObject("hack").AddComponent<AndroidAdreno530Hack>();
        EngineHost.RunFrame();
        Assert.False(hack.enabled);
    }

    // The camera close-up trigger is one-shot: entering the state clears the flag.
    [Fact]
    public void CloseUpStateClearsItsTrigger()
    {
        EngineHost.Reset();
        var animator = new GameObject("cam").AddComponent<Animator>();
        animator.SetBool("CloseUp", true);
        new CameraCloseUp().OnStateEnter(animator, default(AnimatorStateInfo), 0);
        Assert.False(animator.GetBool("CloseUp"));
    }

    // The charge frame clamps its progress to 0..1 and lerps between empty and full.
    [Fact]
    public void ChargeFrameClampsAndLerps()
    {
        EngineHost.Reset();
        var frame = new GameObject("frame").AddComponent<ChargeBGFrame>();
        frame.emptyLocalScale = Vector3.zero;
        frame.fullLocalScale = new Vector3(2f, 2f, 2f);
        frame.progress = 0.5f;
        Assert.Equal(1f, frame.transform.localScale.x, 3);
        frame.progress = 3f;
        Assert.Equal(1f, frame.progress);
    }

    // The board match effect sizes itself at multiplier + 2, and without an FSM there is
    // nothing to play.
    [Fact]
    public void BoardFxSizeFollowsMultiplier()
    {
        EngineHost.Reset();
        var bare = new GameObject("fx").AddComponent<BoardFXView>();
        Assert.Null(bare.HeroMatchFX(Vector3.zero, Vector3.one, Vector3.zero, Vector3.zero, 3, 1f));

        var go = new GameObject("fx2");
        var fsm = go.AddComponent<PlayMakerFSM>();
        var fx = go.AddComponent<BoardFXView>();
        Assert.NotNull(fx.HeroMatchFX(Vector3.zero, Vector3.one, Vector3.zero, Vector3.zero, 3, 1f));
        Assert.Equal(3f, fsm.FsmVariables.GetFsmFloat("size").Value);
    }
}
