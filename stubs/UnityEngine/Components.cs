// Stand-in for UnityEngine's graphics and media components (Animator, Animation, AudioSource, Camera, Canvas, CanvasGroup, renderers, ParticleSystem...): they keep what is set on them; nothing is drawn or played.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }
        public float speed { get; internal set; }
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    // Keeps its parameters; no states run.
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly List<StateMachineBehaviour> behaviours = new List<StateMachineBehaviour>();
        public float speed { get; set; } = 1f;
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out var v) && v is bool b && b; }
        public void SetTrigger(string name) { parameters[name] = true; }
        /// <summary>
        /// Does nothing here, so the animator never advances; Unity steps it by deltaTime.
        /// </summary>
        public void Update(float deltaTime) { }
        /// <summary>
        /// This always reports a finished state (normalizedTime 1, length 0) at the animator's
        /// speed; Unity reports the state actually playing.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { normalizedTime = 1f, speed = speed }; }
        public T GetBehaviour<T>() where T : StateMachineBehaviour
        {
            var b = behaviours.OfType<T>().FirstOrDefault();
            // On placeholder objects a missing behaviour is created and kept; Unity returns null
            // when the controller has none.
            if (b == null && go != null && go.placeholder && !typeof(T).IsAbstract)
            {
                b = ScriptableObject.CreateInstance<T>();
                behaviours.Add(b);
            }
            return b;
        }
    }

    public sealed class AnimationState
    {
        public AnimationClip clip { get; internal set; }
        public string name { get; set; }
        public float time { get; set; }
        public bool enabled { get; set; }
        public float weight { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
    }

    // Legacy Animation: keeps clips and states; playing samples nothing.
    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public AnimationClip clip { get; set; }

        AnimationState State(string name)
        {
            if (name == null) return null;
            if (!states.TryGetValue(name, out var s))
            {
                AnimationClip c = clip != null && clip.name == name ? clip : new AnimationClip { name = name };
                s = new AnimationState { clip = c, name = name };
                states[name] = s;
            }
            return s;
        }
        /// <summary>
        /// Any name gets a state on first use; Unity returns null for a name with no clip.
        /// </summary>
        public AnimationState this[string name] { get { return State(name); } }
        public AnimationClip GetClip(string name) { return State(name).clip; }
        public bool Play(string animation)
        {
            if (animation == null) return false;
            State(animation).enabled = true;
            return true;
        }
        public void Rewind() { foreach (var s in states.Values) s.time = 0f; }
        public void Sample() { }
        public IEnumerator GetEnumerator() { return states.Values.ToList().GetEnumerator(); }
    }

    // Keeps its settings; plays nothing.
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public int priority { get; set; } = 128;
        public float panStereo { get; set; }
        public float spatialBlend { get; set; }
        public float reverbZoneMix { get; set; } = 1f;
        public bool bypassEffects { get; set; }
        public bool bypassListenerEffects { get; set; }
        public bool bypassReverbZones { get; set; }
        public Audio.AudioMixerGroup outputAudioMixerGroup { get; set; }
        public float time { get; set; }
        public bool isPlaying { get; private set; }
        bool paused;
        public void Play() { isPlaying = true; paused = false; time = 0f; }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { isPlaying = false; paused = false; time = 0f; }
        public void Pause() { if (isPlaying) { isPlaying = false; paused = true; } }
        public void UnPause() { if (paused) { isPlaying = true; paused = false; } }
    }

    public sealed class AudioListener : Behaviour { }

    [Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

    // Keeps its settings; maps points with a plain orthographic/viewport model; renders nothing.
    public sealed class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (var go in EngineHost.LiveObjects())
                    if (go.activeInHierarchy && go.tag == "MainCamera" && go.GetComponentNoAdd(typeof(Camera)) is Camera c && c.enabled) return c;
                // Placeholder scenes carry no tags: their first camera stands for the main one.
                foreach (var go in EngineHost.LiveObjects())
                    if (go.placeholder && go.activeInHierarchy && go.GetComponentNoAdd(typeof(Camera)) is Camera c && c.enabled) return c;
                return null;
            }
        }
        public float aspect { get; set; } = (float)Screen.width / Screen.height;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public int cullingMask { get; set; } = -1;
        public float depth { get; set; }
        public DepthTextureMode depthTextureMode { get; set; }
        public float farClipPlane { get; set; } = 1000f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float fieldOfView { get; set; } = 60f;
        public bool hdr { get; set; }
        public float[] layerCullDistances { get; set; } = new float[32];
        public bool layerCullSpherical { get; set; }
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
        public Rect pixelRect
        {
            get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
            set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); }
        }
        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }
        /// <summary>
        /// This stays at identity unless set; Unity derives it from the field of view, clip planes
        /// and aspect.
        /// </summary>
        public Matrix4x4 projectionMatrix { get; set; } = Matrix4x4.identity;
        public RenderTexture targetTexture { get; set; }
        public void Render() { }

        float HalfHeight(float distance)
        {
            return orthographic ? orthographicSize : distance * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            float hh = HalfHeight(v.z), hw = hh * aspect;
            return transform.TransformPoint(new Vector3((v.x - 0.5f) * 2f * hw, (v.y - 0.5f) * 2f * hh, v.z));
        }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 local = transform.InverseTransformPoint(p);
            float hh = HalfHeight(local.z), hw = hh * aspect;
            if (hh == 0f) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(local.x / (2f * hw) + 0.5f, local.y / (2f * hh) + 0.5f, local.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            Rect pr = pixelRect;
            return ViewportToWorldPoint(new Vector3((s.x - pr.x) / pr.width, (s.y - pr.y) / pr.height, s.z));
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = WorldToViewportPoint(p);
            Rect pr = pixelRect;
            return new Vector3(pr.x + v.x * pr.width, pr.y + v.y * pr.height, v.z);
        }
    }

    public sealed class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }

    public class Renderer : Component
    {
        Material[] materials_ = new Material[0];
        public bool enabled { get; set; } = true;
        /// <summary>
        /// These bounds are centred on the position and sized by the absolute lossy scale: scale
        /// (2,-1,3) gives size (2,1,3). Unity uses the drawn mesh's world extent.
        /// </summary>
        public Bounds bounds
        {
            get { var p = transform.position; var s = transform.lossyScale; return new Bounds(p, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z))); }
        }
        // The first read makes a material of this renderer's own, as the engine does.
        public Material material
        {
            get
            {
                if (materials_.Length == 0) materials_ = new[] { new Material((Shader)null) { name = name } };
                return materials_[0];
            }
            set { materials_ = new[] { value }; }
        }
    }

    public sealed class MeshRenderer : Renderer { }
    public sealed class MeshFilter : Component { }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public sealed class Projector : Behaviour
    {
        public float orthographicSize { get; set; } = 10f;
    }

    public sealed class Rigidbody : Component { }

    // Keeps its play state and time; emits nothing.
    public sealed class ParticleSystem : Component
    {
        public float time { get; set; }
        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        public void Play(bool withChildren) { isPlaying = true; isPaused = false; if (withChildren) foreach (var c in Children()) c.Play(false); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { isPlaying = false; isPaused = false; if (withChildren) foreach (var c in Children()) c.Stop(false); }
        public void Pause(bool withChildren) { isPlaying = false; isPaused = true; if (withChildren) foreach (var c in Children()) c.Pause(false); }
        IEnumerable<ParticleSystem> Children() { return gameObject.GetComponentsInChildren<ParticleSystem>(true).Where(p => p != this); }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : UnityEngine.Object { }
}
