// Stand-in for DPSF's helper and random number classes (outside library, not served by any registry): random vectors, colours and ranges.
using System;
using Microsoft.Xna.Framework;

namespace DPSF
{
    /// <summary>A Random with a float range.</summary>
    public class RandomNumbers : Random
    {
        /// <summary>A float from min (inclusive) to max (exclusive).</summary>
        public float Between(float min, float max)
        {
            return min + (float)NextDouble() * (max - min);
        }
    }

    public static class DPSFHelper
    {
        private static readonly Random Random = new Random();

        /// <summary>A unit vector pointing in a random direction (uniform on the sphere).</summary>
        public static Vector3 RandomNormalizedVector()
        {
            float z = (float)(Random.NextDouble() * 2 - 1);
            float angle = (float)(Random.NextDouble() * MathHelper.TwoPi);
            float r = (float)Math.Sqrt(1 - z * z);
            return new Vector3(r * (float)Math.Cos(angle), r * (float)Math.Sin(angle), z);
        }

        /// <summary>An opaque colour with random red, green and blue.</summary>
        public static Color RandomColor()
        {
            return new Color(Random.Next(256), Random.Next(256), Random.Next(256));
        }
    }
}
