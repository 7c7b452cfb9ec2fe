using System;

namespace WelroLio.Core.ColorObjects
{
    /// <summary>The colour spaces a colour value or a file option can be in.</summary>
    public enum ColorSpaces
    {
        Unknown,
        Lab,
        LabD50,
        LabD65,
        Lch,
        LCHab,
        LCHuv,
        CIELUV,
        Xyz,
        Rgb,
        Srgb,
        SrgbD65,
        sRGBgamma18,
        AdobeRGB,
        AdobeRGBgamma18,
        RgbVelvet,
        Html,
        Hex,
        Hsb,
        Hsl,
        Cmy,
        Cmyk,
        CmykPlusN,
        Spectral,
        Density,
        Cgats,
        BaseColorSpaceValues,
        Zenvira_Lab,
        Zenvira_Rgb,
        Zenvira_Cmyk,
        Zenvira_Hex
    }

    /// <summary>Whether a colour value was computed (True) rather than entered or measured.</summary>
    public enum ColorValueGenerated
    {
        False,
        True
    }

    public enum PaletteOrigins
    {
        Unknown,
        System,
        BuiltIn,
        Core,
        ZenviraApproved,
        ZenviraLive,
        User,
        UserCreated,
        UserCustom,
        UserDefined,
        AnyUserPalette,
        Imported,
        Local,
        Received,
        ClientProgram,
        HistoryRecords
    }

    public enum PaletteTypes
    {
        Unknown,
        Undefined,
        Any,
        Normal,
        New,
        Spot,
        ProcessFanDeck,
        Fandeck,
        ZenviraLiveFandeck,
        FashionAndHome,
        Bridge,
        MasterStandard,
        Dependent,
        StandardSingle,
        ProductionColors,
        Real,
        Static,
        System,
        UserLegacyPalette,
        CloudPalettes
    }

    public enum PaletteStatus
    {
        Normal,
        Active,
        Enabled,
        Available,
        Live,
        Locked,
        Private,
        SavedToLibrary,
        Archived,
        Deprecated,
        Expired,
        Deleted,
        DeletedFromGlobalLibrary
    }

    public enum PaletteBinaryDataFormats
    {
        None,
        Binary,
        Text,
        Xml,
        ICC,
        Cxf3,
        CompressedCXF3,
        GarnoRaSpecification3
    }

    public enum PaletteCoverDataFormats
    {
        None,
        Jpeg
    }

    public enum OperationStatuses
    {
        UnsetOrMissing,
        OperationNotAttempted,
        NotRunning,
        Pending,
        Starting,
        Running,
        InProgress,
        WaitingForUser,
        Completed,
        Finished,
        Succeeded,
        PartialSuccess,
        Failed
    }

    public enum ColorLoadOperationStatuses
    {
        NotLoaded,
        FileLoaded,
        Complete,
        AllSuccessful
    }

    public enum MeasurementGeometries
    {
        Unknown,
        SphericalSpecularIncluded,
        SphericalSpecularExcluded,
        ZeroFortyFive,
        FortyFiveZero,
        MultiAngle,
        Diff0Degree,
        Diff8Degree,
        Other,
        // The CxF names of 0/45 and 45/0 (Cxf3ColorSpecConverter), one geometry each with the fan-deck names.
        Diff0P = ZeroFortyFive,
        Diff45S = FortyFiveZero
    }

    public enum SpecMeasurementTypes
    {
        Unknown,
        Reflectance,
        DirectTransmittance,
        TotalTransmittance,
        Emissive,
        Single,
        Average,
        SampleSet
    }

    public enum MeasurementUVFilters
    {
        Unknown,
        NotSet,
        None,
        NoFilter,
        M0Filter,
        UVIncluded,
        UVExcluded,
        UVCalibrated,
        UVPolarized
    }

    public enum CalibrationStandards
    {
        Unknown,
        XRDI,
        GMDI,
        XRGA,
        NIST,
        White,
        Black,
        WorkingStandard,
        Vitiated,
        VitiatedWorking,
        Untiled
    }

    public enum IlluminantTypes
    {
        Unknown,
        None,
        NotApplicable,
        IlluminantA,
        IlluminantB,
        IlluminantC,
        IlluminantD50,
        IlluminantD50M2,
        IlluminantD55,
        IlluminantD60,
        IlluminantD65,
        IlluminantD75,
        Illuminant2F1,
        Illuminant2F2,
        Illuminant2F3dot7,
        Illuminant2F4,
        Illuminant2F5,
        Illuminant2F6,
        Illuminant2F7,
        Illuminant2F8,
        Illuminant2F10,
        LedB1,
        LedB3,
        LedB5,
        LedBH1,
        IlluminantEmissive
    }

    public enum ObserverTypes
    {
        Unknown,
        None,
        Observer2,
        Observer10
    }

    public enum SourceDataOriginTypes
    {
        Image,
        MeasurementDevice,
        /// <summary>The measurement watcher's name for MeasurementDevice: one value, the one a fan deck saves.</summary>
        Measurement = MeasurementDevice
    }

    public enum DeltaECalculations
    {
        DE2000
    }
}
