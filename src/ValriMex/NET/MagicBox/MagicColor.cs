/*
 * Colour helpers that clamp channels, shift colours and convert the 0..240 HSL scale to RGB. Every
 * channel produced passes through GetRightColorValue. Out-of-range offsets therefore saturate at 0
 * or 255 instead of making Color.FromArgb throw.
 */
using System;
using System.Drawing;

namespace ValriMex.NET.MagicBox
{
    /// <summary>
    /// 颜色工具
    /// </summary>
    static class MagicColor
    {
        /// <summary>
        /// 把颜色分量限制在 0..255 之内
        /// </summary>
        public static int GetRightColorValue(int v)
        {
            return Math.Max(0, Math.Min(255, v));
        }

        /// <summary>
        /// 灰度，权重与 MagicImageBox.GrayIt 相同
        /// </summary>
        public static int Gray(Color c)
        {
            // The weights sum to 65536, so shifting by 16 gives a weighted average in 0..255, and
            // white stays 255.
            return (c.B * 7209 + c.G * 38666 + c.R * 19661) >> 16;
        }

        /// <summary>
        /// R、G、B 各自偏移 d，保留原来的 alpha
        /// </summary>
        public static Color ColorDrift(Color c, int d)
        {
            return ColorDrift(c, d, c.A);
        }

        public static Color ColorDrift(Color c, int d, int alpha)
        {
            // Example: 200,200,200 drifted by 80 gives 255,255,255.
            return Color.FromArgb(GetRightColorValue(alpha), GetRightColorValue(c.R + d), GetRightColorValue(c.G + d), GetRightColorValue(c.B + d));
        }

        /// <summary>
        /// 色调、饱和度、亮度都按 0..240 计（与 Color.GetHue/GetSaturation/GetBrightness 同为 HSL），
        /// 转回 RGB 颜色
        /// </summary>
        public static Color HSB2RGB(int h, int s, int b)
        {
            // Hue wraps rather than clamping: -20 becomes 220 and 250 becomes 10.
            double hue = (h % 240 + 240) % 240 / 240.0;
            double sat = Math.Max(0, Math.Min(240, s)) / 240.0;
            double lum = Math.Max(0, Math.Min(240, b)) / 240.0;
            if (sat == 0)
            {
                int gray = GetRightColorValue((int)Math.Round(lum * 255));
                return Color.FromArgb(gray, gray, gray);
            }
            // Example: h 0, s 240, b 120 gives lum 0.5 and sat 1, so q is 1 and p is 0. Red reads
            // t 1/3 and gets 255, while green (t 0) and blue (t 2/3) get 0, giving pure red.
            double q = lum < 0.5 ? lum * (1 + sat) : lum + sat - lum * sat;
            double p = 2 * lum - q;
            return Color.FromArgb(HueToValue(p, q, hue + 1.0 / 3), HueToValue(p, q, hue), HueToValue(p, q, hue - 1.0 / 3));
        }

        private static int HueToValue(double p, double q, double t)
        {
            // Brings the shifted hue back into 0..1 before its segment is chosen.
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            double v;
            if (t < 1.0 / 6) v = p + (q - p) * 6 * t;
            else if (t < 0.5) v = q;
            else if (t < 2.0 / 3) v = p + (q - p) * (2.0 / 3 - t) * 6;
            else v = p;
            return GetRightColorValue((int)Math.Round(v * 255));
        }
    }
}
