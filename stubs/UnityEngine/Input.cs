// Stand-in for UnityEngine.Input: no device; the pointer rests at the origin.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition => Vector3.zero;
    }
}
