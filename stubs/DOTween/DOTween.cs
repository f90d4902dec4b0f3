// Stand-in for DOTween (DG.Tweening): a tween moves its target a little each frame, over its duration in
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
                if (t.target) t.target.position = t.from + (t.to - t.from) * (t.duration > 0f ? t.elapsed / t.duration : 1f);
                if (t.elapsed < t.duration) continue;
                tweens.Remove(t);
                t.onComplete?.Invoke();
            }
        }
    }
}
