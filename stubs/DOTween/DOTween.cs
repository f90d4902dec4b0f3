// Stand-in for DOTween (DG.Tweening): a tween moves (or scales) its target a little each frame, over its duration in
// game time, then calls its OnComplete. The tweens run on a hidden object that outlives scene loads.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tweener
    {
        internal Transform target;
        internal Vector3 from, to;
        internal float duration, elapsed;
        internal TweenCallback onComplete;
        internal bool scale;
    }

    public static class TweenSettingsExtensions
    {
        public static Tweener OnComplete(this Tweener t, TweenCallback action)
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) =>
            TweenRunner.Add(new Tweener { target = target, from = target.position, to = endValue, duration = duration });

        public static Tweener DOScaleX(this Transform target, float endValue, float duration) =>
            TweenRunner.Add(new Tweener { target = target, from = target.localScale, to = new Vector3(endValue, target.localScale.y, target.localScale.z), duration = duration, scale = true });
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
                t.elapsed = Mathf.Min(t.elapsed + Time.deltaTime, t.duration);
                Vector3 value = t.from + (t.to - t.from) * (t.duration > 0f ? t.elapsed / t.duration : 1f);
                if (t.target && t.scale) t.target.localScale = value;
                else if (t.target) t.target.position = value;
                if (t.elapsed < t.duration) continue;
                tweens.Remove(t);
                t.onComplete?.Invoke();
            }
        }
    }
}
