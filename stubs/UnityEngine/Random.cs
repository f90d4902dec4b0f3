// Stand-in for UnityEngine.Random: System.Random behind Unity's signatures (int Range excludes max).
using System;

namespace UnityEngine
{
    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>
        /// Lies in [0, 1) in this stub, since NextDouble never returns 1, unlike Unity, whose value
        /// includes 1.
        /// </summary>
        public static float value => (float)random.NextDouble();

        /// <summary>A turn by a random angle about a random axis.</summary>
        public static Quaternion rotation
        {
            get
            {
                double angle = random.NextDouble() * Math.PI, u = random.NextDouble() * 2 - 1, phi = random.NextDouble() * 2 * Math.PI;
                double r = Math.Sqrt(1 - u * u), s = Math.Sin(angle);
                return new Quaternion { x = (float)(r * Math.Cos(phi) * s), y = (float)(r * Math.Sin(phi) * s), z = (float)(u * s), w = (float)Math.Cos(angle) };
            }
        }

        public static int Range(int minInclusive, int maxExclusive) => maxExclusive <= minInclusive ? minInclusive : random.Next(minInclusive, maxExclusive);

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)random.NextDouble() * (maxInclusive - minInclusive);
    }
}
