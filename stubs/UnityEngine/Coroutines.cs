// Stand-in for UnityEngine's coroutines and yield instructions (engine not rebuilt): stepped once a frame by EngineHost.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal float waitUntil;
        internal bool done;
        internal int lastStepFrame = -1;
        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool done;
        public bool isDone { get { return done; } }
        public bool allowSceneActivation { get; set; } = true;
        public event Action<AsyncOperation> completed;
        internal void Finish()
        {
            done = true;
            completed?.Invoke(this);
        }
    }

    static class Coroutines
    {
        static readonly List<Coroutine> all = new List<Coroutine>();

        // Starts a coroutine on owner (StartCoroutine checks that it is active; Start() and Invoke do not); the first step runs now.
        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, root = routine };
            co.stack.Push(routine);
            owner.running.Add(co);
            all.Add(co);
            Step(co);
            return co;
        }

        internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var co in owner.running.ToList())
                if (!co.done && which(co)) Finish(co);
        }

        internal static void Clear()
        {
            foreach (var co in all) co.done = true;
            all.Clear();
        }

        static void Finish(Coroutine co)
        {
            co.done = true;
            co.stack.Clear();
            co.owner.running.Remove(co);
            all.Remove(co);
        }

        // Resumes each coroutine whose wait is over; endOfFrame: only those waiting for the frame's end.
        internal static void StepAll(bool endOfFrame)
        {
            foreach (var co in all.ToList())
            {
                if (co.done || co.lastStepFrame == Time.frameCount) continue;
                bool eof = co.wait is WaitForEndOfFrame;
                if (eof != endOfFrame) continue;
                if (Ready(co)) Step(co);
            }
        }

        static bool Ready(Coroutine co)
        {
            switch (co.wait)
            {
                case WaitForSeconds _: return Time.time >= co.waitUntil;
                case Coroutine c: return c.done;
                case AsyncOperation op: return op.isDone;
                default: return true;
            }
        }

        static void Step(Coroutine co)
        {
            co.lastStepFrame = Time.frameCount;
            while (!co.done)
            {
                var top = co.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(co);
                    return;
                }
                if (co.done) return;
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.wait = y;
                if (y is WaitForSeconds w) co.waitUntil = Time.time + w.seconds;
                if (y is Coroutine c && c.done) continue;
                if (y is AsyncOperation op && op.isDone) { co.wait = null; return; }
                return;
            }
        }
    }
}
