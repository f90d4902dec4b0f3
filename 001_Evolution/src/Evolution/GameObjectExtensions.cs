using UnityEngine;

namespace Evolution
{
    public static class GameObjectExtensions
    {
        /// <summary>
        /// Ставит объекту слой с этим именем.
        /// </summary>
        public static void AssignLayerSelf(this GameObject inGameObject, string inLayerName)
        {
            inGameObject.layer = LayerMask.NameToLayer(inLayerName);
        }
    }
}
