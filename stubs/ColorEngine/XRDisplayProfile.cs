// Stand-in for the product's native display-profile engine (not in the repo): builds a matrix/tone-curve ICC display
// profile with LittleCMS from the XYZ measured for the display targets of PrismWrapper (white, black, then the red,
// green and blue ramps, in that order) and writes it to the file.
using System;
using System.Collections.Generic;

namespace WelroLio.Core.Interop
{
    /// <summary>
    /// A display ICC profile built from measured display colours and written to a file, kept until disposed. Fewer
    /// measurements than targets, or a channel that measures no brighter than black, give
    /// InteropObjectCreationException (its callers' failure path).
    /// </summary>
    public class XRDisplayProfile : IDisposable
    {
        private static readonly CmsCiexyY D65WhitePoint = new CmsCiexyY { x = 0.3127, y = 0.3290, Y = 1 };

        public XRDisplayProfile(IList<IXRColor> colors, string filePath, XRProfileDisplayParams profileParams)
        {
            int levelCount = PrismWrapper.TargetLevels.Length;
            if (colors.Count < 2 + 3 * levelCount)
            {
                throw new InteropObjectCreationException("A display profile needs a measurement of each display target.");
            }
            double[] black = colors[1].Coords;
            CmsCiexyY whitePoint = profileParams.UseNativeWhitePoint ? ToxyY(colors[0].Coords) : D65WhitePoint;
            CmsCiexyY[] primaries = new CmsCiexyY[3];
            IntPtr[] curves = new IntPtr[3];
            try
            {
                for (int channel = 0; channel < 3; channel++)
                {
                    double[] full = colors[2 + channel * levelCount + levelCount - 1].Coords;
                    double range = full[1] - black[1];
                    if (range <= 0)
                    {
                        throw new InteropObjectCreationException("A display channel measured no brighter than black.");
                    }
                    primaries[channel] = ToxyY(new[] { full[0] - black[0], full[1] - black[1], full[2] - black[2] });
                    float[] curve = new float[levelCount + 1];
                    for (int level = 0; level < levelCount; level++)
                    {
                        double relativeY = (colors[2 + channel * levelCount + level].Coords[1] - black[1]) / range;
                        curve[level + 1] = (float)Math.Min(Math.Max(relativeY, curve[level]), 1);
                    }
                    curves[channel] = Lcms2.cmsBuildTabulatedToneCurveFloat(IntPtr.Zero, (uint)curve.Length, curve);
                }
                IntPtr profile = Lcms2.cmsCreateRGBProfile(ref whitePoint, primaries, curves);
                if (profile == IntPtr.Zero)
                {
                    throw new InteropObjectCreationException("The display profile could not be built from the measurements.");
                }
                bool isSaved = Lcms2.cmsSaveProfileToFile(profile, filePath) != 0;
                Lcms2.cmsCloseProfile(profile);
                if (!isSaved)
                {
                    throw new InteropObjectCreationException("The display profile could not be written to " + filePath);
                }
            }
            finally
            {
                foreach (IntPtr curve in curves)
                {
                    if (curve != IntPtr.Zero)
                    {
                        Lcms2.cmsFreeToneCurve(curve);
                    }
                }
            }
        }

        private static CmsCiexyY ToxyY(double[] xyz)
        {
            double sum = xyz[0] + xyz[1] + xyz[2];
            return new CmsCiexyY { x = xyz[0] / sum, y = xyz[1] / sum, Y = 1 };
        }

        public void Dispose()
        {
        }
    }
}
