using System;
using System.Drawing;
using System.Globalization;

namespace Valtevel.Extensions
{
    /// <summary>
    /// Colour model conversions. Hue is in degrees (taken modulo 360); saturation, value,
    /// lightness and the CMYK parts are percentages (0..100) in the int overloads and fractions
    /// (0..1) in HsbToRgb.
    /// </summary>
    public static class ExtendedColor
    {
        /// <summary>
        /// HSB (= HSV) with saturation and brightness as fractions.
        /// </summary>
        public static Color HsbToRgb(float hue, float saturation, float brightness)
        {
            double h = ((hue % 360) + 360) % 360 / 60.0;
            double s = Math.Max(0, Math.Min(1, saturation)), v = Math.Max(0, Math.Min(1, brightness));
            int sector = (int)Math.Floor(h) % 6;
            double f = h - Math.Floor(h);
            double p = v * (1 - s), q = v * (1 - f * s), t = v * (1 - (1 - f) * s);
            double r, g, b;
            switch (sector)
            {
                case 0: r = v; g = t; b = p; break;
                case 1: r = q; g = v; b = p; break;
                case 2: r = p; g = v; b = t; break;
                case 3: r = p; g = q; b = v; break;
                case 4: r = t; g = p; b = v; break;
                default: r = v; g = p; b = q; break;
            }
            return Color.FromArgb(ToByte(r), ToByte(g), ToByte(b));
        }

        public static Color HsvToRgb(int hue, int saturation, int value) => HsbToRgb(hue, saturation / 100f, value / 100f);

        public static Color HslToRgb(int hue, int saturation, int lightness)
        {
            double s = saturation / 100.0, l = lightness / 100.0;
            double v = l + s * Math.Min(l, 1 - l);
            double sv = v == 0 ? 0 : 2 * (1 - l / v);
            return HsbToRgb(hue, (float)sv, (float)v);
        }

        public static Color CmykToRgb(int cyan, int magenta, int yellow, int key)
        {
            double k = 1 - key / 100.0;
            return Color.FromArgb(ToByte((1 - cyan / 100.0) * k), ToByte((1 - magenta / 100.0) * k), ToByte((1 - yellow / 100.0) * k));
        }

        /// <summary>
        /// "#RRGGBB" or "#RRGGBBAA" (the '#' may be left out).
        /// </summary>
        public static Color HexToRgb(string hex)
        {
            hex = hex.Trim().TrimStart('#');
            int Part(int i) => int.Parse(hex.Substring(i, 2), NumberStyles.HexNumber);
            int alpha = hex.Length >= 8 ? Part(6) : 255;
            return Color.FromArgb(alpha, Part(0), Part(2), Part(4));
        }

        public static Color ChangeA(this Color color, int alpha) => Color.FromArgb(Math.Max(0, Math.Min(255, alpha)), color);

        public static int GetHsvSaturation(this Color color)
        {
            int max = Math.Max(color.R, Math.Max(color.G, color.B)), min = Math.Min(color.R, Math.Min(color.G, color.B));
            return max == 0 ? 0 : (int)Math.Round(100.0 * (max - min) / max, MidpointRounding.AwayFromZero);
        }

        public static int GetHsvValue(this Color color) =>
            (int)Math.Round(100.0 * Math.Max(color.R, Math.Max(color.G, color.B)) / 255, MidpointRounding.AwayFromZero);

        public static int GetCmykKey(this Color color) =>
            (int)Math.Round(100 * (1 - Math.Max(color.R, Math.Max(color.G, color.B)) / 255.0), MidpointRounding.AwayFromZero);

        public static int GetCmykCyan(this Color color) => CmykPart(color, color.R);
        public static int GetCmykMagenta(this Color color) => CmykPart(color, color.G);
        public static int GetCmykYellow(this Color color) => CmykPart(color, color.B);

        private static int CmykPart(Color color, byte part)
        {
            double k = 1 - Math.Max(color.R, Math.Max(color.G, color.B)) / 255.0;
            return k >= 1 ? 0 : (int)Math.Round(100 * (1 - part / 255.0 - k) / (1 - k), MidpointRounding.AwayFromZero);
        }

        private static int ToByte(double fraction) => (int)Math.Round(Math.Max(0, Math.Min(1, fraction)) * 255, MidpointRounding.AwayFromZero);
    }
}
