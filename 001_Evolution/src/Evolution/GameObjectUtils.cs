using UnityEngine;

namespace Evolution
{
    /// <summary>
    /// setActiveTrue returns the object it activated, so its result can be chained.
    /// </summary>
    public class GameObjectUtils
    {
        public static GameObject setActiveTrue(GameObject gameObject)
        {
            gameObject.SetActive(true);
            return gameObject;
        }
    }
}
