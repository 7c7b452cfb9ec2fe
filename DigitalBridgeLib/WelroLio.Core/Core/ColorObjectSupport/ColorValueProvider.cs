using System;
using Colorimetry;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;

namespace WelroLio.Core.ColorObjectSupport
{
    /// <summary>
    /// An XYZ colour value: its three coordinates.
    /// </summary>
    public interface IColorValueXyz : IColorValue
    {
        double[] Coords { get; }
    }

    /// <summary>
    /// Takes a colour's XYZ or spectral value from its values, or works it out from the others.
    /// </summary>
    public interface IColorValueProvider
    {
        IColorValueXyz GetOrGenerateXyz(IColorValueDictionary colorValues);
        IColorValueSpectral GetOrGenerateBestSpectral(IColorValueDictionary colorValues);
    }

    /// <summary>
    /// An XYZ value, scaled so that a perfect white has Y 100.
    /// </summary>
    [Serializable]
    public class ColorValueXyz : ColorValueBase, IColorValueXyz
    {
        public ColorValueXyz(ColorValueGenerated generated, IColorSpec colorSpec, double x, double y, double z)
            : base(ColorSpaces.Xyz, generated, colorSpec, x, y, z)
        {
        }

        public double[] Coords { get { return (double[])Coordinates.Clone(); } }
        public override string[] CoordinateNames { get { return new[] { "X", "Y", "Z" }; } }
    }

    /// <summary>
    /// A colour's own XYZ value, else its XYZ under D50/2° computed (Colorimetry's weighting tables)
    /// from its best spectral value (reflectances, 380-730 nm; the ends held beyond the measured
    /// range) or from its D50 L*a*b*; null when it has none of them. The best spectral value is
    /// the colour's own (null when it has none: a spectrum can't be made from the other values).
    /// </summary>
    [InjectedSingleton]
    public class ColorValueProvider : IColorValueProvider
    {
        private const int FirstWavelength = 380;
        private const int WavelengthIncrement = 10;
        private const int BandCount = 36;

        private static readonly object FilterLock = new object();
        private static bool _isFilterInitialized;

        public IColorValueXyz GetOrGenerateXyz(IColorValueDictionary colorValues)
        {
            foreach (IColorValue colorValue in colorValues)
            {
                IColorValueXyz xyz = colorValue as IColorValueXyz;
                if (xyz != null)
                {
                    return xyz;
                }
            }

            ColorimetricCondition condition = GetD50Condition();
            IColorValueSpectral spectral = colorValues.BestSpectral;
            if (spectral != null && !spectral.IsEmissive)
            {
                XYZ xyz = Converter.ToXYZ(new ReflectanceSpectrum(ResampleReflectances(spectral)), condition);
                return CreateXyz(xyz.X, xyz.Y, xyz.Z);
            }

            IColorValueLab lab = colorValues.D50Lab;
            if (lab != null)
            {
                double[] white = GetWhitePoint(condition);
                double fy = (lab.L + 16.0) / 116.0;
                return CreateXyz(white[0] * InverseLabFunction(fy + lab.A / 500.0), white[1] * InverseLabFunction(fy),
                    white[2] * InverseLabFunction(fy - lab.B / 200.0));
            }
            return null;
        }

        public IColorValueSpectral GetOrGenerateBestSpectral(IColorValueDictionary colorValues)
        {
            return colorValues.BestSpectral;
        }

        private static IColorValueXyz CreateXyz(double x, double y, double z)
        {
            return new ColorValueXyz(ColorValueGenerated.True, ColorSpecListModel.DefaultD50ColorSpec, x * 100.0, y * 100.0, z * 100.0);
        }

        private static ColorimetricCondition GetD50Condition()
        {
            InitializeColorimetry();
            return new ColorimetricCondition(Illuminant.Get("D50"), Observer.Get("2"));
        }

        /// <summary>
        /// Reads Colorimetry's weighting tables, once (the colour engine's spectral colours use them too).
        /// </summary>
        internal static void InitializeColorimetry()
        {
            lock (FilterLock)
            {
                if (!_isFilterInitialized)
                {
                    CMetryFilter.Initialize();
                    _isFilterInitialized = true;
                }
            }
        }

        /// <summary>
        /// The white point (0..1) of the condition's weighting table.
        /// </summary>
        private static double[] GetWhitePoint(ColorimetricCondition condition)
        {
            CMetryFilter filter = CMetryFilter.Get(condition.Illuminant, condition.Observer);
            double[] white = new double[3];
            for (int row = 0; row < 3; row++)
            {
                for (int band = 0; band < BandCount; band++)
                {
                    white[row] += filter.Values[row, band];
                }
                white[row] /= filter.N;
            }
            return white;
        }

        private static double InverseLabFunction(double f)
        {
            return f > 6.0 / 29.0 ? f * f * f : (116.0 * f - 16.0) / 903.3;
        }

        /// <summary>
        /// The reflectances at 380, 390 .. 730 nm (the bands Colorimetry weighs), interpolated linearly; outside the
        /// measured range the nearest measured value; the first one throughout without a wavelength increment.
        /// </summary>
        internal static double[] ResampleReflectances(IColorValueSpectral spectral)
        {
            double[] reflectances = spectral.Reflectances;
            double[] values = new double[BandCount];
            for (int band = 0; band < BandCount; band++)
            {
                double position = (FirstWavelength + band * WavelengthIncrement - spectral.FirstWavelength) / (double)spectral.WavelengthIncrement;
                int index = (int)Math.Floor(position);
                if (index < 0 || spectral.WavelengthIncrement <= 0)
                {
                    values[band] = reflectances[0];
                }
                else if (index >= reflectances.Length - 1)
                {
                    values[band] = reflectances[reflectances.Length - 1];
                }
                else
                {
                    double fraction = position - index;
                    values[band] = reflectances[index] * (1 - fraction) + reflectances[index + 1] * fraction;
                }
            }
            return values;
        }
    }
}
