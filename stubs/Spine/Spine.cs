// Stand-in for the Spine runtime (SkeletonDataAsset, SkeletonRenderer, SkeletonAnimation, BoneFollower, Spine.AnimationState...): keeps the data and animation set on it; a blank asset has no animations; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class ExposedList<T> : IEnumerable<T>
    {
        public T[] Items = new T[0];
        public int Count;
        public ExposedList() { }
        public IEnumerator<T> GetEnumerator() { for (int i = 0; i < Count; i++) yield return Items[i]; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Animation
    {
        public Animation(string name, float duration) { this.name = name; this.duration = duration; }
        public string name { get; }
        public float duration { get; set; }
    }

    public class BoneData
    {
        public BoneData(string name) { this.name = name; }
        public string name { get; }
    }

    public class Bone
    {
        public Bone(BoneData data) { this.data = data; }
        public BoneData data { get; }
        public float worldX { get; set; }
    }

    public class SkeletonData
    {
        public string name { get; set; }
        public ExposedList<Animation> animations { get; } = new ExposedList<Animation>();
        public ExposedList<BoneData> bones { get; } = new ExposedList<BoneData>();
        public Animation FindAnimation(string animationName)
        {
            foreach (var a in animations) if (a.name == animationName) return a;
            return null;
        }
        public BoneData FindBone(string boneName)
        {
            foreach (var b in bones) if (b.name == boneName) return b;
            return null;
        }
    }

    // Bones are made on first use: a blank skeleton stands for missing art, so a bone asked for
    // by name is there, at the skeleton's origin.
    public class Skeleton
    {
        readonly List<Bone> bones = new List<Bone>();
        public Skeleton(SkeletonData data) { this.data = data; }
        public SkeletonData data { get; }
        public Bone FindBone(string boneName)
        {
            foreach (var b in bones) if (b.data.name == boneName) return b;
            // Spine's FindBone gives null for a name the skeleton lacks; here a bone is always
            // returned.
            var bone = new Bone(data.FindBone(boneName) ?? new BoneData(boneName));
            bones.Add(bone);
            return bone;
        }
    }

    public class TrackEntry
    {
        internal TrackEntry(int trackIndex, Animation animation, bool loop) { this.trackIndex = trackIndex; this.animation = animation; this.loop = loop; }
        internal readonly int trackIndex;
        public Animation animation { get; }
        public bool loop { get; set; }
        public float time { get; set; }
        public float timeScale { get; set; } = 1f;
    }

    // Tracks of animations. A non-looping entry ends once its duration has passed (at once for an
    // animation the blank data does not hold), raising End with its track index.
    public class AnimationState
    {
        public delegate void EndDelegate(AnimationState state, int trackIndex);
        public delegate void StartDelegate(AnimationState state, int trackIndex);
        public event EndDelegate End;
        public event StartDelegate Start;
        readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();
        public AnimationState(SkeletonData data) { this.data = data; }
        public SkeletonData data { get; }
        public float TimeScale { get; set; } = 1f;

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            // Spine throws for a name the data lacks; here a zero-length animation of that name
            // stands in.
            var anim = data?.FindAnimation(animationName) ?? new Animation(animationName, 0f);
            return SetAnimation(trackIndex, anim, loop);
        }
        public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
        {
            if (tracks.ContainsKey(trackIndex)) EndTrack(trackIndex);
            var e = new TrackEntry(trackIndex, animation, loop);
            tracks[trackIndex] = e;
            Start?.Invoke(this, trackIndex);
            return e;
        }
        public TrackEntry GetCurrent(int trackIndex) { return tracks.TryGetValue(trackIndex, out var e) ? e : null; }
        public void ClearTrack(int trackIndex) { if (tracks.ContainsKey(trackIndex)) EndTrack(trackIndex); }

        void EndTrack(int trackIndex)
        {
            tracks.Remove(trackIndex);
            End?.Invoke(this, trackIndex);
        }

        public void Update(float delta)
        {
            foreach (var e in new List<TrackEntry>(tracks.Values))
            {
                e.time += delta * TimeScale * e.timeScale;
                if (!e.loop && e.time >= e.animation.duration && tracks.TryGetValue(e.trackIndex, out var cur) && cur == e) EndTrack(e.trackIndex);
            }
        }
        /// <summary>
        /// Empty: Spine poses the skeleton's bones from the tracks here.
        /// </summary>
        public void Apply(Skeleton skeleton) { }
    }
}

public class SkeletonDataAsset : ScriptableObject
{
    Spine.SkeletonData skeletonData;
    public Spine.SkeletonData GetSkeletonData(bool quiet)
    {
        // Never null; Spine's asset gives null, logging an error unless quiet, when no skeleton
        // data file is set.
        if (skeletonData == null) skeletonData = new Spine.SkeletonData { name = name };
        return skeletonData;
    }
}

public class SkeletonRenderer : MonoBehaviour
{
    public SkeletonDataAsset skeletonDataAsset;
    public bool valid;
    public Spine.Skeleton skeleton;

    public virtual void Reset()
    {
        valid = false;
        skeleton = null;
        if (skeletonDataAsset == null) return;
        skeleton = new Spine.Skeleton(skeletonDataAsset.GetSkeletonData(false));
        valid = true;
    }
    public virtual void Awake() { Reset(); }
    public virtual void LateUpdate() { }
}

public class SkeletonAnimation : SkeletonRenderer
{
    public Spine.AnimationState state;
    public bool loop;
    public float timeScale = 1f;
    string animationName;

    public string AnimationName
    {
        get
        {
            var e = state?.GetCurrent(0);
            return e == null ? null : e.animation.name;
        }
        set
        {
            if (animationName == value) return;
            animationName = value;
            if (!valid) return;
            if (string.IsNullOrEmpty(value)) state.ClearTrack(0);
            else state.SetAnimation(0, value, loop);
        }
    }

    public override void Reset()
    {
        base.Reset();
        if (!valid) { state = null; return; }
        state = new Spine.AnimationState(skeletonDataAsset.GetSkeletonData(false));
        if (!string.IsNullOrEmpty(animationName)) state.SetAnimation(0, animationName, loop);
    }

    public virtual void Update() { Update(Time.deltaTime); }
    public virtual void Update(float deltaTime)
    {
        if (!valid) return;
        state.Update(deltaTime * timeScale);
        state.Apply(skeleton);
    }
}

public class BoneFollower : MonoBehaviour
{
    public SkeletonRenderer skeletonRenderer;
    public string boneName;
    [NonSerialized] public Spine.Bone bone;
    [NonSerialized] public bool valid;

    public void Reset()
    {
        bone = null;
        valid = skeletonRenderer != null && skeletonRenderer.valid;
        if (valid && !string.IsNullOrEmpty(boneName)) bone = skeletonRenderer.skeleton.FindBone(boneName);
    }
    public void Awake() { Reset(); }
}
