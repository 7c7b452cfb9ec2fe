/*
 * Converts color coordinates between Adobe's normalized 0..1 form and the usual scales by simple
 * linear maps: L 0..100, a and b -128..127, hue 0..360, RGB 0..255 and CMYK 0..100. The class is
 * stateless. Its convert-to methods are the inverses that export uses. Apart from the L ceiling in
 * GetAdobeValuesFromLab, no value is clamped or rounded.
 */
using System;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;

namespace FileBasePlugin.Core.Utility
{
    [InjectedSingleton]
    public class AdobeColorUtility : IAdobeColorUtility
    {
        #region Lab / Lch

        /// <summary>
        /// Example: (0.5, 0.5, 0.5) gives L 50, a 127.5 - 128 = -0.5, b -0.5.
        /// </summary>
        public double[] GetLabFromAdobeValues(double l, double a, double b)
        {
            var l2 = l * 100;
            var a2 = (a * 255) - 128;
            var b2 = (b * 255) - 128;
            return new[] { l2, a2, b2 };
        }

        /// <summary>
        /// Reads the array in reverse order. Index 2 gives L, index 1 gives chroma with the same
        /// -128 offset as a and b, and index 0 gives hue. Example: [0.25, 0.6, 0.4] becomes L 40, C
        /// 25, h 90.
        /// </summary>
        public double[] GetLchValuesFromAdobe(double[] colorCoordinates)
        {
            var l = colorCoordinates[2] * 100;
            var c = (colorCoordinates[1] * 255) - 128;
            var h = colorCoordinates[0] * 360;
            return new[] { l, c, h };
        }

        #endregion

        #region Rgb

        public double[] GetRgbFromAdobeValues(double r, double g, double b)
        {
            return new[] { 255 * r, 255 * g, 255 * b };
        }

        #endregion

        #region Cmyk
        public double[] GetCmykValuesFromAdobe(double cyan, double magenta, double yellow, double black)
        {
            return new[] { cyan * 100, magenta * 100, yellow * 100, black * 100 };
        }

        public double[] GetCmykValuesFromAdobe(double[] cmykValues)
        {
            return GetCmykValuesFromAdobe(cmykValues[0], cmykValues[1], cmykValues[2], cmykValues[3]);
        }
        #endregion



        #region Convert To Adobe

        /// <summary>
        /// L is capped at 1.0 for values above 100, while a and b are not limited. Example: L 50, a
        /// 0 becomes 0.5 and 128/255 ≈ 0.502.
        /// </summary>
        public double[] GetAdobeValuesFromLab(double l, double a, double b)
        {
            var l2 = Math.Min(l / 100.0, 1.0);
            var a2 = (a + 128) / 255;
            var b2 = (b + 128) / 255;
            return new double[] { l2, a2, b2 };
        }

        public double[] GetAdobeValuesFromRgb(double r, double g, double b)
        {
            var r2 = r / 255;
            var g2 = g / 255;
            var b2 = b / 255;
            return new[] { r2, g2, b2 };
        }

        public double[] GetAdobeValuesFromCmyk(double c, double m, double y, double k)
        {
            var c2 = c / 100;
            var m2 = m / 100;
            var y2 = y / 100;
            var k2 = k / 100;
            return new[] { c2, m2, y2, k2 };
        }


        #endregion
    }
}
