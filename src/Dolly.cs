/*
 * Moves a camera rig along the battle environment's camera path. The integer part of a progress
 * value picks the segment, and its fraction is remapped through an acceleration curve.
 * MoveToSegment either advances progress over time or jumps straight to a segment. LateUpdate
 * turns each change in progress into a position, a sampled walk-animation pose and a rotation.
 * Start captures the child cameras' starting rotations and fields of view, which ZoomOn then
 * blends from.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Animation))]
public class Dolly : MonoBehaviour
{
	public float walkDelay = 1.0f;
    public float walkBlendInTime = 0.1f;
    public float walkBlendOutTime = 0.25f;
    public AnimationCurve walkAcceleration = AnimationCurve.EaseInOut(0, 0, 2, 1);
    public float zoomedFov = 10f;

	private Animation _walkAnimation;
	/// <summary>
	/// Length of one segment in seconds, read from the time of the curve's last key; the default
	/// curve gives 2.
	/// </summary>
	public float walkTimePerSegment { get { return walkAcceleration[walkAcceleration.length-1].time; } }
	public Animation walkAnimation
    {
        get
        {
            if(_walkAnimation == null)
            {
                _walkAnimation = GetComponent<Animation>();
            }
            return _walkAnimation;
        }

    }

	private BattleEnvironmentManager _environmentManager;
	private BattleEnvironmentManager environmentManager
	{
		get
		{
			if (_environmentManager == null)
			{
				_environmentManager = GameObject.FindObjectOfType<BattleEnvironmentManager>();
			}

			return _environmentManager;
		}
	}

    /// <summary>
    /// A negative value means no walk has been set yet, and LateUpdate treats that as idle.
    /// </summary>
    private float progress = -1.0f;
    private float lastprogress;

    private Dictionary<Camera,Quaternion> cameraBaseRotation = new Dictionary<Camera, Quaternion>();
    private Dictionary<Camera,float> cameraBaseFov = new Dictionary<Camera, float>();

    IEnumerator Start()
    {
        progress = -1.0f;

        foreach(Camera c in GetComponentsInChildren<Camera>())
        {
            cameraBaseRotation[c] = c.transform.localRotation;
            cameraBaseFov[c] = c.fieldOfView;
        }

		// Depth-of-field components are removed only after startup has finished, because the
		// setting is read from QualityManager.
		yield return StartCoroutine(StartupManager.WaitForStartup());

		if (!Singleton<QualityManager>.instance.UseDepthOfField)
		{
			foreach (DepthOfField34 depthOfField in GetComponentsInChildren<DepthOfField34>(true))
			{
				Destroy(depthOfField);
			}
		}
	}

    void LateUpdate()
    {
        if(progress < 0.0f)
        {
            return;
        }

        // Skips all work when progress has not changed since the last applied frame.
        if(progress == lastprogress)
        {
            return; // nothing to do
        }
        lastprogress = progress;

        if(!walkAnimation)
        {
            return;
        }

        // Example: progress 2.25 with a 2-second segment gives a fraction of 0.25 and a curve time
        // of 0.5 s. The position is then read at 2 plus the curve's value at that time.
        float walkTimeSeg = progress - Mathf.Floor(progress);
        float seconds = walkTimeSeg * walkTimePerSegment;
        float walkAccelerated = walkAcceleration.Evaluate(seconds);

        // move the dolly
        transform.position = environmentManager.GetCameraPositionAt(Mathf.Floor(progress) + walkAccelerated);

        AnimationState animationState = walkAnimation[walkAnimation.clip.name];
        if(animationState == null)
        {
            return;
        }

        animationState.enabled = true;
        animationState.wrapMode = WrapMode.Loop;
        // At either end of a segment the animation is rewound instead of being placed mid-walk.
        if(walkAccelerated == 0.0f || walkAccelerated == 1.0f)
        {
            walkAnimation.Rewind();
        }
        else
        {
            float animationVirtualSeconds = walkTimePerSegment * walkAccelerated;
            animationState.time = animationVirtualSeconds;

            // The weight ramps in over walkBlendInTime and out over walkBlendOutTime. For example,
            // with a 2 s segment, 0.1 s in and 0.25 s out, a time of 0.05 s gives weight 0.5, and
            // so does a time of 1.875 s.
            if(animationVirtualSeconds < walkBlendInTime)
            {
                animationState.weight = animationVirtualSeconds / walkBlendInTime;
            }
            else if(animationVirtualSeconds > walkTimePerSegment - walkBlendOutTime)
            {
                animationState.weight = (walkTimePerSegment - animationVirtualSeconds) / walkBlendOutTime;
            }
            else
            {
                animationState.weight = 1.0f;
            }
        }

        // Samples the pose once, then disables the state so the animation does not keep advancing
        // on its own.
        walkAnimation.Sample();
        animationState.enabled = false;

		// Rotation is applied last, on top of the sampled pose; the environment manager writes it
		// directly into this transform.
		environmentManager.GetCameraRotationAt(this.transform, Mathf.Floor(progress) + walkAccelerated);
	}

    public IEnumerator MoveToSegment(int segment, bool animate = true, bool delay = true)
    {
        if(animate)
        {
			if (delay)
			{
				yield return new WaitForSeconds(walkDelay);
			}

			// Walks from the previous segment index up to the target segment. The clip and curve
			// for that stretch come from the environment and fall back to the current ones.
			float t = segment - 1;

			AnimationClip walk = environmentManager.GetCameraWalkAt(t) ?? walkAnimation.clip;

			if (walkAnimation.clip != walk)
			{
				walkAnimation.clip = walk;
			}

			walkAcceleration = environmentManager.GetCameraAccelAt(t) ?? walkAcceleration;

			do
            {
                SetWalkProgress(t);
                // Advances one segment per walkTimePerSegment seconds and is capped at the target
                // segment, so the loop ends exactly there.
                t = Mathf.Min(t + Time.deltaTime / walkTimePerSegment, segment);
                yield return null;
            }
            while(t < segment);

			// This final set makes the last applied value the whole segment number.
			SetWalkProgress(segment);
        }
        else
        {
            // Resetting lastprogress forces the direct LateUpdate call below to apply the jump,
            // even if progress already equals the segment.
            lastprogress = -1.0f;

			AnimationClip walk = environmentManager.GetCameraWalkAt(segment) ?? walkAnimation.clip;

			if (walkAnimation.clip != walk)
            {
                walkAnimation.clip = walk;
            }

            SetWalkProgress(segment);
            LateUpdate();
        }
    }

    public void SetWalkProgress(float p)
    {
        progress = p;
    }

    public Vector3 GetPositionAt(float progress)
    {
        return environmentManager.GetCameraPositionAt(progress);
    }

    /// <summary>
    /// Blends each child camera from its base rotation toward looking at the point, and from its
    /// base field of view toward zoomedFov. A progress of 0 restores the base values; 1 is fully
    /// zoomed.
    /// </summary>
    public void ZoomOn(Vector3 worldPosition, float progress)
    {
        foreach (KeyValuePair<Camera,Quaternion> cameraEntry in cameraBaseRotation)
        {
            cameraEntry.Key.transform.LookAt(worldPosition);
            cameraEntry.Key.transform.localRotation = Quaternion.Lerp (cameraEntry.Value, cameraEntry.Key.transform.localRotation, progress);
        }
        foreach (KeyValuePair<Camera,float> cameraEntry in cameraBaseFov)
        {
            cameraEntry.Key.fieldOfView = Util.Lerp(cameraEntry.Value, zoomedFov, progress);
        }
    }

    /// <summary>
    /// Sets the rack focus amount on every CameraRenderSettings under this rig.
    /// </summary>
    public void RackFocus(float amount)
    {
        foreach (var rackFocusPostEffect in GetComponentsInChildren<CameraRenderSettings>())
        {
            rackFocusPostEffect.rackFocus = amount;
        }
    }
}
