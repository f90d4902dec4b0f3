// Stand-in for UnityEngine.Input: no device; the pointer rests where the player last put it (world units).
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
    }
}
