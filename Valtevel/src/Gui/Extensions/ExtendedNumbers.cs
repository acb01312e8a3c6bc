using System;

namespace Valtevel.Extensions
{
    /// <summary>
    /// Number helpers: rounding half away from zero (1.5 → 2, -1.5 → -2), min and max.
    /// </summary>
    public static class ExtendedNumbers
    {
        public static double Round(double value) => Math.Round(value, MidpointRounding.AwayFromZero);
        public static double Round(double value, int digits) => Math.Round(value, digits, MidpointRounding.AwayFromZero);
        public static double Min(double a, double b) => Math.Min(a, b);
        public static double Max(double a, double b) => Math.Max(a, b);
        public static int Min(this int a, int b) => Math.Min(a, b);
        public static int Max(this int a, int b) => Math.Max(a, b);
        public static float Min(this float a, float b) => Math.Min(a, b);
        public static float Max(this float a, float b) => Math.Max(a, b);
    }
}
