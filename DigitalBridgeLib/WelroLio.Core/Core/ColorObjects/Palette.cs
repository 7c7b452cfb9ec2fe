using System;
using System.Collections.Generic;
using System.Linq;
using WelroLio.Core.Utility;

namespace WelroLio.Core.ColorObjects
{
    /// <summary>
    /// An item a palette is bridged to (an ICC profile, another palette...).
    /// </summary>
    public interface INamedBridgeItem
    {
        string Name { get; }
        string FilePath { get; }
    }

    /// <summary>
    /// A bridge item that is an ICC profile file.
    /// </summary>
    [Serializable]
    public class ProfileRecord : INamedBridgeItem
    {
        public ProfileRecord(string name, string filePath)
        {
            Name = name;
            FilePath = filePath;
        }

        public string Name { get; private set; }
        public string FilePath { get; private set; }

        /// <summary>Whether the profile file is not on this computer.</summary>
        public bool IsMissingOnLocalSystem
        {
            get { return FilePath == null || !System.IO.File.Exists(FilePath); }
        }
    }

    /// <summary>
    /// A colour palette (fan deck, colour book...) with its colours and data blobs.
    /// </summary>
    public interface IPalette : INamedIdentifiedItem
    {
        string ShortName { get; set; }
        int VersionNumber { get; set; }
        string CompanyName { get; set; }
        string Description { get; set; }
        DateTime CreatedDate { get; set; }
        DateTime ModifiedDate { get; set; }
        int Columns { get; set; }
        /// <summary>The number of colours: the set count, else the loaded colours.</summary>
        int ColorCount { get; set; }
        PaletteOrigins PaletteOrigin { get; set; }
        PaletteTypes PaletteType { get; set; }
        PaletteStatus Status { get; set; }
        string Expiration { get; set; }
        /// <summary>The date of the expiration (Unix seconds); DateTime.MaxValue when there is none.</summary>
        DateTime ExpirationDate { get; }
        int AdobeBookId { get; set; }
        bool IsMasterStandard { get; set; }
        bool IsUserCreatedGeneratedBridge { get; }
        bool IsUserCreatedUserPalette { get; }
        bool IsFromZenviraLive { get; }
        bool NameStartsWithZenvira { get; }
        string LocalDataFilePath { get; set; }
        /// <summary>The id the palette has in an outside store (e.g. a file name on a web service).</summary>
        string ExternalObjectId { get; set; }
        IList<string> OriginalPaletteObjectIds { get; set; }
        string ContextPaletteName { get; set; }
        string ContextPaletteObjectId { get; set; }
        string UpdateDescription { get; set; }
        string UpdateDescriptionCulture { get; set; }
        int UpdateVersion { get; set; }

        IList<IColor> Colors { get; }
        bool HasColors { get; }
        bool AreColorsAtLeastPartiallyLoaded { get; }
        ColorLoadOperationStatuses ColorsLoadedStatus { get; set; }
        OperationStatuses ColorFileDataLoadStatus { get; set; }
        void SortColors(Comparison<IColor> comparison);
        /// <summary>Drops the loaded colours (keeping the colour count); with onlyTints only their tints.</summary>
        void UnloadColors(bool onlyTints);

        IAttributeDictionary Attributes { get; }
        bool HasAttributes { get; }
        /// <summary>The UV filters (M0/M1/M2) of the palette's colour values.</summary>
        IList<MeasurementUVFilters> MeasurementConditions { get; set; }
        bool HasMeasurementConditions { get; }

        byte[] ColorFileData { get; }
        PaletteBinaryDataFormats ColorFileDataFormat { get; }
        bool HasColorFileData { get; }
        void SetColorFileData(byte[] data, PaletteBinaryDataFormats format);
        /// <summary>Drops the colour file data, keeping its format.</summary>
        void UnloadColorFileData();

        byte[] HorizontalCoverData { get; }
        PaletteCoverDataFormats HorizontalCoverDataFormat { get; }
        bool HasHorizontalCoverData { get; }
        void SetHorizontalCoverData(byte[] data, PaletteCoverDataFormats format);

