// Replaces DOTween (not served by any registry here): tweens, sequences and the hidden updater that drives them.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum Ease { Unset, Linear, OutQuad }

    public enum LoopType { Restart, Yoyo }

    public delegate void TweenCallback();

    /// <summary>
    /// A tween plays its delay, then its loops of its duration. It is locked once the updater has seen it:
    /// from then on SetDelay, SetLoops and Sequence.Append are ignored, as in DOTween.
    /// </summary>
    public abstract class Tween
    {
        internal object target;
        internal float duration, delay, time;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease;
        internal bool locked, started, paused, killed, inSequence;
        internal TweenCallback onComplete;

        internal Tween() { }

        internal float Full { get { return loops < 0 ? float.PositiveInfinity : duration * loops; } }

        internal bool Gone()
        {
            UnityEngine.Object o = target as UnityEngine.Object;
            return killed || ((object)o != null && o == null);
        }

        internal void Tick(float dt)
        {
            locked = true;
            if (paused) return;
            if (delay > 0)
            {
                delay -= dt;
                if (delay > 0) return;
                dt = -delay;
                delay = 0;
            }
            time += dt;
            if (time >= Full - 0.0001f) time = Full;
            Seek(time);
            if (time >= Full && !killed)
            {
                if (onComplete != null) onComplete();
                Stop();
            }
        }

        /// <summary>Shows the tween at time t of its loops (the start value is taken on the first call).</summary>
        internal void Seek(float t)
        {
            if (!started)
            {
                started = true;
                Startup();
            }
            int loop = duration > 0 ? (int)(t / duration) : 0;
            if (loops >= 0 && loop >= loops) loop = loops - 1;
            float p = duration > 0 ? (t - loop * duration) / duration : 1;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) p = 1 - p;
            Apply(ease == Ease.Linear ? p : p * (2 - p));
        }

        internal virtual void Stop()
        {
            killed = true;
        }

        internal abstract void Startup();

        internal abstract void Apply(float p);
    }

    public abstract class Tweener : Tween
    {
        internal abstract void MakeFrom();
    }

    sealed class Tw<T> : Tweener
    {
        internal Func<T> get;
        internal Action<T> set;
        internal T from, to;
        internal Func<T, T, float, T> lerp;
        bool isFrom;

        internal override void Startup()
        {
            if (!isFrom) from = get();
        }

        internal override void Apply(float p)
        {
            if (Gone()) Stop();
            else set(lerp(from, to, p));
        }

        internal override void MakeFrom()
        {
            isFrom = true;
            from = to;
            to = get();
            set(from);
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<KeyValuePair<float, Tween>> items = new List<KeyValuePair<float, Tween>>();

        internal Sequence()
        {
            ease = Ease.Linear;
        }

        /// <summary>Adds t at the end of the sequence; ignored once the sequence has started.</summary>
        public Sequence Append(Tween t)
        {
            if (locked || t.inSequence) return this;
            t.inSequence = true;
            items.Add(new KeyValuePair<float, Tween>(duration + t.delay, t));
            duration += t.delay + t.Full;
            t.delay = 0;
            return this;
        }

        internal override void Startup() { }

        internal override void Apply(float p)
        {
            float now = p * duration;
            foreach (KeyValuePair<float, Tween> i in items)
            {
                if (!i.Value.killed && (now >= i.Key || i.Value.started)) i.Value.Seek(Math.Min(Math.Max(now - i.Key, 0), i.Value.Full));
            }
        }

        internal override void Stop()
        {
            base.Stop();
            foreach (KeyValuePair<float, Tween> i in items) i.Value.Stop();
        }
    }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static GameObject updater;

        public static Sequence Sequence()
        {
            return Add(new Sequence());
        }

        /// <summary>The running tweens whose target is target.</summary>
        static List<Tween> Running(object target)
        {
            return tweens.FindAll(t => t.target == target && !t.killed && !t.inSequence);
        }

        /// <summary>Pauses the running tweens whose target is target; returns how many.</summary>
        public static int Pause(object target)
        {
            List<Tween> paused = Running(target).FindAll(t => !t.paused);
            foreach (Tween t in paused) t.paused = true;
            return paused.Count;
        }

        /// <summary>Kills the running tweens whose target is target; returns how many.</summary>
        public static int Kill(object target)
        {
            List<Tween> killed = Running(target);
            foreach (Tween t in killed) t.Stop();
            return killed.Count;
        }

        /// <summary>Registers a new tween; (re)creates the hidden updater, dropping the tweens of a world that is gone.</summary>
        internal static T Add<T>(T t) where T : Tween
        {
            if (!updater)
            {
                tweens.Clear();
                updater = new GameObject("[DOTween]");
                updater.AddComponent<DOTweenUpdater>();
                UnityEngine.Object.DontDestroyOnLoad(updater);
            }
            tweens.Add(t);
            return t;
        }

        internal static void Update(float dt)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.Gone()) t.Stop();
                else if (!t.inSequence) t.Tick(dt);
            }
            tweens.RemoveAll(t => t.killed || t.inSequence);
        }
    }

    /// <summary>The hidden object's component: advances every tween by the frame's game time.</summary>
    sealed class DOTweenUpdater : MonoBehaviour
    {
        void Update()
        {
            DOTween.Update(Time.deltaTime);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (!t.locked) t.delay = delay;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            if (!t.locked)
            {
                t.loops = loops;
                t.loopType = loopType;
            }
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        /// <summary>Turns the tween around: the target jumps to the given value now and tweens back to where it was.</summary>
        public static Tweener From(this Tweener t)
        {
            if (!t.locked) t.MakeFrom();
            return t;
        }
    }

    public static class TweenExtensions
    {
        public static T Pause<T>(this T t) where T : Tween
        {
            t.paused = true;
            return t;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            t.paused = false;
            return t;
        }

        /// <summary>Stops the tween; with complete it first jumps to its end and calls OnComplete.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t.killed) return;
            if (complete && t.loops >= 0)
            {
                t.Seek(t.Full);
                if (t.onComplete != null) t.onComplete();
            }
            t.Stop();
        }
    }
}
