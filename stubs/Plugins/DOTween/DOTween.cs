// Stand-in for DOTween (a tween engine; not its code): tweens that move, scale and rotate
// transforms over the frames, with eases, loops and callbacks, put together in sequences. A hidden
// behaviour on the object "[DOTween]" steps every playing tween once a frame by Time.deltaTime.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public enum LogBehaviour
    {
        Default,
        Verbose,
        ErrorsOnly,
    }

    public enum Ease
    {
        Linear,
        InSine,
        InQuad,
        OutQuad,
        InOutQuad,
    }

    public enum LoopType
    {
        Restart,
        Yoyo,
    }

    public enum RotateMode
    {
        Fast,
        FastBeyond360,
        WorldAxisAdd,
        LocalAxisAdd,
    }

    public enum PathType
    {
        Linear,
        CatmullRom,
    }

    public enum PathMode
    {
        Ignore,
        Full3D,
    }

    public delegate void TweenCallback();

    public static class DOTween
    {
        public static LogBehaviour logBehaviour = LogBehaviour.ErrorsOnly;
        public static int tweenersCapacity;
        public static int sequencesCapacity;
        internal static readonly List<Tween> playing = new List<Tween>();
        static GameObject updater;

        /// <summary>
        /// The recycleAllByDefault and useSafeMode arguments are ignored in this stub, and Init
        /// returns nothing. DOTween applies both settings and returns an object for further setup.
        /// </summary>
        public static void Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            if (logBehaviour != null)
            {
                DOTween.logBehaviour = logBehaviour.Value;
            }
        }

        public static void SetTweensCapacity(int tweenersCapacity, int sequencesCapacity)
        {
            // This stub only keeps the capacities. DOTween sizes its tween pools by them.
            DOTween.tweenersCapacity = tweenersCapacity;
            DOTween.sequencesCapacity = sequencesCapacity;
        }

        public static Sequence Sequence()
        {
            Sequence sequence = new Sequence();
            Play(sequence);
            return sequence;
        }

        /// <summary>
        /// Kills the tweens with this id; with complete they jump to their end first.
        /// </summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            int killed = 0;
            foreach (Tween tween in playing.ToArray())
            {
                // This stub matches only the id, so passing a transform kills none of its shortcut
                // tweens. DOTween matches a tween's target as well as its id.
                if (Equals(tween.id, targetOrId))
                {
                    tween.Kill(complete);
                    killed++;
                }
            }
            return killed;
        }

        internal static void Play(Tween tween)
        {
            if (updater == null)
            {
                updater = new GameObject("[DOTween]");
                updater.AddComponent<DOTweenComponent>();
            }
            if (!playing.Contains(tween))
                playing.Add(tween);
        }
    }

    /// <summary>
    /// Steps the playing tweens; a tween inside a sequence is stepped by its sequence.
    /// </summary>
    public class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            foreach (Tween tween in DOTween.playing.ToArray())
            {
                if (tween.owner == null)
                    tween.Step(Time.deltaTime);
            }
        }
    }

    public abstract class Tween
    {
        public object id;
        internal Sequence owner;
        internal float elapsed;
        internal bool paused;
        internal bool killed;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;

        internal abstract float Duration { get; }

        /// <summary>
        /// Puts the tween at this time from its start: 0 is the start, Duration the end.
        /// </summary>
        internal abstract void Goto(float time);

        /// <summary>
        /// The time of all its loops; an endless tween (loops -1) counts one.
        /// </summary>
        internal float Total
        {
            get { return Duration * Math.Max(1, loops); }
        }

        /// <summary>
        /// Puts the tween at this time from its start, counting its loops; a yoyo loop runs back.
        /// </summary>
        internal void Place(float time)
        {
            int loop = Duration > 0 ? (int)(time / Duration) : 0;
            float inLoop = Duration > 0 ? time - loop * Duration : 0;
            if (loops >= 0 && loop >= Math.Max(1, loops))
            {
                loop = Math.Max(1, loops) - 1;
                inLoop = Duration;
            }
            Goto(loopType == LoopType.Yoyo && loop % 2 == 1 ? Duration - inLoop : inLoop);
        }

        internal void Step(float delta)
        {
            if (paused || killed)
                return;
            elapsed += delta;
            Place(elapsed);
            if (loops >= 0 && elapsed >= Total)
                Complete();
        }

        internal void Complete()
        {
            killed = true;
            DOTween.playing.Remove(this);
            if (onComplete != null)
                onComplete();
        }

        public void Kill(bool complete = false)
        {
            if (killed)
                return;
            // With complete, this stub puts the tween at the end of one loop and does not call
            // onComplete. DOTween completes all loops and fires the callback.
            if (complete)
                Goto(Duration);
            killed = true;
            DOTween.playing.Remove(this);
        }

        public void Pause()
        {
            paused = true;
        }

        public void Play()
        {
            PlayForward();
        }

        public void PlayForward()
        {
            paused = false;
            if (!killed && owner == null)
                DOTween.Play(this);
        }

        internal float Eased(float t)
        {
            switch (ease)
            {
                case Ease.InSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
                case Ease.InQuad: return t * t;
                case Ease.OutQuad: return t * (2 - t);
                case Ease.InOutQuad: return t < 0.5f ? 2 * t * t : -1 + (4 - 2 * t) * t;
                default: return t;
            }
        }
    }

    /// <summary>
    /// One value going from where it was when it started to its end value.
    /// </summary>
    public class Tweener : Tween
    {
        readonly float duration;
        readonly Action begin;
        readonly Action<float> apply;
        bool begun;

        internal Tweener(float duration, Action begin, Action<float> apply)
        {
            this.duration = duration;
            this.begin = begin;
            this.apply = apply;
        }

        internal override float Duration
        {
            get { return duration; }
        }

        internal override void Goto(float time)
        {
            if (!begun)
            {
                begun = true;
                begin();
            }
            apply(Eased(duration > 0 ? Math.Min(1f, time / duration) : 1f));
        }

        public Tweener SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        public Tweener SetId(object id)
        {
            this.id = id;
            return this;
        }

        public Tweener SetLoops(int loops, LoopType loopType)
        {
            this.loops = loops;
            this.loopType = loopType;
            return this;
        }
    }

    /// <summary>
    /// Tweens and callbacks placed on one timeline.
    /// </summary>
    public class Sequence : Tween
    {
        readonly List<KeyValuePair<float, Tween>> tweens = new List<KeyValuePair<float, Tween>>();
        readonly List<KeyValuePair<float, TweenCallback>> callbacks = new List<KeyValuePair<float, TweenCallback>>();
        float end;
        float lastStart;
        float played = -1;

        internal Sequence()
        {
            ease = Ease.Linear;
        }

        internal override float Duration
        {
            get { return end; }
        }

        public Sequence Append(Tween tween)
        {
            return Insert(end, tween);
        }

        public Sequence Join(Tween tween)
        {
            Insert(lastStart, tween);
            return this;
        }

        public Sequence Insert(float atPosition, Tween tween)
        {
            tween.owner = this;
            DOTween.playing.Remove(tween);
            tweens.Add(new KeyValuePair<float, Tween>(atPosition, tween));
            lastStart = atPosition;
            end = Math.Max(end, atPosition + tween.Total);
            return this;
        }

        public Sequence InsertCallback(float atPosition, TweenCallback callback)
        {
            callbacks.Add(new KeyValuePair<float, TweenCallback>(atPosition, callback));
            end = Math.Max(end, atPosition);
            return this;
        }

        public Sequence AppendInterval(float interval)
        {
            end += interval;
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            return InsertCallback(end, callback);
        }

        internal override void Goto(float time)
        {
            foreach (KeyValuePair<float, Tween> tween in tweens)
            {
                if (time >= tween.Key && !tween.Value.killed)
                    tween.Value.Place(time - tween.Key);
            }
            foreach (KeyValuePair<float, TweenCallback> callback in callbacks)
            {
                if (callback.Key > played && callback.Key <= time)
                    callback.Value();
            }
            played = time;
        }
    }

    /// <summary>
    /// The tweens of a transform.
    /// </summary>
    public static class ShortcutExtensions
    {
        static Tweener Move(Transform target, float duration, Func<Vector3> from, Func<Vector3, Vector3> to, Action<Vector3> set)
        {
            Vector3 start = default(Vector3);
            Vector3 finish = default(Vector3);
            Tweener tween = new Tweener(duration, () => { start = from(); finish = to(start); }, t => set(Vector3.Lerp(start, finish, t)));
            DOTween.Play(tween);
            return tween;
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return Move(target, duration, () => target.localPosition, start => endValue, v => target.localPosition = v);
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return Move(target, duration, () => target.position, start => endValue, v => target.position = v);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return Move(target, duration, () => target.localPosition, start => new Vector3(start.x, endValue, start.z), v => target.localPosition = v);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return Move(target, duration, () => target.localScale, start => new Vector3(endValue, endValue, endValue), v => target.localScale = v);
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            // This stub lerps the Euler angles component by component for every mode except the
            // add modes, so Fast can turn the long way round. In DOTween, Fast takes the shortest
            // turn.
            return Move(target, duration, () => target.localEulerAngles, start => mode == RotateMode.LocalAxisAdd ? start + endValue : endValue, v => target.localEulerAngles = v);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Move(target, duration, () => target.eulerAngles, start => mode == RotateMode.WorldAxisAdd ? start + endValue : endValue, v => target.eulerAngles = v);
        }

        /// <summary>
        /// Along the waypoints in turn, each leg taking its share of the time by its length.
        /// </summary>
        static Tweener Path(Transform target, Vector3[] path, float duration, Func<Vector3> from, Action<Vector3> set)
        {
            Vector3[] points = null;
            Tweener tween = new Tweener(duration, () =>
            {
                points = new Vector3[path.Length + 1];
                points[0] = from();
                path.CopyTo(points, 1);
            }, t => set(PointAt(points, t)));
            DOTween.Play(tween);
            return tween;
        }

        static Vector3 PointAt(Vector3[] points, float t)
        {
            float length = 0;
            for (int i = 1; i < points.Length; i++)
                length += Vector3.Distance(points[i - 1], points[i]);
            float left = t * length;
            for (int i = 1; i < points.Length; i++)
            {
                float leg = Vector3.Distance(points[i - 1], points[i]);
                if (left <= leg && leg > 0)
                    return Vector3.Lerp(points[i - 1], points[i], left / leg);
                left -= leg;
            }
            return points[points.Length - 1];
        }

        public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D)
        {
            // This stub ignores pathType and always moves along straight legs. DOTween curves a
            // CatmullRom path through the waypoints.
            return Path(target, path, duration, () => target.localPosition, v => target.localPosition = v);
        }

        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D)
        {
            return Path(target, path, duration, () => target.position, v => target.position = v);
        }
    }
}
