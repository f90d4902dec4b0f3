using System;
using UnityEngine;

namespace Controllers
{
    public class TweenController : IBaseUpdateController
    {
        /// <summary>
        /// The tween writes each new value through this delegate and never holds the target itself.
        /// </summary>
        private readonly Action<Vector3> _setNewValue;
        
        private readonly Vector3 _startValue;
        
        /// <summary>
        /// _second is readonly, while _currentSecond changes as the tween runs.
        /// </summary>
        private readonly float _second;
        private float _currentSecond;

        private readonly Vector3 _deltaValue;

        public bool Update()
        {
            bool result = false;

            return result;
        }

        private void CalcVector(float second)
        {

        }

        /// <summary>
        /// This static helper takes a tween and returns a TweenController, so callers can reassign
        /// their field from the result.
        /// </summary>
        public static TweenController Update(TweenController tweenController)
        {
            TweenController result = null;

            return result;
        }

        public static TweenController of(Action<Vector3> setNewValue, Vector3 startValue, Vector3 endValue, float second)
        {
            TweenController result = null;

            return result;
        } 
    }
}
