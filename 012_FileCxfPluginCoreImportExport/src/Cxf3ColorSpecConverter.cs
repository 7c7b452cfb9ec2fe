/*
 * Converts color specifications between the Cxf object model and the application's IColorSpec, in
 * both directions. On import, ConvertToColorSpec maps the illuminant, observer, measurement type,
 * geometry, UV filter and calibration standard onto typed properties. It also copies the raw Cxf
 * strings into nested attribute dictionaries keyed by the constants below. On export,
 * ConvertToCxfColorSpecification rebuilds the Cxf tree and prefers those stored strings over the
 * typed properties, so values that the enum mapping collapses are written back as they were read.
 * ConvertToDeviceColorSpec builds a Cxf specification in memory and runs it through the import
 * path, and ConvertToColorSpecDictionary imports a whole collection keyed by name.
 */
using System;
using System.Collections.Generic;
using com.privilio.v3;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.Utility;

namespace FileCxfPlugin.Core.ImportExport
{
    [InjectedSingleton]
    public class Cxf3ColorSpecConverter : Cxf3BaseConverter, ICxf3ColorSpecConverter
    {
        #region String Constants

        /// <summary>
        /// Public prefix, equal to the leading segment written by the device ID format below.
        /// </summary>
        public const string ColorSpecificationPrefix = "CS";
        /// <summary>
        /// Filled with the device model and serial number. For example, model "M1" and serial "123"
        /// give the ID "CS-M1.123", which becomes the spec's Name on import.
        /// </summary>
        private const string CxfDeviceColorSpecIdFormat = "CS-{0}.{1}";
        /// <summary>
        /// Written as the Manufacturer of every device spec built by ConvertToDeviceColorSpec.
        /// </summary>
        private const string DeviceManufacturerName = "AlraLio";

        /// <summary>
        /// Keys of the nested attribute dictionaries that carry Cxf values alongside the typed
        /// IColorSpec properties. Import writes these keys and export reads the same keys back, so
        /// both directions must agree on every name. DeviceIllumination names both a sub-dictionary
        /// and the entry stored inside it.
        /// </summary>
        private static class ColorSpecificationAttributes
        {
            public const string TristimulusSpec     = "TristimulusSpec";

            public const string Method              = "Method";
            public const string MeasurementSpec     = "MeasurementSpec";

            public const string MeasurementType     = "MeasurementType";
            public const string GeometryChoice      = "GeometryChoice";
            public const string EmissiveGeometry    = "EmissiveGeometry";
            public const string SphereGeometry      = "SphereGeometry";
            public const string SingleAngle         = "SingleAngle";
            public const string SingleAngleConfiguration = "SingleAngleConfiguration";
            public const string IlluminationAngle   = "IlluminationAngle";
            public const string MeasurementAngle    = "MeasurementAngle";
            public const string UnknownGeometry     = "UnknownGeometry";

            public const string CalibrationStandard = "CalibrationStandard";
            public const string Aperture            = "Aperture";