        byte[] SourceImageData { get; set; }
        bool HasSourceImageData { get; }

        INamedBridgeItem BridgeToItem { get; set; }
        bool HasBridgeToItem { get; }
        /// <summary>What the palette is bridged with.</summary>
        Bridging.BridgeConditionsSet BridgeConditions { get; set; }
        /// <summary>What the palette's colours were checked against the display with.</summary>
        Bridging.DisplayGamutConditionsSet DisplayGamutConditions { get; set; }
        /// <summary>Whether every colour has its bridge info for the bridge conditions.</summary>
        bool IsBridgeInfoComplete { get; set; }
        /// <summary>The cover picture (a WPF ImageSource; dynamic, so this WPF-free assembly names no WPF type).</summary>
        dynamic HorizontalCoverImage { get; set; }
        /// <summary>The picture the palette was made from (a WPF ImageSource), if any.</summary>
        dynamic SourceImage { get; set; }
        bool HasSourceImage { get; }
        /// <summary>The name followed by the bridge item's name, if bridged.</summary>
        string NameWithBridgeToItem { get; }
        byte[] BridgeToItemBinaryData { get; }
        PaletteBinaryDataFormats BridgeToItemBinaryDataFormat { get; }
        bool HasBridgeToItemBinaryData { get; }
        void SetBridgeToItemBinaryData(byte[] data, PaletteBinaryDataFormats format);
    }

    [Serializable]
    public class Palette : IPalette
    {
        public const string ZenviraNamePrefix = "ZENVIRA";

        private readonly List<IColor> _colors = new List<IColor>();
        private readonly AttributeDictionary _attributes = new AttributeDictionary();
        private int? _colorCount;

        public Palette()
        {
            OriginalPaletteObjectIds = new List<string>();
            MeasurementConditions = new List<MeasurementUVFilters>();
        }

