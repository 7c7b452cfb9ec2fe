/*
 * Turns a 36-sample reflectance spectrum into XYZ by weighted sums with the filter for the chosen
 * condition, and turns XYZ into CIE L*a*b*; the spectrum overload of ToLab chains both steps. Both
 * methods need CMetryFilter.Initialize to have run first.
 */
using System;

namespace Colorimetry
{
    public class Converter
    {
        public static Lab ToLab(XYZ xyz)
        {
            double[] rS = new double[3];
            CMetryFilter filter = CMetryFilter.Get(xyz.ColorimetricCondition.Illuminant, xyz.ColorimetricCondition.Observer);
            for (int i = 0; i < 3; i++)
            {
                double R = 0;
                for (int j = 0; j < 36; j++)
                {
                    R += filter.Values[i, j];
                }
                // The row sum divided by N is the tristimulus value of a reflector with every
                // sample equal to 1, the reference white; for row 1 it is exactly 1, so rS[1] is Y
                // itself.
                R /= filter.N;
                rS[i] = xyz.Values[i] / R;
            }
            double[] f = new double[3];
            for (int i = 0; i < 3; i++)
            {
                // Example: rS 0.001 is below the threshold, so f is (0.9033 + 16) / 116 ≈ 0.1457,
                // which gives L ≈ 0.9.
                f[i] = rS[i] > 0.008856 ? Math.Pow(rS[i], 1.0 / 3.0) : (903.3 * rS[i] + 16.0) / 116.0;
            }
            double l = 116.0 * f[1] - 16.0;
            double a = 500.0 * (f[0] - f[1]);
            double b = 200.0 * (f[1] - f[2]);

            return new Lab(l,a,b, xyz.ColorimetricCondition);
        }

        public static Lab ToLab(ReflectanceSpectrum reflectanceSpectrum, ColorimetricCondition colorimetricCondition)
        {
            return ToLab(ToXYZ(reflectanceSpectrum, colorimetricCondition));
        }

        public static XYZ ToXYZ(ReflectanceSpectrum reflectanceSpectrum, ColorimetricCondition colorimetricCondition)
        {
            double[] values = new double[3];
            CMetryFilter filter = CMetryFilter.Get(colorimetricCondition.Illuminant, colorimetricCondition.Observer);
            for (int row = 0; row < 3; row++)
            {
                for (int col = 0; col < 36; col++)
                {
                    values[row] += reflectanceSpectrum.Values[col] * filter.Values[row,col];
                }
            }
            return new XYZ(values[0]/filter.N, values[1]/filter.N, values[2]/filter.N, colorimetricCondition);
        }
    }
}
