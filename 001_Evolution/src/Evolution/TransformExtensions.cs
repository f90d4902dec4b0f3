using UnityEngine;

namespace Evolution
{
    public static class TransformExtensions
    {
        /// <summary>
        /// Где сейчас перетаскиваемый объект: точка указателя в мире (на плоскости z = 0).
        /// </summary>
        public static Vector3 GetDragPos(this Transform inTransform)
        {
            Vector3 pointer = Input.mousePosition;
            return new Vector3(pointer.x, pointer.y, 0f);
        }
    }
}
