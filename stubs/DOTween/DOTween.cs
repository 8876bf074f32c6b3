// Stand-in for DOTween's core: a small tween engine that moves targets over time with the engine's frames.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public static class DOTween
    {
        public static Ease defaultEaseType = Ease.OutQuad;

        static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenComponent runner;

        /// <summary>
        /// Kills every tween of the target. With complete the tweens jump to their end and call
        /// OnComplete first. Returns how many were killed.
        /// </summary>
        public static int Kill(object target, bool complete = false)
        {
            int count = 0;
            foreach (var t in tweens.ToArray())
            {
                if (t.active && ReferenceEquals(t.target, target))
                {
                    if (complete)
                    {
                        t.Goto(1);
                    }
                    End(t, complete);
                    count++;
                }
            }
            return count;
        }

        internal static T Add<T>(T tween) where T : Tween
        {
            // The runner is made on first use, and again after the scene that held it is gone.
            if (runner == null)
            {
                var go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                runner = go.AddComponent<DOTweenComponent>();
            }
            tweens.Add(tween);
            return tween;
        }

        internal static void Update(float deltaTime)
        {
            foreach (var t in tweens.ToArray())
            {
                if (!t.active)
                {
                    continue;
                }
                // Safe mode: a tween whose target was destroyed is killed quietly.
                if (t.target is Object obj && obj == null)
                {
                    End(t, false);
                    continue;
                }
                t.elapsed += deltaTime;
                bool done = t.elapsed >= t.duration;
                t.Goto(done ? 1 : t.elapsed / t.duration);
                if (done && t.active)
                {
                    End(t, true);
                }
            }
        }

        /// <summary>
        /// Takes the tween out of the running ones; completed, it calls OnComplete.
        /// </summary>
        static void End(Tween t, bool completed)
        {
            t.active = false;
            tweens.Remove(t);
            if (completed && t.onComplete != null)
            {
                t.onComplete();
            }
        }
    }

    /// <summary>
    /// Advances the tweens once per frame; lives on a hidden object that survives scene loads.
    /// </summary>
    internal sealed class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            DOTween.Update(Time.deltaTime);
        }
    }

    public abstract class Tween
    {
        internal object target;
        internal float duration;
        internal float elapsed;
        internal Ease easeType = DOTween.defaultEaseType;
        internal TweenCallback onComplete;
        internal bool active = true;
        bool started;

        /// <summary>
        /// Moves the target to the given share of the duration, eased. The start value is read
        /// the first time, as DOTween does when a tween starts playing.
        /// </summary>
        internal void Goto(float position)
        {
            if (!started)
            {
                started = true;
                Startup();
            }
            Apply(EaseManager.Evaluate(easeType, position));
        }

        internal abstract void Startup();

        internal abstract void Apply(float t);
    }

    public class Tweener : Tween
    {
        readonly System.Action startup;
        readonly System.Action<float> apply;

        internal Tweener(object target, float duration, System.Action startup, System.Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.startup = startup;
            this.apply = apply;
        }

        internal override void Startup()
        {
            startup();
        }

        internal override void Apply(float t)
        {
            apply(t);
        }
    }

    public static class ShortcutExtensions
    {
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            Quaternion from = Quaternion.identity;
            Quaternion to = Quaternion.Euler(endValue);
            return DOTween.Add(new Tweener(target, duration, () => from = target.rotation,
                t => target.rotation = Quaternion.Slerp(from, to, t)));
        }

        public static Tweener DOLocalMoveZ(this Transform target, float endValue, float duration)
        {
            float from = 0;
            return DOTween.Add(new Tweener(target, duration, () => from = target.localPosition.z, t =>
            {
                var p = target.localPosition;
                p.z = from + (endValue - from) * t;
                target.localPosition = p;
            }));
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.easeType = ease;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }
}
