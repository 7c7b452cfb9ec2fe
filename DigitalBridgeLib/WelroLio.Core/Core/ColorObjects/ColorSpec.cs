using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WelroLio.Core.ColorObjects
{
    /// <summary>
    /// The conditions a colour value holds for: illuminant and observer, and the measurement
    /// condition (name, geometry, type, UV filter, calibration, net profiling, wavelength range).
    /// </summary>
    public interface IColorSpec
    {
        string Name { get; set; }
        IlluminantTypes IlluminantType { get; set; }
        ObserverTypes Observer { get; set; }
        MeasurementGeometries MeasurementGeometry { get; set; }
        SpecMeasurementTypes MeasurementType { get; set; }
        MeasurementUVFilters MeasurementUVFilter { get; set; }
        CalibrationStandards CalibrationStandard { get; set; }
        bool IsNetProfiled { get; set; }
        int FirstWavelength { get; set; }
        int WavelengthIncrement { get; set; }
        bool HasMeasurementWavelengthSet { get; }
        /// <summary>Whether the illuminant is a real one (colorimetric values are computed for it).</summary>
        bool IsTristimulusIlluminant { get; }
        /// <summary>Whether the spec describes spectral data (no illuminant).</summary>
        bool IsSpectralIlluminant { get; }
        IAttributeDictionary Attributes { get; }
        /// <summary>The text that identifies the spec in a colour value key.</summary>
        string Key { get; }
        /// <summary>Compares the illuminant and observer, and with compareMeasurementCondition also the measurement condition.</summary>
        bool Equals(IColorSpec other, bool compareMeasurementCondition);
    }

    [Serializable]
    public class ColorSpec : IColorSpec
    {
        private readonly AttributeDictionary _attributes = new AttributeDictionary();

        public ColorSpec()
        {
        }

        public ColorSpec(string name)
        {
            Name = name;
        }

        public ColorSpec(IlluminantTypes illuminantType, ObserverTypes observer)
        {
            IlluminantType = illuminantType;
            Observer = observer;
        }

        public string Name { get; set; }
        public IlluminantTypes IlluminantType { get; set; }
        public ObserverTypes Observer { get; set; }
        public MeasurementGeometries MeasurementGeometry { get; set; }
        public SpecMeasurementTypes MeasurementType { get; set; }
        public MeasurementUVFilters MeasurementUVFilter { get; set; }
        public CalibrationStandards CalibrationStandard { get; set; }
        public bool IsNetProfiled { get; set; }
        public int FirstWavelength { get; set; }
        public int WavelengthIncrement { get; set; }

        public bool HasMeasurementWavelengthSet
        {
            get { return WavelengthIncrement > 0; }
        }

        public bool IsTristimulusIlluminant
        {
            get
            {
                return IlluminantType != IlluminantTypes.Unknown && IlluminantType != IlluminantTypes.None
                       && IlluminantType != IlluminantTypes.NotApplicable;
            }
        }

        public bool IsSpectralIlluminant
        {
            get { return !IsTristimulusIlluminant; }
        }

        public IAttributeDictionary Attributes
        {
            get { return _attributes; }
        }

        public string Key
        {
            get
            {
                return new StringBuilder()
                    .Append(Name).Append('|').Append(IlluminantType).Append('/').Append(Observer).Append('|')
                    .Append(MeasurementGeometry).Append('|').Append(MeasurementType).Append('|').Append(MeasurementUVFilter).Append('|')
                    .Append(CalibrationStandard).Append('|').Append(IsNetProfiled).Append('|')
                    .Append(FirstWavelength).Append('+').Append(WavelengthIncrement)
                    .ToString();
            }
        }

        public bool Equals(IColorSpec other, bool compareMeasurementCondition)
        {
            if (other == null || other.IlluminantType != IlluminantType || other.Observer != Observer)
            {
                return false;
            }
            return !compareMeasurementCondition
                   || (string.Equals(other.Name, Name) && other.MeasurementGeometry == MeasurementGeometry
                       && other.MeasurementType == MeasurementType && other.MeasurementUVFilter == MeasurementUVFilter
                       && other.CalibrationStandard == CalibrationStandard && other.IsNetProfiled == IsNetProfiled);
        }

        public override string ToString()
        {
            return Name ?? string.Format("{0}/{1}", IlluminantType, Observer);
        }
    }

    /// <summary>
    /// The colour specs the application offers (lighting choices); the defaults are D50/2° for Lab
    /// and Lch, D65/2° for sRGB and HTML, and the CMYK spec.
    /// </summary>
    public interface IColorSpecListModel
    {
        IList<IColorSpec> ColorSpecs { get; }
        /// <summary>The spec with the name, or null.</summary>
        IColorSpec FindColorSpecNamed(string name);
    }

    [WelroLio.Core.Config.InjectedSingleton]
    public class ColorSpecListModel : IColorSpecListModel
    {
        public static readonly IColorSpec DefaultD50ColorSpec = new ColorSpec(IlluminantTypes.IlluminantD50, ObserverTypes.Observer2) { Name = "D50/2" };
        public static readonly IColorSpec DefaultD65ColorSpec = new ColorSpec(IlluminantTypes.IlluminantD65, ObserverTypes.Observer2) { Name = "D65/2" };
        public static readonly IColorSpec DefaultD6510ColorSpec = new ColorSpec(IlluminantTypes.IlluminantD65, ObserverTypes.Observer10) { Name = "D65/10" };
        public static readonly IColorSpec DefaultSrgbColorSpec = new ColorSpec(IlluminantTypes.IlluminantD65, ObserverTypes.Observer2) { Name = "sRGB" };
        public static readonly IColorSpec DefaultCmykColorSpec = new ColorSpec(IlluminantTypes.NotApplicable, ObserverTypes.None) { Name = "CMYK" };

        private readonly List<IColorSpec> _colorSpecs = new List<IColorSpec>
        {
            DefaultD50ColorSpec,
            DefaultD65ColorSpec,
            DefaultD6510ColorSpec
        };

        public IList<IColorSpec> ColorSpecs
        {
            get { return _colorSpecs; }
        }

        public IColorSpec FindColorSpecNamed(string name)
        {
            return _colorSpecs.FirstOrDefault(spec => spec.Name == name);
        }
    }
}
