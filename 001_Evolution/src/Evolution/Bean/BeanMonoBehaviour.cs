using EvolutionFramework.Eventer;
using DG.Tweening;
using EvolutionFramework.Eventer.Attributes;
using UnityEngine;

namespace Evolution.Bean
{
    /// <summary>
    /// Virtual empty hooks let subclasses override OnEnable and OnDisable safely.
    /// </summary>
    public abstract class BeanMonoBehaviour : MonoBehaviour
    {
        protected virtual void OnEnable()
        {
        }

        protected virtual void OnDisable()
        {
        }
    }
}
