using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;

namespace WelroLio.Core.ColorObjectSupport
{
    /// <summary>
    /// Makes colour specs; equal specs come back as one shared instance.
    /// </summary>
    public interface IColorSpecConverter
    {
        /// <summary>A spectral spec of the default measurement condition.</summary>
        IColorSpec ConvertToDefaultSpec(int firstWavelength, int wavelengthIncrement);
        /// <summary>The spectral spec of the measurement condition of colorSpec.</summary>
        IColorSpec ConvertToDefaultSpec(IColorSpec colorSpec, int firstWavelength, int wavelengthIncrement);
        /// <summary>The spec of the measurement condition of colorSpec under an illuminant and observer.</summary>
        IColorSpec ConvertToDefaultSpec(IColorSpec colorSpec, IlluminantTypes illuminantType, ObserverTypes observer);
        /// <summary>The spec of a measurement condition (no illuminant).</summary>
        IColorSpec ConvertToDefaultSpec(string name, MeasurementGeometries geometry, SpecMeasurementTypes measurementType,
            MeasurementUVFilters uvFilter, CalibrationStandards calibrationStandard, bool isNetProfiled);
    }

    [InjectedSingleton]
    public class ColorSpecConverter : IColorSpecConverter
    {
        private readonly Dictionary<string, IColorSpec> _specs = new Dictionary<string, IColorSpec>();

        public IColorSpec ConvertToDefaultSpec(int firstWavelength, int wavelengthIncrement)
        {
            return GetShared(new ColorSpec(IlluminantTypes.NotApplicable, ObserverTypes.None)
            {
                FirstWavelength = firstWavelength,
                WavelengthIncrement = wavelengthIncrement
            });
        }

        public IColorSpec ConvertToDefaultSpec(IColorSpec colorSpec, int firstWavelength, int wavelengthIncrement)
        {
            ColorSpec spec = CopyMeasurementCondition(colorSpec);
            spec.IlluminantType = IlluminantTypes.NotApplicable;
            spec.Observer = ObserverTypes.None;
            spec.FirstWavelength = firstWavelength;
            spec.WavelengthIncrement = wavelengthIncrement;
            return GetShared(spec);
        }

        public IColorSpec ConvertToDefaultSpec(IColorSpec colorSpec, IlluminantTypes illuminantType, ObserverTypes observer)
        {
            ColorSpec spec = CopyMeasurementCondition(colorSpec);
            spec.IlluminantType = illuminantType;
            spec.Observer = observer;
            return GetShared(spec);
        }

        public IColorSpec ConvertToDefaultSpec(string name, MeasurementGeometries geometry, SpecMeasurementTypes measurementType,
            MeasurementUVFilters uvFilter, CalibrationStandards calibrationStandard, bool isNetProfiled)
        {
            return GetShared(new ColorSpec(name)
            {
                IlluminantType = IlluminantTypes.NotApplicable,
                Observer = ObserverTypes.None,
                MeasurementGeometry = geometry,
                MeasurementType = measurementType,
                MeasurementUVFilter = uvFilter,
                CalibrationStandard = calibrationStandard,
                IsNetProfiled = isNetProfiled
            });
        }

        private static ColorSpec CopyMeasurementCondition(IColorSpec colorSpec)
        {
            return new ColorSpec(colorSpec.Name)
            {
                MeasurementGeometry = colorSpec.MeasurementGeometry,
                MeasurementType = colorSpec.MeasurementType,
                MeasurementUVFilter = colorSpec.MeasurementUVFilter,
                CalibrationStandard = colorSpec.CalibrationStandard,
                IsNetProfiled = colorSpec.IsNetProfiled
            };
        }

        private IColorSpec GetShared(IColorSpec spec)
        {
            lock (_specs)
            {
                IColorSpec shared;
                if (!_specs.TryGetValue(spec.Key, out shared))
                {
                    shared = spec;
                    _specs.Add(spec.Key, spec);
                }
                return shared;
            }
        }
    }

