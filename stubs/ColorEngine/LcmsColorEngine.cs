// Stand-in for the product's native colour engine (not in the repo): the colour work its display, bridge and
// profile classes share, done over LittleCMS. Display colours go through LittleCMS's sRGB profile (every display
// counts as an sRGB display here), CMYK bridge colours through the bridge item's ICC profile, else through the CMYK
// profile Debian's libgs-common ships. Spectral colours are seen under the lighting's illuminant through 022
// Colorimetry (illuminants A, C, D50, D65; others as D50). A colour is out of gamut where the ΔE2000 of its round
// trip through the device space exceeds the tolerance's threshold.
using System;
using System.Collections.Generic;
using System.IO;
using Colorimetry;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;

namespace WelroLio.Core.Interop
{
    /// <summary>
    /// A LittleCMS transform between two profiles, on double buffers (Lab as is, RGB 0 - 1, CMYK 0 - 100).
    /// </summary>
    internal sealed class LcmsTransform
    {
        private readonly IntPtr _transform;
        private readonly int _outputChannels;

        public LcmsTransform(IntPtr input, IntPtr output, int outputChannels)
        {
            _outputChannels = outputChannels;
            _transform = Lcms2.cmsCreateTransform(input, Lcms2.cmsFormatterForColorspaceOfProfile(input, 0, 1),
                output, Lcms2.cmsFormatterForColorspaceOfProfile(output, 0, 1), Lcms2.IntentRelativeColorimetric, 0);
            if (_transform == IntPtr.Zero)
            {
                throw new InvalidOperationException("The colour engine could not build a transform.");
            }
        }

        public double[] Transform(double[] values)
        {
            double[] result = new double[_outputChannels];
            lock (this)
            {
                Lcms2.cmsDoTransform(_transform, values, result, 1);
            }
            return result;
        }
    }

    internal static class LcmsColorEngine
    {
        public const string DefaultCmykProfilePath = "/usr/share/color/icc/ghostscript/default_cmyk.icc";

        private static readonly object SyncRoot = new object();
        private static readonly Dictionary<string, LcmsTransform[]> CmykTransforms = new Dictionary<string, LcmsTransform[]>();
        private static LcmsTransform[] _srgbTransforms;

        /// <summary>
        /// The Lab (D50 white) of a colour under the lighting: from its spectral data where it has some, else from its
        /// Lab, sRGB/RGB or CMYK value; null when it has none of them.
        /// </summary>
        public static double[] GetLab(IColor color, IColorSpec lightingSpec)
        {
            IColorValueDictionary values = color.ColorValues;
            if (values.HasSpectral)
            {
                return GetLab(values.BestSpectral, lightingSpec);
            }
            if (values.HasD50Lab)
            {
                IColorValueLab lab = values.D50Lab;
                return new[] { lab.L, lab.A, lab.B };
            }
            if (values.HasRgb)
            {
                IColorValueRgb rgb = values.Rgb;
                return SrgbTransforms[1].Transform(new[] { rgb.R / 255, rgb.G / 255, rgb.B / 255 });
            }
            if (values.HasCmyk)
            {
                IColorValueCmyk cmyk = values.Cmyk;
                return GetCmykTransforms(null)[1].Transform(new[] { cmyk.C, cmyk.M, cmyk.Y, cmyk.K });
            }
            return null;
        }

        /// <summary>
        /// The display RGB of a Lab colour through sRGB (clipped to the display's range) and the Lab that RGB shows.
        /// </summary>
        public static DisplayRgb ToDisplayRgb(double[] lab, out double[] shownLab)
        {
            double[] rgb = SrgbTransforms[0].Transform(lab);
            for (int channel = 0; channel < 3; channel++)
            {
                rgb[channel] = Math.Min(Math.Max(rgb[channel], 0), 1);
            }
            shownLab = SrgbTransforms[1].Transform(rgb);
            return new DisplayRgb(ToByte(rgb[0]), ToByte(rgb[1]), ToByte(rgb[2]));
        }

