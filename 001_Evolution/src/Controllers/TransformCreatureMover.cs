using UnityEngine;


namespace Controllers
{
    public class TransformCreatureMover
    {
        private TweenController _scaleTween;

        public Transform Transform { get; }
        /// <summary>
        /// _baseLocalScale is readonly, so it stays a fixed reference scale for the lifetime of the
        /// mover.
        /// </summary>
        private readonly Vector3 _baseLocalScale;

        public void ScaleToNormal()
        {
        }

        public void ScaleToDrag()
        {
        }

        public void Update()
        {
        }
    }
}
