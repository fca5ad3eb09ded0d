using System;
using System.Drawing;

namespace VelriFen.UI.Utils
{
    /// <summary>
    /// Colour arithmetic in the HLS (hue, lightness, saturation) model.
    /// </summary>
    public class HLSRGB
    {
        /// <summary>
        /// Share of the lightness distance that DimColor moves toward dimColor.
        /// </summary>
        private const double DimFactor = 0.15;

        private HLSRGB() { }

        /// <summary>
        /// Returns the colour of the unlit LEDs for the background colour: the hue and saturation of
        /// color, its lightness moved 15% of the way toward the lightness of dimColor, and the alpha
        /// of color. For example, Black toward DimGray gives (16, 16, 16).
        /// </summary>
        public static Color DimColor(Color color, Color dimColor)
        {
            // Color.GetHue, GetSaturation and GetBrightness are the HLS hue (degrees),
            // saturation and lightness.
            double hue = color.GetHue();
            double saturation = color.GetSaturation();
            double lightness = color.GetBrightness();
            lightness += (dimColor.GetBrightness() - lightness) * DimFactor;

            double r, g, b;
            HlsToRgb(hue, lightness, saturation, out r, out g, out b);
            return Color.FromArgb(color.A, ToByte(r), ToByte(g), ToByte(b));
        }

        /// <summary>
        /// Converts HLS (hue in degrees, lightness and saturation in 0..1) to RGB channels in 0..1.
        /// </summary>
        private static void HlsToRgb(double hue, double lightness, double saturation,
            out double r, out double g, out double b)
        {
            if (saturation <= 0)
            {
                r = g = b = lightness;
                return;
            }

            var q = lightness < 0.5 ?
                lightness * (1 + saturation) :
                lightness + saturation - lightness * saturation;
            var p = 2 * lightness - q;
            var h = hue / 360.0;
            r = HueToChannel(p, q, h + 1.0 / 3.0);
            g = HueToChannel(p, q, h);
            b = HueToChannel(p, q, h - 1.0 / 3.0);
        }

        private static double HueToChannel(double p, double q, double t)
        {
            if (t < 0)
            {
                t += 1;
            }
            if (t > 1)
            {
                t -= 1;
            }

            if (t < 1.0 / 6.0)
            {
                return p + (q - p) * 6 * t;
            }
            if (t < 0.5)
            {
                return q;
            }
            if (t < 2.0 / 3.0)
            {
                return p + (q - p) * (2.0 / 3.0 - t) * 6;
            }
            return p;
        }

        private static int ToByte(double channel)
        {
            var value = Math.Round(channel * 255, MidpointRounding.AwayFromZero);
            return (int)Math.Max(0, Math.Min(255, value));
        }
    }
}
