// Stand-in for UnityEngine.Time: a fixed 1/60 s a frame, so that runs repeat.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime => 1f / 60f;
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }
}