    public interface IColorValueUtility
    {
        /// <summary>When the palette has none, sets its measurement conditions from the UV filters of its colours' values.</summary>
        void EnsureMeasurementConditionsSet(IPalette palette);
        /// <summary>A new dictionary wavelength → reflectance.</summary>
        IDictionary<int, double> GetReflectancesAsDictionary(IColorValueSpectral spectral);
        /// <summary>Reads a wavelength → reflectance dictionary back into first wavelength, increment and values.</summary>
        void GetReflectancesFromDictionary(IDictionary<int, double> spectralValues, out int firstWavelength, out int wavelengthIncrement, out double[] reflectances);
    }

    [InjectedSingleton]
    public class ColorValueUtility : IColorValueUtility
    {
        public void EnsureMeasurementConditionsSet(IPalette palette)
        {
            if (palette.HasMeasurementConditions)
            {
                return;
            }
            palette.MeasurementConditions = palette.Colors
                .SelectMany(color => new[] { color }.Concat(color.Tints))
                .SelectMany(color => color.ColorValues)
                .Where(value => value.ColorSpec != null)
                .Select(value => value.ColorSpec.MeasurementUVFilter)
                .Distinct()
                .ToList();
        }

        public IDictionary<int, double> GetReflectancesAsDictionary(IColorValueSpectral spectral)
        {
            SortedDictionary<int, double> values = new SortedDictionary<int, double>();
            for (int index = 0; index < spectral.Reflectances.Length; index++)
            {
                values.Add(spectral.FirstWavelength + index * spectral.WavelengthIncrement, spectral.Reflectances[index]);
            }
            return values;
        }

        public void GetReflectancesFromDictionary(IDictionary<int, double> spectralValues, out int firstWavelength, out int wavelengthIncrement, out double[] reflectances)
        {
            int[] wavelengths = spectralValues.Keys.OrderBy(wavelength => wavelength).ToArray();
            firstWavelength = wavelengths[0];
            wavelengthIncrement = wavelengths.Length > 1 ? wavelengths[1] - wavelengths[0] : 0;
            reflectances = wavelengths.Select(wavelength => spectralValues[wavelength]).ToArray();
        }
    }

    public interface IColorObjectNameCleaner
    {
        /// <summary>The palette's name without characters a file name cannot hold.</summary>
        string GetCleanShortName(IPalette palette);
    }

    [InjectedSingleton]
    public class ColorObjectNameCleaner : IColorObjectNameCleaner
    {
        public string GetCleanShortName(IPalette palette)
        {
            if (palette.Name == null)
            {
                return null;
            }
            char[] invalidChars = Path.GetInvalidFileNameChars();
            return new string(palette.Name.Where(c => !invalidChars.Contains(c)).ToArray()).Trim();
        }
    }

    public interface IColorPageConverter
    {
        /// <summary>Gives colours without page places a page and offset, filling pages of the palette's column count.</summary>
        void ConvertColorsToPages(IPalette palette);
        /// <summary>Places every colour in order on pages of the given column count.</summary>
        void PaginateColorsToPages(IPalette palette, int columns);
    }

    [InjectedSingleton]
    public class ColorPageConverter : IColorPageConverter
    {
        public const int DefaultColumns = 7;

        public void ConvertColorsToPages(IPalette palette)
        {
            if (palette.Colors.Any(color => color.PageNumber <= 0 || color.PageOffset <= 0))
            {
                PaginateColorsToPages(palette, palette.Columns > 0 ? palette.Columns : DefaultColumns);
            }
        }

        public void PaginateColorsToPages(IPalette palette, int columns)
        {
            palette.Columns = columns;
            for (int index = 0; index < palette.Colors.Count; index++)
            {
                IColor color = palette.Colors[index];
                color.PageNumber = index / columns + 1;
                color.PageOffset = index % columns + 1;
                color.PageDescription = color.PageNumber.ToString();
            }
        }
    }
}
