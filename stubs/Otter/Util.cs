// Stand-in for Otter's helpers: random numbers, distances, angles, points; Draw draws nothing.
using System;

namespace Otter
{
    public static class Rand
    {
        static readonly Random Random = new Random();

        public static int Int(int min, int max) => Random.Next(min, max);

        public static float Float(float min, float max) => min + Random.NextSingle() * (max - min);
    }

    public static class Util
    {
        public static float Distance(Entity a, Entity b) => MathF.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
    }

    public static class MathHelper
    {
        public static float ToRadians(float degrees) => degrees * MathF.PI / 180;

        public static float ToDegrees(float radians) => radians * 180 / MathF.PI;
    }

    public struct Point
    {
        public int X, Y;

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    public static class Draw
    {
        /// <summary>
        /// This stub draws nothing, unlike Otter, which draws the line on screen.
        /// </summary>
        public static void Line(float x1, float y1, float x2, float y2, Color color) { }
    }
}
