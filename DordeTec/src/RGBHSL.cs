using System;
using System.Drawing;

namespace DordeTec
{
    /// <summary>
    /// Colour helper working in hue, saturation and lightness.
    /// </summary>
    public static class RGBHSL
    {
        /// <summary>
        /// Multiplies the lightness by factor, kept within 0..1, so 2 makes a dark grey twice as
        /// light and 0.5 halves it; hue, saturation and alpha stay.
        /// </summary>
        public static Color ModifyBrightness(Color c, double factor)
        {
            double h = c.GetHue() / 360.0, s = c.GetSaturation();
            double l = Math.Min(1.0, Math.Max(0.0, c.GetBrightness() * factor));
            double q = l < 0.5 ? l * (1 + s) : l + s - l * s;
            double p = 2 * l - q;
            return Color.FromArgb(c.A, channel(p, q, h + 1.0 / 3), channel(p, q, h), channel(p, q, h - 1.0 / 3));
        }

        private static int channel(double p, double q, double t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            double v = t < 1.0 / 6 ? p + (q - p) * 6 * t : t < 0.5 ? q : t < 2.0 / 3 ? p + (q - p) * (2.0 / 3 - t) * 6 : p;
            return (int)Math.Round(v * 255);
        }
    }
}
