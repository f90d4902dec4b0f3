using Evolution.Managers;
using UnityEngine;

namespace Evolution.Bean
{
    /// <summary>
    /// A bean is attached to GrandManager while enabled and detached when disabled; subclasses
    /// that override OnEnable and OnDisable call the base versions to keep that.
    /// </summary>
    public abstract class BeanMonoBehaviour : MonoBehaviour
    {
        protected virtual void OnEnable()
        {
            GrandManager.attachBean(this);
        }

        protected virtual void OnDisable()
        {
            GrandManager.deattachBean(this);
        }
    }
}
