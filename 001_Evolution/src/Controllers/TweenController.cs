/*
 * Linearly moves a Vector3 from a start value to an end value over a set number of seconds and
 * hands each step to a setter. The static Update lets callers hold a reference that turns null
 * once the tween ends.
 */
using System;
using UnityEngine;

namespace Controllers
{
    public class TweenController : IBaseUpdateController
    {
        private readonly Action<Vector3> _setNewValue;
        
        private readonly Vector3 _startValue;
        
        private readonly float _second;
        private float _currentSecond;

        private readonly Vector3 _deltaValue;

        private TweenController(Action<Vector3> setNewValue, Vector3 startValue, Vector3 endValue, float second)
        {
            _setNewValue = setNewValue;
            _startValue = startValue;
            _deltaValue = endValue - startValue;
            _second = second;
        }

        /// <summary>
        /// One frame of the tween: true while it still runs.
        /// </summary>
        public bool Update()
        {
            // Clamping to the duration makes the last frame land exactly on the end value. With
            // start 1, end 1.2 and 0.1 s, a 0.05 s step gives 1.1, and any step that overshoots
            // gives 1.2.
            _currentSecond = Mathf.Min(_currentSecond + Time.deltaTime, _second);
            CalcVector(_currentSecond);
            return _currentSecond < _second;
        }

        private void CalcVector(float second)
        {
            _setNewValue(_startValue + _deltaValue * (second / _second));
        }

        public static TweenController Update(TweenController tweenController)
        {
            return tweenController != null && tweenController.Update() ? tweenController : null;
        }

        public static TweenController of(Action<Vector3> setNewValue, Vector3 startValue, Vector3 endValue, float second)
        {
            return new TweenController(setNewValue, startValue, endValue, second);
        } 
    }
}
