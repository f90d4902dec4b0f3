/*
 * Scales a creature's transform between the scale it had when wrapped and a drag scale 1.2 times
 * that. It does this through short tweens that the owner must advance each frame by calling
 * Update.
 */
using UnityEngine;


namespace Controllers
{
    public class TransformCreatureMover
    {
        private TweenController _scaleTween;

        public Transform Transform { get; }
        private readonly Vector3 _baseLocalScale;

        public TransformCreatureMover(Transform transform)
        {
            Transform = transform;
            _baseLocalScale = transform.localScale;
        }

        public void ScaleToNormal()
        {
            ScaleTo(_baseLocalScale);
        }

        /// <summary>
        /// A dragged creature is shown a fifth larger.
        /// </summary>
        public void ScaleToDrag()
        {
            ScaleTo(_baseLocalScale * 1.2f);
        }

        private void ScaleTo(Vector3 scale)
        {
            // Any tween still running is replaced, and the new one starts from the current scale,
            // so a drag that ends mid-grow shrinks back smoothly.
            _scaleTween = TweenController.of(value => Transform.localScale = value, Transform.localScale, scale, 0.1f);
        }

        public void Update()
        {
            // Once the tween finishes it is dropped to null, and later calls do nothing until the
            // next ScaleTo.
            _scaleTween = TweenController.Update(_scaleTween);
        }
    }
}