            public const string Device              = "Device";
            public const string DeviceClass         = "DeviceClass";
            public const string DeviceFilter        = "DeviceFilter";
            public const string DeviceFilterType    = "DeviceFilterType";
            public const string FilterDescription   = "FilterDescription";
            public const string FilterPosition      = "FilterPosition";
            public const string DeviceIllumination  = "DeviceIllumination";
            public const string CustomType          = "CustomType";
            public const string DevicePolarization  = "DevicePolarization";
            public const string Manufacturer        = "Manufacturer";
            public const string Model               = "Model";
            public const string SerialNumber        = "SerialNumber";
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Imports one Cxf specification, using its Id as Name. The tristimulus part is read only
        /// when present, and only a standard illuminant is accepted. A custom illuminant throws
        /// NotSupportedException and an unrecognised choice throws ArgumentOutOfRangeException, so
        /// nothing is returned in either case. The measurement spec is then read in every case by
        /// ConvertCxfMeasurementSpecToAttributes.
        /// </summary>
        public IColorSpec ConvertToColorSpec(ColorSpecification cxfColorSpec)
        {
            // The Id becomes the key used by ConvertToColorSpecDictionary and is the Id written
            // back by ConvertToCxfColorSpecification.
            string name = cxfColorSpec.get_Id();
            ColorSpec colorSpec = new ColorSpec {Name = name};

            if (cxfColorSpec.isset_TristimulusSpec())
            {
                TristimulusSpec tristimulusSpec = cxfColorSpec.get_TristimulusSpec();

                anon_Illuminant cxfIlluminant = tristimulusSpec.get_anon_Illuminant();
                // The illuminant is a choice between a named standard illuminant and a custom one;
                // getchosen tells which branch is filled.
                switch (cxfIlluminant.getchosen())
                {
                    case anon_Illuminant.elmx_chosen.EIlluminant:
                        // Both enum helpers throw ArgumentOutOfRangeException for values they do
                        // not list, which aborts this import.
                        IlluminantTypes illuminantType = ConvertCxfEnumToIlluminantType(cxfIlluminant.get_Illuminant().getenum_Illuminant());
                        colorSpec.IlluminantType = illuminantType;

                        ObserverTypes observerType = ConvertCxfEnumToObserver(tristimulusSpec.get_Observer().getenum_Observer());
                        colorSpec.Observer = observerType;

                        // The sub-dictionary is added and then fetched back so the Method string
                        // can be stored in it. Export reads this entry to restore the Method, with
                        // Measured as the default.
                        colorSpec.Attributes.Add(ColorSpecificationAttributes.TristimulusSpec, new AttributeDictionary());
                        IAttributeDictionary tristimulusDictionary = colorSpec.Attributes.GetAttributes(ColorSpecificationAttributes.TristimulusSpec);
                        tristimulusDictionary.Add(ColorSpecificationAttributes.Method, tristimulusSpec.get_Method());
                        break;
                    case anon_Illuminant.elmx_chosen.ECustomIlluminant:
                        // This aborts the import of this spec and, when called through
                        // ConvertToColorSpecDictionary, of the whole collection.
                        throw new NotSupportedException("Custom illuminants are currently unsupported");
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // Runs whether or not a TristimulusSpec was present, so every imported spec gets a
            // MeasurementSpec sub-dictionary.
            ConvertCxfMeasurementSpecToAttributes(cxfColorSpec, colorSpec);
            return colorSpec;
        }

        /// <summary>
        /// Fills typed properties and the MeasurementSpec attribute dictionary from the Cxf
        /// measurement spec. A typed property is set only for a value with a direct equivalent, and
        /// every other value is kept only as its raw string in the dictionary. Where no case
        /// matches, the property keeps whatever value the ColorSpec already had.
        /// </summary>
        private static void ConvertCxfMeasurementSpecToAttributes(ColorSpecification cxfColorSpec, IColorSpec colorSpec)
        {
            MeasurementSpec cxfMeasurementSpec = cxfColorSpec.get_MeasurementSpec();
            AttributeDictionary measurementSpecDictionary = colorSpec.Attributes.AddAndGet(ColorSpecificationAttributes.MeasurementSpec, 
                new AttributeDictionary());

            // Mono and poly variants collapse onto one typed value. Both singles become Single and
            // both averages become Average, but only the monochrome sample set maps to SampleSet,
            // while the polychrome one becomes Unknown. Any value not listed leaves
            // MeasurementType untouched.
            switch (cxfMeasurementSpec.getenum_MeasurementType())
            {
                case MeasurementSpec.Eenum_MeasurementType.EMeasurementType__MonochromeSingle:
                case MeasurementSpec.Eenum_MeasurementType.EMeasurementType__PolychromeSingle:
                    colorSpec.MeasurementType = SpecMeasurementTypes.Single;
                    break;

                case MeasurementSpec.Eenum_MeasurementType.EMeasurementType__MonochromeAverage:
                case MeasurementSpec.Eenum_MeasurementType.EMeasurementType__PolychromeAverage:
                    colorSpec.MeasurementType = SpecMeasurementTypes.Average;
                    break;

                case MeasurementSpec.Eenum_MeasurementType.EMeasurementType__MonochromeSampleSet:
                    colorSpec.MeasurementType = SpecMeasurementTypes.SampleSet;
                    break;

                case MeasurementSpec.Eenum_MeasurementType.EMeasurementType__PolychromeSampleSet:
                case MeasurementSpec.Eenum_MeasurementType.EMeasurementType__Unknown:
                    colorSpec.MeasurementType = SpecMeasurementTypes.Unknown;
                    break;
            }

            // The raw string is stored whatever the switch chose. On export, a PolychromeSingle
            // read here is therefore written back as PolychromeSingle, not as the MonochromeSingle
            // that the typed value alone would give.
            measurementSpecDictionary.Add(ColorSpecificationAttributes.MeasurementType, cxfMeasurementSpec.get_MeasurementType());

            GeometryChoice geometry = cxfMeasurementSpec.get_GeometryChoice();
            AttributeDictionary geometryDictionary = measurementSpecDictionary.AddAndGet(ColorSpecificationAttributes.GeometryChoice, 
                new AttributeDictionary());
            // Exactly one geometry branch is recorded per spec. Export tests the stored
            // EmissiveGeometry and SphereGeometry keys before any typed geometry.
            switch (geometry.getchosen())
            {
                case GeometryChoiceType.elmx_chosen.EEmissiveMode:
                    geometryDictionary.Add(ColorSpecificationAttributes.EmissiveGeometry, geometry.get_EmissiveMode());
                    break;

                case GeometryChoiceType.elmx_chosen.ESphereGeometry:
                    geometryDictionary.Add(ColorSpecificationAttributes.SphereGeometry, geometry.get_SphereGeometry());

                    // The raw sphere string is stored before this switch. Sphere geometries other
                    // than the two diffuse ones mapped here become Unknown in the typed property
                    // but still round-trip through the stored string.
                    switch (geometry.getenum_SphereGeometry())
                    {
                        case GeometryChoiceType.Eenum_SphereGeometry.ESphereGeometry__Diff8Deg:
                            colorSpec.MeasurementGeometry = MeasurementGeometries.Diff8Degree;
                            break;

                        case GeometryChoiceType.Eenum_SphereGeometry.ESphereGeometry__Diff0Deg:
                            colorSpec.MeasurementGeometry = MeasurementGeometries.Diff0Degree;
                            break;

                        default:
                            colorSpec.MeasurementGeometry = MeasurementGeometries.Unknown;
                            break;
                    }
                    break;

                // The configuration string and both angles are stored whatever their values.
                // Export can then restore a configuration other than Standard and angles outside
                // the two named pairs.
                case GeometryChoiceType.elmx_chosen.ESingleAngle:
                    SingleAngleType singleAngleType = geometry.get_SingleAngle();
                    AttributeDictionary singleAngleDictionary = geometryDictionary.AddAndGet(ColorSpecificationAttributes.SingleAngle, 
                        new AttributeDictionary());

                    singleAngleDictionary.Add(ColorSpecificationAttributes.SingleAngleConfiguration, 
                        singleAngleType.get_SingleAngleConfiguration());

                    double illuminationAngle = singleAngleType.get_IlluminationAngle();
                    singleAngleDictionary.Add(ColorSpecificationAttributes.IlluminationAngle, illuminationAngle);

                    double measurementAngle = singleAngleType.get_MeasurementAngle();
                    singleAngleDictionary.Add(ColorSpecificationAttributes.MeasurementAngle, measurementAngle);

                    // Exact double comparison: only the pairs 45/0 and 0/45 set a typed geometry.
                    // Any other pair, for example 45 and 10, leaves MeasurementGeometry as it was,
                    // and the angles live only in the SingleAngle sub-dictionary.
                    if (illuminationAngle == 45.0 && measurementAngle == 0.0)
                    {
                        colorSpec.MeasurementGeometry = MeasurementGeometries.Diff45S;
                    }
                    else if (illuminationAngle == 0.0 && measurementAngle == 45.0)
                    {
                        colorSpec.MeasurementGeometry = MeasurementGeometries.Diff0P;
                    }

                    break;

                // The typed value is assigned, but the throw that follows means the call fails and
                // no spec is returned for multi-angle input.
                case GeometryChoiceType.elmx_chosen.EMultiAngle:
                    colorSpec.MeasurementGeometry = MeasurementGeometries.MultiAngle;
                    throw new NotSupportedException("Multi-angle geometry is currently unsupported");

                // The unknown-geometry text is kept and the typed geometry is set to Unknown.
                // Export tests this key before the typed Unknown, so the stored text is written
                // back rather than the enum name.
                case GeometryChoiceType.elmx_chosen.EUnknownGeometry:
                    geometryDictionary.Add(ColorSpecificationAttributes.UnknownGeometry, geometry.get_UnknownGeometry());
                    colorSpec.MeasurementGeometry = MeasurementGeometries.Unknown;
                    break;

                // Any geometry choice not handled above throws ArgumentOutOfRangeException.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Only the start and increment are copied, and only to typed properties, not to the
            // dictionary. Export writes them back from those properties when
            // HasMeasurementWavelengthSet is true.
            if (cxfMeasurementSpec.isset_WavelengthRange())
            {
                WavelengthRange wavelengthRange = cxfMeasurementSpec.get_WavelengthRange();
                colorSpec.FirstWavelength = wavelengthRange.get_StartWL();
                colorSpec.WavelengthIncrement = wavelengthRange.get_Increment();
            }

            // The raw string is kept for export and is also parsed into the typed enum. If parsing
            // fails, the typed property stays as it was, but the string still round-trips.
            if (cxfMeasurementSpec.isset_CalibrationStandard())
            {
                string calibrationStandard = cxfMeasurementSpec.get_CalibrationStandard();
                measurementSpecDictionary.Add(ColorSpecificationAttributes.CalibrationStandard, calibrationStandard);
                SetCalibrationStandardFromString(colorSpec, calibrationStandard);
            }

            // The isset method group is passed as the condition, while get_Aperture() is evaluated
            // as an argument before AddIf runs.
            measurementSpecDictionary.AddIf(cxfMeasurementSpec.isset_Aperture, 
                ColorSpecificationAttributes.Aperture, cxfMeasurementSpec.get_Aperture());

            // Device details go into their own sub-dictionary. On export, the presence of this
            // sub-dictionary decides which of the two Device-building paths is taken.
            if (cxfMeasurementSpec.isset_Device())
            {
                measurementSpecDictionary.Add(ColorSpecificationAttributes.Device, new AttributeDictionary());
                IAttributeDictionary deviceDictionary = measurementSpecDictionary.GetAttributes(ColorSpecificationAttributes.Device);

                Device device = cxfMeasurementSpec.get_Device();
                deviceDictionary.AddIf(device.isset_DeviceClass, 
                    ColorSpecificationAttributes.DeviceClass, device.get_DeviceClass());

                // Filter, illumination and the simple device fields are each recorded only when
                // set, so export sees only the keys that were present in the file.
                if (device.isset_DeviceFilter())
                {
                    DeviceFilterType deviceFilter = device.get_DeviceFilter();
                    AttributeDictionary deviceFilterDictionary = deviceDictionary.AddAndGet(ColorSpecificationAttributes.DeviceFilter, 
                        new AttributeDictionary());

                    // The raw filter type is always stored here. Export reads it with GetString
                    // without a key check, so every DeviceFilter sub-dictionary must hold this
                    // key.
                    deviceFilterDictionary.Add(ColorSpecificationAttributes.DeviceFilterType, deviceFilter.get_DeviceFilterType());

                    // Only no filter and M0 map to a typed UV filter. Other filter types leave
                    // MeasurementUVFilter unchanged and survive only as the stored string.
                    switch (deviceFilter.getenum_DeviceFilterType())
                    {
                        case DeviceFilterType.Eenum_DeviceFilterType.EDeviceFilterType__Filter_None:
                            colorSpec.MeasurementUVFilter = MeasurementUVFilters.NoFilter;
                            break;

                        case DeviceFilterType.Eenum_DeviceFilterType.EDeviceFilterType__M0Filter:
                            colorSpec.MeasurementUVFilter = MeasurementUVFilters.M0Filter;
                            break;
                    }

                    deviceFilterDictionary.AddIf(deviceFilter.isset_FilterDescription,
                        ColorSpecificationAttributes.FilterDescription, deviceFilter.get_FilterDescription());

                    deviceFilterDictionary.AddIf(deviceFilter.isset_FilterPosition,
                        ColorSpecificationAttributes.FilterPosition, deviceFilter.get_FilterPosition());
                }

                // CustomType is optional, but once this block is present the illumination value
                // itself is always stored.
                if (device.isset_DeviceIllumination())
                {
                    DeviceIllumination deviceIllumination = device.get_DeviceIllumination();
                    AttributeDictionary deviceIlluminationDictionary = deviceDictionary.AddAndGet(ColorSpecificationAttributes.DeviceIllumination, 
                        new AttributeDictionary());

                    deviceIlluminationDictionary.AddIf(deviceIllumination.isset_CustomType, 
                        ColorSpecificationAttributes.CustomType, deviceIllumination.get_CustomType());

                    // The entry shares its key with the sub-dictionary that holds it. Export reads
                    // it with GetString without checking for the key.
                    deviceIlluminationDictionary.Add(ColorSpecificationAttributes.DeviceIllumination,
                        deviceIllumination.get_DeviceIllumination());
                }

                deviceDictionary.AddIf(device.isset_DevicePolarization, 
                    ColorSpecificationAttributes.DevicePolarization, device.get_DevicePolarization());
                deviceDictionary.AddIf(device.isset_Manufacturer, 
                    ColorSpecificationAttributes.Manufacturer, device.get_Manufacturer());
                deviceDictionary.AddIf(device.isset_Model, 
                    ColorSpecificationAttributes.Model, device.get_Model());
                deviceDictionary.AddIf(device.isset_SerialNumber, 
                    ColorSpecificationAttributes.SerialNumber, device.get_SerialNumber());
            }
        }

        /// <summary>
        /// Parses a calibration standard string into the typed enum, and leaves the property
        /// unchanged when no parse succeeds. The first attempt parses the whole string
        /// case-sensitively. The fallback takes the text before the first comma, trims it and
        /// parses it ignoring case. Example: "white, 4mm" fails the first parse, then "white"
        /// matches White case-insensitively.
        /// </summary>
        public static void SetCalibrationStandardFromString(IColorSpec colorSpec, string cxfCalibrationStandard)
        {
            CalibrationStandards calibrationStandard;
            if (Enum.TryParse(cxfCalibrationStandard, out calibrationStandard))
            {
                colorSpec.CalibrationStandard = calibrationStandard;
                return;
            }

            // Some older files may have the aperture appended onto the calibration standard, which is incorrect but happens. 
            // Try stripping off that segment if we're given something like "WORKING_STANDARD, 4mm"
            string[] calibrationStandardSegments = cxfCalibrationStandard.Split(',');
            if (calibrationStandardSegments.Length > 0 &&
                Enum.TryParse(calibrationStandardSegments[0].Trim(), true, out calibrationStandard))
            {
                colorSpec.CalibrationStandard = calibrationStandard;
            }
        }

        /// <summary>
        /// Maps each listed Cxf illuminant to its typed value; the fluorescent ones map to the
        /// enum's Illuminant2F names. Any value not listed throws ArgumentOutOfRangeException.
        /// ConvertIlluminantTypeCxfEnum holds the reverse mapping, and the two must list the same
        /// pairs for a spec to round-trip.
        /// </summary>
        private static IlluminantTypes ConvertCxfEnumToIlluminantType(Illuminant.Eenum_Illuminant cxfIlluminant)
        {
            switch (cxfIlluminant)
            {
                case Illuminant.Eenum_Illuminant.EIlluminant__A:
                    return IlluminantTypes.IlluminantA;

                case Illuminant.Eenum_Illuminant.EIlluminant__B:
                    return IlluminantTypes.IlluminantB;

                case Illuminant.Eenum_Illuminant.EIlluminant__C:
                    return IlluminantTypes.IlluminantC;

                case Illuminant.Eenum_Illuminant.EIlluminant__D50:
                    return IlluminantTypes.IlluminantD50;

                case Illuminant.Eenum_Illuminant.EIlluminant__D55:
                    return IlluminantTypes.IlluminantD55;

                case Illuminant.Eenum_Illuminant.EIlluminant__D60:
                    return IlluminantTypes.IlluminantD60;

                case Illuminant.Eenum_Illuminant.EIlluminant__D65:
                    return IlluminantTypes.IlluminantD65;

                case Illuminant.Eenum_Illuminant.EIlluminant__D75:
                    return IlluminantTypes.IlluminantD75;

                case Illuminant.Eenum_Illuminant.EIlluminant__F1:
                    return IlluminantTypes.Illuminant2F1;

                case Illuminant.Eenum_Illuminant.EIlluminant__FL3_dot_7:
                    return IlluminantTypes.Illuminant2F3dot7;

                case Illuminant.Eenum_Illuminant.EIlluminant__F5:
                    return IlluminantTypes.Illuminant2F5;

                case Illuminant.Eenum_Illuminant.EIlluminant__F6:
                    return IlluminantTypes.Illuminant2F6;

                case Illuminant.Eenum_Illuminant.EIlluminant__F7:
                    return IlluminantTypes.Illuminant2F7;

                case Illuminant.Eenum_Illuminant.EIlluminant__F8:
                    return IlluminantTypes.Illuminant2F8;

                case Illuminant.Eenum_Illuminant.EIlluminant__F10:
                    return IlluminantTypes.Illuminant2F10;

                case Illuminant.Eenum_Illuminant.EIlluminant__F2:
                    return IlluminantTypes.Illuminant2F2;

                case Illuminant.Eenum_Illuminant.EIlluminant__F4:
                    return IlluminantTypes.Illuminant2F4;

                case Illuminant.Eenum_Illuminant.EIlluminant__D50_minus_M2:
                    return IlluminantTypes.IlluminantD50M2;

                case Illuminant.Eenum_Illuminant.EIlluminant__LED_minus_B1:
                    return IlluminantTypes.LedB1;

                case Illuminant.Eenum_Illuminant.EIlluminant__LED_minus_B3:
                    return IlluminantTypes.LedB3;

                case Illuminant.Eenum_Illuminant.EIlluminant__LED_minus_B5:
                    return IlluminantTypes.LedB5;

                case Illuminant.Eenum_Illuminant.EIlluminant__LED_minus_BH1:
                    return IlluminantTypes.LedBH1;

                case Illuminant.Eenum_Illuminant.EIlluminant_unknown:
                    return IlluminantTypes.Unknown;

                default:
                    throw new ArgumentOutOfRangeException("cxfIlluminant");
            }
        }

        /// <summary>
        /// Maps the 2 and 10 degree observers and unknown; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static ObserverTypes ConvertCxfEnumToObserver(Observer.Eenum_Observer cxfObserver)
        {
            switch (cxfObserver)
            {
                case Observer.Eenum_Observer.EObserver__2_Degree:
                    return ObserverTypes.Observer2;

                case Observer.Eenum_Observer.EObserver__10_Degree:
                    return ObserverTypes.Observer10;

                case Observer.Eenum_Observer.EObserver_unknown:
                    return ObserverTypes.Unknown;

                default:
                    throw new ArgumentOutOfRangeException("cxfObserver");
            }
        }

        /// <summary>
        /// Imports every specification in the resource collection, keyed by Name, which comes from
        /// the Cxf Id. Returns an empty dictionary when the collection is absent. Dictionary.Add
        /// throws ArgumentException on a repeated Id, and any conversion exception propagates, so
        /// one bad entry fails the whole call.
        /// </summary>
        public Dictionary<string, IColorSpec> ConvertToColorSpecDictionary(Resources cxfResources)
        {
            Dictionary<string, IColorSpec> colorSpecs = new Dictionary<string, IColorSpec>();

            if (!cxfResources.isset_ColorSpecificationCollection())
            {
                return colorSpecs;
            }

            ColorSpecificationCollection cxfColorSpecifications = cxfResources.get_ColorSpecificationCollection();

            for (uint i = 0; i < cxfColorSpecifications.size_ColorSpecification(); i++)
            {
                ColorSpecification cxfColorSpecification = cxfColorSpecifications.get_ColorSpecification(i);
                IColorSpec colorSpec = ConvertToColorSpec(cxfColorSpecification);
                // colorSpec.Name is the Cxf Id copied by ConvertToColorSpec.
                colorSpecs.Add(colorSpec.Name, colorSpec);
            }

            return colorSpecs;
        }

        /// <summary>
        /// Builds a Cxf spec describing a device measurement and imports it, reusing the import
        /// mapping. Traced through ConvertToColorSpec: the spec has no TristimulusSpec, so the
        /// illuminant and observer are not touched. PolychromeSingle becomes Single, the standard
        /// 45/0 single angle becomes Diff45S, and the Device sub-dictionary receives Manufacturer,
        /// Model and SerialNumber.
        /// </summary>
        public IColorSpec ConvertToDeviceColorSpec(string deviceModelNumber, string deviceSerialNumber)
        {
            ColorSpecification cxfColorSpecification = new ColorSpecification();
            AssertNoLmxError(cxfColorSpecification.set_Id(
                    string.Format(CxfDeviceColorSpecIdFormat, deviceModelNumber, deviceSerialNumber)));

            MeasurementSpec cxfMeasurementSpec = new MeasurementSpec();
            // The polychrome value is kept as the stored MeasurementType string, so a later export
            // writes PolychromeSingle back, not MonochromeSingle.
            cxfMeasurementSpec.setenum_MeasurementType(MeasurementSpec.Eenum_MeasurementType.EMeasurementType__PolychromeSingle);

            GeometryChoice cxfGeometryChoice = new GeometryChoice();
            SingleAngleType cxfSingleAngleType = new SingleAngleType();
            
            cxfSingleAngleType.setenum_SingleAngleConfiguration(
                SingleAngleType.Eenum_SingleAngleConfiguration.ESingleAngleConfiguration__Standard);

            // These angles are exactly the pair that the import maps to Diff45S.
            AssertNoLmxError(cxfSingleAngleType.set_IlluminationAngle(45.0));
            AssertNoLmxError(cxfSingleAngleType.set_MeasurementAngle(0.0));
            AssertObjectIsValid(cxfSingleAngleType.is_occurs_ok());

            // Each child is validated before assignment and the parent after, the same order the
            // export methods use.
            cxfGeometryChoice.assign_SingleAngle(cxfSingleAngleType);
            AssertObjectIsValid(cxfGeometryChoice.is_occurs_ok());
            cxfMeasurementSpec.assign_GeometryChoice(cxfGeometryChoice);

            Device cxfDevice = new Device();
            // Model and serial are the same values embedded in the Id, so they appear both in Name
            // and in the Device sub-dictionary.
            AssertNoLmxError(cxfDevice.set_Manufacturer(DeviceManufacturerName));
            AssertNoLmxError(cxfDevice.set_Model(deviceModelNumber));
            AssertNoLmxError(cxfDevice.set_SerialNumber(deviceSerialNumber));
            AssertObjectIsValid(cxfDevice.is_occurs_ok());
            cxfMeasurementSpec.assign_Device(cxfDevice);

            AssertObjectIsValid(cxfMeasurementSpec.is_occurs_ok());
            cxfColorSpecification.assign_MeasurementSpec(cxfMeasurementSpec);

            AssertObjectIsValid(cxfColorSpecification.is_occurs_ok());

            return ConvertToColorSpec(cxfColorSpecification);
        }

        #endregion

        #region Tristimulus Methods

        /// <summary>
        /// Exports an IColorSpec. The tristimulus part is written first, then the measurement spec,
        /// and then the finished specification is validated. Name becomes the Cxf Id, so an
        /// imported spec gets its Id back.
        /// </summary>
        public ColorSpecification ConvertToCxfColorSpecification(IColorSpec colorSpec)
        {
            ColorSpecification cxfColorSpecification = new ColorSpecification();
            AssertNoLmxError(cxfColorSpecification.set_Id(colorSpec.Name));
            ConvertToTristimulusCxfColorSpecification(cxfColorSpecification, colorSpec);
            ConvertAttributesToCxfMeasurementSpec(colorSpec, cxfColorSpecification);

            AssertObjectIsValid(cxfColorSpecification.is_occurs_ok());
            return cxfColorSpecification;
        }

        /// <summary>
        /// NotApplicable, IlluminantEmissive and Unknown produce no TristimulusSpec at all, so
        /// re-importing such a spec skips the tristimulus block.
        /// </summary>
        private static void ConvertToTristimulusCxfColorSpecification(ColorSpecification cxfColorSpecification, IColorSpec colorSpec)
        {
            switch (colorSpec.IlluminantType)
            {
                case IlluminantTypes.NotApplicable:
                case IlluminantTypes.IlluminantEmissive:
                case IlluminantTypes.Unknown:
                    break;

                default:
                    TristimulusSpec tristimulusSpec = new TristimulusSpec();

                    anon_Illuminant anon_Illuminant = new anon_Illuminant();
                    Illuminant cxfIlluminant = new Illuminant();
                    cxfIlluminant.setenum_Illuminant(ConvertIlluminantTypeCxfEnum(colorSpec.IlluminantType));
                    AssertObjectIsValid(cxfIlluminant.is_occurs_ok());
                    anon_Illuminant.assign_Illuminant(cxfIlluminant);
                    AssertObjectIsValid(anon_Illuminant.is_occurs_ok());
                    tristimulusSpec.assign_anon_Illuminant(anon_Illuminant);

                    Observer cxfObserver = new Observer();
                    cxfObserver.setenum_Observer(ConvertObserverToCxfEnum(colorSpec.Observer));
                    AssertObjectIsValid(cxfObserver.is_occurs_ok());
                    tristimulusSpec.assign_Observer(cxfObserver);

                    // GetAttributesOrDefault lets a spec without a TristimulusSpec sub-dictionary
                    // still export. Both the string and the enum setter are passed, with Measured
                    // as the default, mirroring the Method string stored on import.
                    IAttributeDictionary tristimulusDictionary = colorSpec.Attributes.GetAttributesOrDefault(ColorSpecificationAttributes.TristimulusSpec);
                    SetEnumFromDictionaryOrDefault(tristimulusDictionary, ColorSpecificationAttributes.Method, TristimulusSpec.Eenum_Method.EMethod__Measured,
                        tristimulusSpec.set_Method, tristimulusSpec.setenum_Method);

                    AssertObjectIsValid(tristimulusSpec.is_occurs_ok());
                    cxfColorSpecification.assign_TristimulusSpec(tristimulusSpec);
                    break;
            }
        }

        /// <summary>
        /// Reverse of ConvertCxfEnumToIlluminantType; a new illuminant must be added to both for it
        /// to round-trip. Values such as NotApplicable or IlluminantEmissive would throw here, and
        /// the caller filters them out before calling.
        /// </summary>
        private static Illuminant.Eenum_Illuminant ConvertIlluminantTypeCxfEnum(IlluminantTypes illuminantType)
        {
            switch (illuminantType)
            {
                case IlluminantTypes.IlluminantA:
                    return Illuminant.Eenum_Illuminant.EIlluminant__A;

                case IlluminantTypes.IlluminantB:
                    return Illuminant.Eenum_Illuminant.EIlluminant__B;

                case IlluminantTypes.IlluminantC:
                    return Illuminant.Eenum_Illuminant.EIlluminant__C;

                case IlluminantTypes.IlluminantD50:
                    return Illuminant.Eenum_Illuminant.EIlluminant__D50;

                case IlluminantTypes.IlluminantD55:
                    return Illuminant.Eenum_Illuminant.EIlluminant__D55;

                case IlluminantTypes.IlluminantD60:
                    return Illuminant.Eenum_Illuminant.EIlluminant__D60;

                case IlluminantTypes.IlluminantD65:
                    return Illuminant.Eenum_Illuminant.EIlluminant__D65;

                case IlluminantTypes.IlluminantD75:
                    return Illuminant.Eenum_Illuminant.EIlluminant__D75;

                case IlluminantTypes.Illuminant2F1:
                    return Illuminant.Eenum_Illuminant.EIlluminant__F1;

                case IlluminantTypes.Illuminant2F3dot7:
                    return Illuminant.Eenum_Illuminant.EIlluminant__FL3_dot_7;

                case IlluminantTypes.Illuminant2F5:
                    return Illuminant.Eenum_Illuminant.EIlluminant__F5;

                case IlluminantTypes.Illuminant2F6:
                    return Illuminant.Eenum_Illuminant.EIlluminant__F6;

                case IlluminantTypes.Illuminant2F7:
                    return Illuminant.Eenum_Illuminant.EIlluminant__F7;

                case IlluminantTypes.Illuminant2F8:
                    return Illuminant.Eenum_Illuminant.EIlluminant__F8;

                case IlluminantTypes.Illuminant2F10:
                    return Illuminant.Eenum_Illuminant.EIlluminant__F10;

                case IlluminantTypes.Illuminant2F2:
                    return Illuminant.Eenum_Illuminant.EIlluminant__F2;

                case IlluminantTypes.Illuminant2F4:
                    return Illuminant.Eenum_Illuminant.EIlluminant__F4;

                case IlluminantTypes.IlluminantD50M2:
                    return Illuminant.Eenum_Illuminant.EIlluminant__D50_minus_M2;

                case IlluminantTypes.LedB1:
                    return Illuminant.Eenum_Illuminant.EIlluminant__LED_minus_B1;

                case IlluminantTypes.LedB3:
                    return Illuminant.Eenum_Illuminant.EIlluminant__LED_minus_B3;

                case IlluminantTypes.LedB5:
                    return Illuminant.Eenum_Illuminant.EIlluminant__LED_minus_B5;

                case IlluminantTypes.LedBH1:
                    return Illuminant.Eenum_Illuminant.EIlluminant__LED_minus_BH1;

                case IlluminantTypes.Unknown:
                    return Illuminant.Eenum_Illuminant.EIlluminant_unknown;

                default:
                    throw new ArgumentOutOfRangeException("illuminantType");
            }
        }

        /// <summary>
        /// Reverse of ConvertCxfEnumToObserver; any other observer value throws and aborts the
        /// export.
        /// </summary>
        private static Observer.Eenum_Observer ConvertObserverToCxfEnum(ObserverTypes observer)
        {
            switch (observer)
            {
                case ObserverTypes.Observer2:
                    return Observer.Eenum_Observer.EObserver__2_Degree;

                case ObserverTypes.Observer10:
                    return Observer.Eenum_Observer.EObserver__10_Degree;

                case ObserverTypes.Unknown:
                    return Observer.Eenum_Observer.EObserver_unknown;

                default:
                    throw new ArgumentOutOfRangeException("observer");
            }
        }

        #endregion

        #region Measurement Spec Methods

        /// <summary>
        /// Builds the Cxf measurement spec. Measurement type and geometry are always set, while the
        /// wavelength range, calibration standard and aperture are set only when there is something
        /// to write. The Device comes from the stored Device sub-dictionary if there is one, and
        /// otherwise from the typed UV filter alone.
        /// </summary>
        private static void ConvertAttributesToCxfMeasurementSpec(IColorSpec colorSpec, ColorSpecification cxfColorSpec)
        {
            MeasurementSpec cxfMeasurementSpec = new MeasurementSpec();

            // A spec without a MeasurementSpec sub-dictionary still exports; the helpers below
            // then fall back to the typed properties wherever their key checks fail.
            IAttributeDictionary measurementSpecDictionary = colorSpec.Attributes.GetAttributesOrDefault(ColorSpecificationAttributes.MeasurementSpec);

            SetCxfMeasurementSpecMeasurementType(colorSpec, measurementSpecDictionary, cxfMeasurementSpec);
            SetCxfGeometryChoice(colorSpec, measurementSpecDictionary, cxfMeasurementSpec);

            if (colorSpec.HasMeasurementWavelengthSet)
            {
                // The casts narrow the typed values: StartWL is unsigned and Increment is signed.
                // For example, a first wavelength of 400 with an increment of 10 is written as
                // StartWL 400 and Increment 10.
                WavelengthRange wavelengthRange = new WavelengthRange();
                AssertNoLmxError(wavelengthRange.set_StartWL((ushort)colorSpec.FirstWavelength));
                AssertNoLmxError(wavelengthRange.set_Increment((short)colorSpec.WavelengthIncrement));
                AssertObjectIsValid(wavelengthRange.is_occurs_ok());
                cxfMeasurementSpec.assign_WavelengthRange(wavelengthRange);
            }

            SetCxfCalibrationStandard(colorSpec, measurementSpecDictionary, cxfMeasurementSpec);

            // Aperture comes only from the stored dictionary; no typed property is consulted for
            // it.
            TryAndSet(measurementSpecDictionary, ColorSpecificationAttributes.Aperture, 
                cxfMeasurementSpec.set_Aperture);

            IAttributeDictionary deviceDictionary;
            // When a Device sub-dictionary exists, it alone defines the exported device and
            // MeasurementUVFilter is ignored. A typed filter changed after import is therefore not
            // written.
            if (measurementSpecDictionary.TryGetValue(ColorSpecificationAttributes.Device, out deviceDictionary))
            {
                Device cxfDevice = new Device();
                TryAndSet(deviceDictionary, ColorSpecificationAttributes.DeviceClass,
                    cxfDevice.set_DeviceClass);

                IAttributeDictionary deviceFilterDictionary;
                if (deviceDictionary.TryGetValue(ColorSpecificationAttributes.DeviceFilter, out deviceFilterDictionary))
                {
                    DeviceFilter cxfDeviceFilter = new DeviceFilter();
                    // DeviceFilterType is read without a key check; the import side stores it in
                    // every DeviceFilter sub-dictionary it creates.
                    AssertNoLmxError(cxfDeviceFilter.set_DeviceFilterType(
                        deviceFilterDictionary.GetString(ColorSpecificationAttributes.DeviceFilterType)));

                    TryAndSet(deviceFilterDictionary, ColorSpecificationAttributes.FilterDescription,
                        cxfDeviceFilter.set_FilterDescription);

                    TryAndSet<double>(deviceFilterDictionary, ColorSpecificationAttributes.FilterPosition,
                        cxfDeviceFilter.set_FilterPosition);

                    AssertObjectIsValid(cxfDeviceFilter.is_occurs_ok());

                    cxfDevice.assign_DeviceFilter(cxfDeviceFilter);
                }

                IAttributeDictionary deviceIlluminationDictionary;
                if (deviceDictionary.TryGetValue(ColorSpecificationAttributes.DeviceIllumination, out deviceIlluminationDictionary))
                {
                    DeviceIllumination cxfDeviceIllumination = new DeviceIllumination();

                    TryAndSet(deviceIlluminationDictionary, ColorSpecificationAttributes.CustomType, 
                        cxfDeviceIllumination.set_CustomType);

                    // Read from the entry that shares the DeviceIllumination key with its
                    // sub-dictionary, matching how the import stored it.
                    AssertNoLmxError(cxfDeviceIllumination.set_DeviceIllumination(
                        deviceIlluminationDictionary.GetString(ColorSpecificationAttributes.DeviceIllumination)));

                    AssertObjectIsValid(cxfDeviceIllumination.is_occurs_ok());

                    cxfDevice.assign_DeviceIllumination(cxfDeviceIllumination);
                }

                TryAndSet<bool>(deviceDictionary, ColorSpecificationAttributes.DevicePolarization, 
                    cxfDevice.set_DevicePolarization);

                TryAndSet(deviceDictionary, ColorSpecificationAttributes.Manufacturer, 
                    cxfDevice.set_Manufacturer);

                TryAndSet(deviceDictionary, ColorSpecificationAttributes.Model, 
                    cxfDevice.set_Model);

                TryAndSet(deviceDictionary, ColorSpecificationAttributes.SerialNumber, 
                    cxfDevice.set_SerialNumber);

                AssertObjectIsValid(cxfDevice.is_occurs_ok());

                cxfMeasurementSpec.assign_Device(cxfDevice);
            }
            else
            {
                // Without a stored device, only the typed UV filter can produce a Device. NoFilter
                // and M0Filter each yield a Device holding just a filter, and any other filter
                // value writes no Device at all.
                Device cxfDevice = new Device();
                DeviceFilter absentCxfDeviceFilterType = new DeviceFilter();
                bool applyUVFilter = false;

                switch (colorSpec.MeasurementUVFilter)
                {
                    case MeasurementUVFilters.NoFilter:
                        absentCxfDeviceFilterType.setenum_DeviceFilterType(DeviceFilterType.Eenum_DeviceFilterType.EDeviceFilterType__Filter_None);
                        applyUVFilter = true;
                        break;

                    case MeasurementUVFilters.M0Filter:
                        absentCxfDeviceFilterType.setenum_DeviceFilterType(DeviceFilterType.Eenum_DeviceFilterType.EDeviceFilterType__M0Filter);
                        applyUVFilter = true;
                        break;
                }

                if (applyUVFilter)
                {
                    AssertObjectIsValid(absentCxfDeviceFilterType.is_occurs_ok());
                    cxfDevice.assign_DeviceFilter(absentCxfDeviceFilterType);
                    AssertObjectIsValid(cxfDevice.is_occurs_ok());
                    cxfMeasurementSpec.assign_Device(cxfDevice);
                }
            }

            AssertObjectIsValid(cxfMeasurementSpec.is_occurs_ok());
            cxfColorSpec.assign_MeasurementSpec(cxfMeasurementSpec);
        }

        /// <summary>
        /// Chooses between the typed property and the stored string. When the dictionary has no
        /// MeasurementType, the typed value is mapped to its monochrome Cxf value; when it has one,
        /// the stored string wins. Example: an imported PolychromeAverage is written back as
        /// PolychromeAverage, while a spec built in code with Average and no dictionary entry
        /// becomes MonochromeAverage.
        /// </summary>
        private static void SetCxfMeasurementSpecMeasurementType(IColorSpec colorSpec, IAttributeDictionary measurementSpecDictionary, MeasurementSpec cxfMeasurementSpec)
        {
            bool wasSet = false;

            if (!measurementSpecDictionary.ContainsKey(ColorSpecificationAttributes.MeasurementType))
            {
                switch (colorSpec.MeasurementType)
                {
                    case SpecMeasurementTypes.Single:
                        wasSet = true;
                        cxfMeasurementSpec.setenum_MeasurementType(MeasurementSpec.Eenum_MeasurementType.EMeasurementType__MonochromeSingle);
                        break;

                    case SpecMeasurementTypes.Average:
                        wasSet = true;
                        cxfMeasurementSpec.setenum_MeasurementType(MeasurementSpec.Eenum_MeasurementType.EMeasurementType__MonochromeAverage);
                        break;

                    case SpecMeasurementTypes.SampleSet:
                        wasSet = true;
                        cxfMeasurementSpec.setenum_MeasurementType(MeasurementSpec.Eenum_MeasurementType.EMeasurementType__MonochromeSampleSet);
                        break;

                    case SpecMeasurementTypes.Unknown:
                        wasSet = true;
                        cxfMeasurementSpec.setenum_MeasurementType(MeasurementSpec.Eenum_MeasurementType.EMeasurementType__Unknown);
                        break;
                }
            }

            // Reached when the key exists, or when the typed value matched no case.
            // MonochromeSingle is passed as the default for a missing entry.
            if (!wasSet)
            {
                SetEnumFromDictionaryOrDefault(measurementSpecDictionary, ColorSpecificationAttributes.MeasurementType, MeasurementSpec.Eenum_MeasurementType.EMeasurementType__MonochromeSingle,
                    cxfMeasurementSpec.set_MeasurementType, cxfMeasurementSpec.setenum_MeasurementType);
            }
        }

        /// <summary>
        /// Picks exactly one geometry branch, in a fixed priority: stored emissive string, stored
        /// sphere string, typed Diff0Degree, typed Diff8Degree, MultiAngle (which throws), stored
        /// unknown string, typed Unknown, and otherwise a single angle. Stored strings are tested
        /// first, so imported sphere and emissive values round-trip exactly even if the typed
        /// geometry was changed. Reordering these tests changes what is exported for specs that
        /// carry both a stored string and a typed value.
        /// </summary>
        private static void SetCxfGeometryChoice(IColorSpec colorSpec, IAttributeDictionary measurementSpecDictionary, MeasurementSpec cxfMeasurementSpec)
        {
            GeometryChoice cxfGeometryChoice = new GeometryChoice();

            // With no GeometryChoice dictionary, the key tests all fail and the choice falls to
            // the typed geometry.
            IAttributeDictionary geometryDictionary = measurementSpecDictionary.GetAttributesOrDefault(ColorSpecificationAttributes.GeometryChoice);

            if (geometryDictionary.ContainsKey(ColorSpecificationAttributes.EmissiveGeometry))
            {
                AssertNoLmxError(cxfGeometryChoice.set_EmissiveMode(geometryDictionary.GetString(ColorSpecificationAttributes.EmissiveGeometry)));

            }
            else if (geometryDictionary.ContainsKey(ColorSpecificationAttributes.SphereGeometry))
            {
                AssertNoLmxError(cxfGeometryChoice.set_SphereGeometry(geometryDictionary.GetString(ColorSpecificationAttributes.SphereGeometry)));
            }
            else if (colorSpec.MeasurementGeometry == MeasurementGeometries.Diff0Degree)
            {
                cxfGeometryChoice.setenum_SphereGeometry(GeometryChoiceType.Eenum_SphereGeometry.ESphereGeometry__Diff0Deg);
            }
            else if (colorSpec.MeasurementGeometry == MeasurementGeometries.Diff8Degree)
            {
                cxfGeometryChoice.setenum_SphereGeometry(GeometryChoiceType.Eenum_SphereGeometry.ESphereGeometry__Diff8Deg);

            }
            else if (colorSpec.MeasurementGeometry == MeasurementGeometries.MultiAngle)
            {
                throw new NotSupportedException("Multi-angle geometry is currently unsupported");
            }
            else if (geometryDictionary.ContainsKey(ColorSpecificationAttributes.UnknownGeometry))
            {
                AssertNoLmxError(cxfGeometryChoice.set_UnknownGeometry(geometryDictionary.GetString(ColorSpecificationAttributes.UnknownGeometry)));
            }
            else if (colorSpec.MeasurementGeometry == MeasurementGeometries.Unknown)
            {
                // No stored text exists on this path, so the enum name is written as the
                // unknown-geometry text.
                AssertNoLmxError(cxfGeometryChoice.set_UnknownGeometry(colorSpec.MeasurementGeometry.ToString()));
            }
            else
            {
                SingleAngleType cxfSingleAngle = new SingleAngleType();
                // A configuration stored on import is written back for every single angle;
                // without one it is Standard.
                IAttributeDictionary singleAngleDictionary = geometryDictionary.GetAttributesOrDefault(ColorSpecificationAttributes.SingleAngle);
                SetEnumFromDictionaryOrDefault(singleAngleDictionary, ColorSpecificationAttributes.SingleAngleConfiguration, SingleAngleType.Eenum_SingleAngleConfiguration.ESingleAngleConfiguration__Standard, 
                    cxfSingleAngle.set_SingleAngleConfiguration, cxfSingleAngle.setenum_SingleAngleConfiguration);
                // Typed Diff45S and Diff0P override any stored angles; every other geometry
                // reaching this branch takes the stored angles, defaulting to 45 and 0. For
                // example, a spec that reaches this branch with 30 and 0 in its SingleAngle
                // dictionary exports 30 and 0.
                if (colorSpec.MeasurementGeometry == MeasurementGeometries.Diff45S)
                {
                    AssertNoLmxError(cxfSingleAngle.set_IlluminationAngle(45.0));
                    AssertNoLmxError(cxfSingleAngle.set_MeasurementAngle(0.0));
                }
                else if (colorSpec.MeasurementGeometry == MeasurementGeometries.Diff0P)
                {
                    AssertNoLmxError(cxfSingleAngle.set_IlluminationAngle(0.0));
                    AssertNoLmxError(cxfSingleAngle.set_MeasurementAngle(45.0));
                }
                else
                {
                    SetValueFromDictionaryOrDefault<double>(singleAngleDictionary, ColorSpecificationAttributes.IlluminationAngle, 45.0,
                        cxfSingleAngle.set_IlluminationAngle);

                    SetValueFromDictionaryOrDefault<double>(singleAngleDictionary, ColorSpecificationAttributes.MeasurementAngle, 0.0,
                        cxfSingleAngle.set_MeasurementAngle);
                }

                AssertObjectIsValid(cxfSingleAngle.is_occurs_ok());
                cxfGeometryChoice.assign_SingleAngle(cxfSingleAngle);
            }

            AssertObjectIsValid(cxfGeometryChoice.is_occurs_ok());
            cxfMeasurementSpec.assign_GeometryChoice(cxfGeometryChoice);
        }

        /// <summary>
        /// A stored string is written verbatim. Text such as "White, 4mm" read from a file is
        /// therefore exported unchanged, while the typed property holds White. Without a stored
        /// string, only the six listed enum values are written, and any other value writes no
        /// calibration standard.
        /// </summary>
        private static void SetCxfCalibrationStandard(IColorSpec colorSpec, IAttributeDictionary measurementSpecDictionary, MeasurementSpec cxfMeasurementSpec)
        {
            if (measurementSpecDictionary.ContainsKey(ColorSpecificationAttributes.CalibrationStandard))
            {
                AssertNoLmxError(cxfMeasurementSpec.set_CalibrationStandard(
                    measurementSpecDictionary.GetString(ColorSpecificationAttributes.CalibrationStandard)));
                return;
            }

            switch (colorSpec.CalibrationStandard)
            {
                case CalibrationStandards.Untiled:
                case CalibrationStandards.White:
                case CalibrationStandards.Black:
                case CalibrationStandards.Vitiated:
                case CalibrationStandards.WorkingStandard:
                case CalibrationStandards.VitiatedWorking:
                    // ToString gives the enum member name, e.g. "WorkingStandard". The
                    // case-sensitive first parse in SetCalibrationStandardFromString accepts this
                    // name directly on re-import.
                    AssertNoLmxError(cxfMeasurementSpec.set_CalibrationStandard(colorSpec.CalibrationStandard.ToString()));
                    break;
            }
        }

        #endregion
    }
}
