using System;
using System.Collections.Generic;
using System.Linq;
using AlraLio.DeviceServices;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Config;

namespace WelroLio.Core.Device
{
    /// <summary>
    /// One colour per measurement of a device's measurement set, holding the measurement's spectral,
    /// L*a*b* and XYZ values. Each value's colour spec is the measurement condition (the device
    /// model, 45/0 reflectance or emissive, the UV filter of the illumination it was measured in:
    /// M0 UV included, M1 UV calibrated, M2 UV excluded) with the value's illuminant and observer
    /// (spectral values: its wavelength range). When a measurement holds colours of the requested
    /// condition (UV included or excluded), only those are taken. A colour is named by its measurement's
    /// number in the set (every colour of a saved palette needs a name: the fan deck keeps it as the swatch number).
    /// </summary>
    [InjectedSingleton]
    public class MeasurementSetToColorConverter : IMeasurementSetToColorConverter
    {
        private readonly IColorValueFactory _colorValueFactory;
        private readonly IColorSpecConverter _colorSpecConverter;

        public MeasurementSetToColorConverter(IColorValueFactory colorValueFactory, IColorSpecConverter colorSpecConverter)
        {
            _colorValueFactory = colorValueFactory;
            _colorSpecConverter = colorSpecConverter;
        }

        public IList<IColor> Convert(IXRMeasurementSetWrapper measurementSet, string modelNumber, bool isReflective, MeasurementUVFilters measurementCondition)
        {
            List<IColor> colors = new List<IColor>();
            for (int measurementIndex = 0; measurementIndex < measurementSet.NumberOfMeasurements; measurementIndex++)
            {
                using (IXRMeasurementWrapper measurement = measurementSet.GetMeasurement(measurementIndex))
                {
                    List<IXRMeasurementColorWrapper> measuredColors = Enumerable.Range(0, measurement.NumberOfColors).Select(measurement.GetColor).ToList();
                    List<IXRMeasurementColorWrapper> conditionColors = measuredColors.Where(measuredColor => IsOfCondition(measuredColor, measurementCondition)).ToList();

                    Color color = new Color { ObjectId = Guid.NewGuid().ToString().ToUpperInvariant(), Name = (measurementIndex + 1).ToString() };
                    foreach (IXRMeasurementColorWrapper measuredColor in conditionColors.Count > 0 ? conditionColors : measuredColors)
                    {
                        IColorValue colorValue = CreateColorValue(measuredColor, modelNumber, isReflective);
                        if (colorValue != null)
                        {
                            color.ColorValues.Add(colorValue);
                        }
                    }
                    measuredColors.ForEach(measuredColor => measuredColor.Dispose());

                    if (color.HasColorValues)
                    {
                        colors.Add(color);
                    }
                }
            }
            return colors;
        }

        private static bool IsOfCondition(IXRMeasurementColorWrapper measuredColor, MeasurementUVFilters measurementCondition)
        {
            switch (measurementCondition)
            {
                case MeasurementUVFilters.UVIncluded:
                    return measuredColor.IsM0Measurement;
                case MeasurementUVFilters.UVExcluded:
                    return measuredColor.IsM2Measurement;
                default:
                    return true;
            }
        }

        /// <summary>
        /// The value of a measured colour, or null for a colour space this does not read.
        /// </summary>
        private IColorValue CreateColorValue(IXRMeasurementColorWrapper measuredColor, string modelNumber, bool isReflective)
        {
            MeasurementUVFilters uvFilter = measuredColor.IsM0Measurement ? MeasurementUVFilters.UVIncluded
                : measuredColor.IsM2Measurement ? MeasurementUVFilters.UVExcluded : MeasurementUVFilters.UVCalibrated;
            IColorSpec conditionSpec = _colorSpecConverter.ConvertToDefaultSpec(modelNumber,
                isReflective ? MeasurementGeometries.FortyFiveZero : MeasurementGeometries.Unknown,
                isReflective ? SpecMeasurementTypes.Reflectance : SpecMeasurementTypes.Emissive,
                uvFilter, CalibrationStandards.Unknown, false);
            double[] values = measuredColor.NumericValues;

            switch ((measuredColor.ColorSpace ?? string.Empty).ToUpperInvariant())
            {
                case "SPECTRAL":
                    int[] range = measuredColor.SpectralRanges;
                    if (range.Length < 2 || values.Length < 2)
                    {
                        return null;
                    }
                    int firstWavelength = range[0];
                    int wavelengthIncrement = (range[1] - range[0]) / (values.Length - 1);
                    IColorValueSpectral spectral = _colorValueFactory.CreateSpectral(ColorValueGenerated.False,
                        _colorSpecConverter.ConvertToDefaultSpec(conditionSpec, firstWavelength, wavelengthIncrement), values, firstWavelength, wavelengthIncrement);
                    spectral.IsEmissive = !isReflective;
                    return spectral;
                case "LAB":
                case "CIELAB":
                    return values.Length < 3 ? null : _colorValueFactory.CreateLab(ColorValueGenerated.False, GetColorimetricSpec(conditionSpec, measuredColor), values[0], values[1], values[2]);
                case "XYZ":
                case "CIEXYZ":
                    return values.Length < 3 ? null : new ColorValueXyz(ColorValueGenerated.False, GetColorimetricSpec(conditionSpec, measuredColor), values[0], values[1], values[2]);
                default:
                    return null;
            }
        }

        private IColorSpec GetColorimetricSpec(IColorSpec conditionSpec, IXRMeasurementColorWrapper measuredColor)
        {
            return _colorSpecConverter.ConvertToDefaultSpec(conditionSpec, GetIlluminant(measuredColor.IlluminantName), GetObserver(measuredColor.Observer));
        }

        private static IlluminantTypes GetIlluminant(string illuminantName)
        {
            switch ((illuminantName ?? string.Empty).ToUpperInvariant())
            {
                case "A":
                    return IlluminantTypes.IlluminantA;
                case "C":
                    return IlluminantTypes.IlluminantC;
                case "D50":
                    return IlluminantTypes.IlluminantD50;
                case "D55":
                    return IlluminantTypes.IlluminantD55;
                case "D65":
                    return IlluminantTypes.IlluminantD65;
                case "D75":
                    return IlluminantTypes.IlluminantD75;
                case "F2":
                    return IlluminantTypes.Illuminant2F2;
                case "F7":
                    return IlluminantTypes.Illuminant2F7;
                default:
                    return IlluminantTypes.Unknown;
            }
        }

        private static ObserverTypes GetObserver(string observerName)
        {
            switch ((observerName ?? string.Empty).Replace("deg", string.Empty).Replace("°", string.Empty).Trim())
            {
                case "2":
                    return ObserverTypes.Observer2;
                case "10":
                    return ObserverTypes.Observer10;
                default:
                    return ObserverTypes.Unknown;
            }
        }
    }
}
