// Stand-in for UnityEngine.Input: no device; the pointer rests where the player last put it (world units),
// and a key is released when the player says so (it reads as released for that one frame).
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27,
    }

    public static class Input
    {
        private static KeyCode released;
        private static int releasedFrame = -1;

        public static Vector3 mousePosition { get; set; }

        /// <summary>The player releases a key; the next frame reads it (not a Unity API).</summary>
        public static void ReleaseKey(KeyCode key)
        {
            released = key;
            releasedFrame = Time.frameCount + 1;
        }

        public static bool GetKeyUp(KeyCode key) => key == released && Time.frameCount == releasedFrame;

        internal static void Reset()
        {
            releasedFrame = -1;
            mousePosition = Vector3.zero;
        }
    }
}
