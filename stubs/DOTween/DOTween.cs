// Stand-in for DOTween (DG.Tweening): a tween moves (or scales) its target (or a float through its getter and setter) a
// little each frame, over its duration in game time after its delay, then calls its OnComplete. Eases are
// taken as linear. The tweens run on a hidden object that outlives scene loads.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    namespace Core
    {
        public delegate T DOGetter<out T>();
        public delegate void DOSetter<in T>(T pNewValue);
    }

    public enum Ease { Linear, InOutSine }

    public class Tweener
    {
        internal System.Action<float> step;
        internal float duration, elapsed, delay;
        internal TweenCallback onComplete;
    }

    public static class TweenSettingsExtensions
    {
        public static Tweener OnComplete(this Tweener t, TweenCallback action)
        {
            t.onComplete = action;
            return t;
        }

        public static Tweener SetDelay(this Tweener t, float delay)
        {
            t.delay = delay;
            return t;
        }

        /// <summary>
        /// The ease is ignored and every tween stays linear, where DOTween shapes its progress by
        /// the chosen curve.
        /// </summary>
        public static Tweener SetEase(this Tweener t, Ease ease) => t;
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = target.position;
            return TweenRunner.Add(new Tweener { step = k => { if (target) target.position = from + (endValue - from) * k; }, duration = duration });
        }

        public static Tweener DOScaleX(this Transform target, float endValue, float duration)
        {
            Vector3 from = target.localScale, to = new Vector3(endValue, from.y, from.z);
            return TweenRunner.Add(new Tweener { step = k => { if (target) target.localScale = from + (to - from) * k; }, duration = duration });
        }

        /// <summary>
        /// Snapping is ignored here, where DOTween rounds the moved values to whole numbers when it
        /// is true.
        /// </summary>
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 from = target.localPosition;
            return TweenRunner.Add(new Tweener { step = k => { if (target) target.localPosition = from + (endValue - from) * k; }, duration = duration });
        }
    }

    public static class DOTween
    {
        public static Tweener To(Core.DOGetter<float> getter, Core.DOSetter<float> setter, float endValue, float duration)
        {
            float from = getter();
            return TweenRunner.Add(new Tweener { step = k => setter(from + (endValue - from) * k), duration = duration });
        }
    }

    internal class TweenRunner : MonoBehaviour
    {
        private static TweenRunner runner;
        private readonly List<Tweener> tweens = new List<Tweener>();

        internal static Tweener Add(Tweener tween)
        {
            if (!runner)
            {
                runner = new GameObject("[DOTween]").AddComponent<TweenRunner>();
                DontDestroyOnLoad(runner.gameObject);
            }
            runner.tweens.Add(tween);
            return tween;
        }

        private void Update()
        {
            foreach (Tweener t in tweens.ToArray())
            {
                if (t.delay > 0f)
                {
                    t.delay -= Time.deltaTime;
                    continue;
                }
                t.elapsed = Mathf.Min(t.elapsed + Time.deltaTime, t.duration);
                t.step(t.duration > 0f ? t.elapsed / t.duration : 1f);
                if (t.elapsed < t.duration) continue;
                tweens.Remove(t);
                t.onComplete?.Invoke();
            }
        }
    }
}
