// Stand-in for UnityEngine.Mathf: the members the game calls.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Clamp01(float value) => value < 0f ? 0f : value > 1f ? 1f : value;
        public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);
    }
}