        public string Name { get; set; }
        public string ShortName { get; set; }
        public string ObjectId { get; set; }
        public int VersionNumber { get; set; }
        public string CompanyName { get; set; }
        public string Description { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        public int Columns { get; set; }

        public int ColorCount
        {
            get { return _colors.Count > 0 || !_colorCount.HasValue ? _colors.Count : _colorCount.Value; }
            set { _colorCount = value; }
        }

        public PaletteOrigins PaletteOrigin { get; set; }
        public PaletteTypes PaletteType { get; set; }
        public PaletteStatus Status { get; set; }
        public string Expiration { get; set; }
        public int AdobeBookId { get; set; }
        public bool IsMasterStandard { get; set; }

        public DateTime ExpirationDate
        {
            get { return string.IsNullOrEmpty(Expiration) ? DateTime.MaxValue : new DateConverter1970().ConvertFromSeconds(Expiration); }
        }

        public bool IsUserCreatedGeneratedBridge
        {
            get { return IsUserCreatedUserPalette && PaletteType == PaletteTypes.Bridge; }
        }

        public bool IsUserCreatedUserPalette
        {
            get
            {
                return PaletteOrigin == PaletteOrigins.User || PaletteOrigin == PaletteOrigins.UserCreated
                       || PaletteOrigin == PaletteOrigins.UserCustom || PaletteOrigin == PaletteOrigins.UserDefined;
            }
        }

        public bool IsFromZenviraLive
        {
            get { return PaletteOrigin == PaletteOrigins.ZenviraLive; }
        }

        public bool NameStartsWithZenvira
        {
            get { return Name != null && Name.StartsWith(ZenviraNamePrefix, StringComparison.OrdinalIgnoreCase); }
        }

        public string LocalDataFilePath { get; set; }
        public string ExternalObjectId { get; set; }
        public IList<string> OriginalPaletteObjectIds { get; set; }
        // The context is kept among the attributes, which a saved palette keeps (the fan deck writes them).
        public string ContextPaletteName
        {
            get { return _attributes.GetString("ContextPaletteName"); }
            set { _attributes["ContextPaletteName"] = value; }
        }

        public string ContextPaletteObjectId
        {
            get { return _attributes.GetString("ContextPaletteObjectId"); }
            set { _attributes["ContextPaletteObjectId"] = value; }
        }

        public string UpdateDescription { get; set; }
        public string UpdateDescriptionCulture { get; set; }
        public int UpdateVersion { get; set; }

        public IList<IColor> Colors { get { return _colors; } }
        public bool HasColors { get { return _colors.Count > 0; } }

        public bool AreColorsAtLeastPartiallyLoaded
        {
            get { return ColorsLoadedStatus != ColorLoadOperationStatuses.NotLoaded; }
        }

        public ColorLoadOperationStatuses ColorsLoadedStatus { get; set; }
        public OperationStatuses ColorFileDataLoadStatus { get; set; }

        public void SortColors(Comparison<IColor> comparison)
        {
            _colors.Sort(comparison);
        }

        public void UnloadColors(bool onlyTints)
        {
            if (onlyTints)
            {
                foreach (IColor color in _colors)
                {
                    color.UnloadTints();
                }
                return;
            }
            _colorCount = _colors.Count;
            _colors.Clear();
            ColorsLoadedStatus = ColorLoadOperationStatuses.NotLoaded;
        }

        public IAttributeDictionary Attributes { get { return _attributes; } }
        public bool HasAttributes { get { return _attributes.Count > 0; } }
        public IList<MeasurementUVFilters> MeasurementConditions { get; set; }

        public bool HasMeasurementConditions
        {
            get { return MeasurementConditions != null && MeasurementConditions.Count > 0; }
        }

        public byte[] ColorFileData { get; private set; }
        public PaletteBinaryDataFormats ColorFileDataFormat { get; private set; }
        public bool HasColorFileData { get { return ColorFileData != null; } }

        public void SetColorFileData(byte[] data, PaletteBinaryDataFormats format)
        {
            ColorFileData = data;
            ColorFileDataFormat = format;
        }

        public void UnloadColorFileData()
        {
            ColorFileData = null;
        }

        public byte[] HorizontalCoverData { get; private set; }
        public PaletteCoverDataFormats HorizontalCoverDataFormat { get; private set; }
        public bool HasHorizontalCoverData { get { return HorizontalCoverData != null; } }

        public void SetHorizontalCoverData(byte[] data, PaletteCoverDataFormats format)
        {
            HorizontalCoverData = data;
            HorizontalCoverDataFormat = format;
        }

        public byte[] SourceImageData { get; set; }
        public bool HasSourceImageData { get { return SourceImageData != null; } }

        public INamedBridgeItem BridgeToItem { get; set; }
        public bool HasBridgeToItem { get { return BridgeToItem != null; } }
        [field: NonSerialized]
        public Bridging.BridgeConditionsSet BridgeConditions { get; set; }
        [field: NonSerialized]
        public Bridging.DisplayGamutConditionsSet DisplayGamutConditions { get; set; }
        public bool IsBridgeInfoComplete { get; set; }
        [field: NonSerialized]
        public dynamic HorizontalCoverImage { get; set; }
        [field: NonSerialized]
        public dynamic SourceImage { get; set; }
        public bool HasSourceImage { get { return (object)SourceImage != null; } }

        public string NameWithBridgeToItem
        {
            get { return HasBridgeToItem ? string.Format("{0} ({1})", Name, BridgeToItem.Name) : Name; }
        }

        public byte[] BridgeToItemBinaryData { get; private set; }
        public PaletteBinaryDataFormats BridgeToItemBinaryDataFormat { get; private set; }
        public bool HasBridgeToItemBinaryData { get { return BridgeToItemBinaryData != null; } }

        public void SetBridgeToItemBinaryData(byte[] data, PaletteBinaryDataFormats format)
        {
            BridgeToItemBinaryData = data;
            BridgeToItemBinaryDataFormat = format;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