        /// <summary>
        /// The CMYK (0 - 100) of a Lab colour through the profile (the default CMYK profile for null or a file that
        /// isn't there) and the Lab that CMYK reproduces.
        /// </summary>
        public static double[] ToCmyk(double[] lab, string profilePath, out double[] reproducedLab)
        {
            LcmsTransform[] transforms = GetCmykTransforms(profilePath);
            double[] cmyk = transforms[0].Transform(lab);
            for (int channel = 0; channel < 4; channel++)
            {
                cmyk[channel] = Math.Min(Math.Max(cmyk[channel], 0), 100);
            }
            reproducedLab = transforms[1].Transform(cmyk);
            return cmyk;
        }

        /// <summary>
        /// Whether the ΔE2000 (with the tolerance's factors) of the two colours exceeds the threshold; never without a
        /// tolerance.
        /// </summary>
        public static bool IsOutOfGamut(double[] lab, double[] reproducedLab, IDeltaETolerance tolerance, double threshold)
        {
            if (tolerance == null)
            {
                return false;
            }
            CmsCieLab lab1 = new CmsCieLab { L = lab[0], a = lab[1], b = lab[2] };
            CmsCieLab lab2 = new CmsCieLab { L = reproducedLab[0], a = reproducedLab[1], b = reproducedLab[2] };
            return Lcms2.cmsCIE2000DeltaE(ref lab1, ref lab2, tolerance.LConstant, tolerance.CConstant, tolerance.HConstant) > threshold;
        }

        private static byte ToByte(double value)
        {
            return (byte)Math.Round(value * 255);
        }

        /// <summary>Lab to sRGB, and sRGB to Lab.</summary>
        private static LcmsTransform[] SrgbTransforms
        {
            get
            {
                lock (SyncRoot)
                {
                    if (_srgbTransforms == null)
                    {
                        IntPtr lab = Lcms2.cmsCreateLab4Profile(IntPtr.Zero);
                        IntPtr srgb = Lcms2.cmsCreate_sRGBProfile();
                        _srgbTransforms = new[] { new LcmsTransform(lab, srgb, 3), new LcmsTransform(srgb, lab, 3) };
                    }
                    return _srgbTransforms;
                }
            }
        }

        /// <summary>Lab to CMYK, and CMYK to Lab, through the profile.</summary>
        private static LcmsTransform[] GetCmykTransforms(string profilePath)
        {
            string path = profilePath != null && File.Exists(profilePath) ? profilePath : DefaultCmykProfilePath;
            lock (SyncRoot)
            {
                LcmsTransform[] transforms;
                if (!CmykTransforms.TryGetValue(path, out transforms))
                {
                    IntPtr cmyk = Lcms2.cmsOpenProfileFromFile(path, "r");
                    if (cmyk == IntPtr.Zero)
                    {
                        throw new InvalidOperationException("The colour engine could not open the CMYK profile " + path);
                    }
                    IntPtr lab = Lcms2.cmsCreateLab4Profile(IntPtr.Zero);
                    transforms = new[] { new LcmsTransform(lab, cmyk, 4), new LcmsTransform(cmyk, lab, 3) };
                    CmykTransforms.Add(path, transforms);
                }
                return transforms;
            }
        }

        /// <summary>
        /// The Lab of reflectances under the lighting's illuminant and observer, resampled to the 36 bands (380 - 730 nm)
        /// Colorimetry weighs.
        /// </summary>
        private static double[] GetLab(IColorValueSpectral spectral, IColorSpec lightingSpec)
        {
            ColorValueProvider.InitializeColorimetry();
            ColorimetricCondition condition = new ColorimetricCondition(
                Illuminant.Get(GetIlluminantName(lightingSpec)), Observer.Get(lightingSpec != null && lightingSpec.Observer == ObserverTypes.Observer10 ? "10" : "2"));
            Lab lab = Converter.ToLab(new ReflectanceSpectrum(ColorValueProvider.ResampleReflectances(spectral)), condition);
            return new[] { lab.L, lab.a, lab.b };
        }

        private static string GetIlluminantName(IColorSpec lightingSpec)
        {
            switch (lightingSpec == null ? IlluminantTypes.IlluminantD50 : lightingSpec.IlluminantType)
            {
                case IlluminantTypes.IlluminantA:
                    return "A";
                case IlluminantTypes.IlluminantC:
                    return "C";
                case IlluminantTypes.IlluminantD65:
                    return "D65";
                default:
                    return "D50";
            }
        }
    }
}
