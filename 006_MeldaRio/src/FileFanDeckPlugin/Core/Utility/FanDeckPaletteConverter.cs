/*
 * Converts between a palette model and a fan deck file that is read and written through PCFandeck
 * and PCSwatch. Loading opens the file and copies the deck fields and binary blobs onto a new
 * palette. It then turns each swatch into a color with tints, measured values, source spectral
 * data and bridge values, and copies the deck attributes last. Saving runs the other way: binary
 * data first, then one swatch per color with measurements grouped by condition, then attributes,
 * then a single write with or without encryption. Spectral values sit on a 0 to 100 scale in the
 * file and a 0 to 1 scale in memory.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

using MeldaRio;

using WelroLio.Core.Bridging;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.Config;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Models;
using WelroLio.Core.Utility;

namespace FileFanDeckPlugin.Core.Utility
{
    /// <summary>
    /// The <see cref="FanDeckPaletteConverter"/> class.
    /// </summary>
    [InjectedSingleton]
    public class FanDeckPaletteConverter : IFanDeckPaletteConverter
    {
        #region Constants and Fields

        /// <summary>
        /// Scale factor between file and memory. Reflectances are divided by it on load and
        /// multiplied by it on save, so a stored 45.0 becomes 0.45 and returns as 45.0. It also
        /// serves as the tint percentage of a solid color, which is how solid measurements are told
        /// apart from tints.
        /// </summary>
        private const double MaxSpectralRange = 100.0;

        /// <summary>
        /// The start of an XML file, if the file is XML.
        /// </summary>
        public const string XmlIndicator = @"<?xml version=""1.0""";

        /// <summary>
        /// If the file is CxF3 XML, this part of the XML header should match its creator.
        /// </summary>
        public const string ColorSpecXmlIndicator = @"Creator>ZENVIRA Color Manager";

        /// <summary>
        /// Format for the tab-indented per-attribute lines that are written when detailed save
        /// logging is on.
        /// </summary>
        private const string ExtendedLogFormatString = "\t{0}: {1}";

        /// <summary>
        /// Apart from the logger, every field is set once in the constructor and never changed
        /// afterwards, so loads and saves on one instance share no per-file state.
        /// </summary>
        private readonly IPaletteFactory _paletteFactory;
        private readonly IColorValueFactory _colorValueFactory;
        private readonly IBridgeUtility _bridgeUtility;
        private readonly IBridgePaletteTypeLogic _bridgePaletteTypeLogic;

        /// <summary>
        /// Not readonly because SetLogger can replace it after construction. Every log call made
        /// after that uses the new logger.
        /// </summary>
        private ILogger _logger;

        private readonly IColorObjectNameCleaner _colorObjectNameCleaner;
        private readonly IColorSpecConverter _colorSpecConverter;
        private readonly IColorValueUtility _colorValueUtility;
        private readonly IStringUtility _stringUtility;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FanDeckPaletteConverter"/> class.
        /// </summary>
        /// <param name="paletteFactory">
        /// The palette factory.
        /// </param>
        /// <param name="colorValueFactory">
        /// The color value factory.
        /// </param>
        /// <param name="bridgeUtility">
        /// The bridge utility.
        /// </param>
        /// <param name="bridgePaletteTypeLogic">
        /// The bridge palette type logic.
        /// </param>
        /// <param name="logger">The logger.</param>
        /// <param name="colorObjectNameCleaner">The color object name cleaner.</param>
        /// <param name="colorSpecConverter">The color spec converter.</param>
        /// <param name="colorValueUtility">The color value utility.</param>
        /// <param name="stringUtility">The string utility.</param>
        public FanDeckPaletteConverter(
            IPaletteFactory paletteFactory, IColorValueFactory colorValueFactory, IBridgeUtility bridgeUtility,
            IBridgePaletteTypeLogic bridgePaletteTypeLogic, ILogger logger, IColorObjectNameCleaner colorObjectNameCleaner,
            IColorSpecConverter colorSpecConverter, IColorValueUtility colorValueUtility, IStringUtility stringUtility)
        {
            // The services are stored as given and none is checked here, so a null service only
            // fails when a method first uses it.
            this._paletteFactory = paletteFactory;
            this._colorValueFactory = colorValueFactory;
            this._bridgeUtility = bridgeUtility;
            this._bridgePaletteTypeLogic = bridgePaletteTypeLogic;

            this._logger = logger;

            this._colorObjectNameCleaner = colorObjectNameCleaner;
            this._colorSpecConverter = colorSpecConverter;
            this._colorValueUtility = colorValueUtility;
            this._stringUtility = stringUtility;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The convert from file.
        /// </summary>
        /// <param name="filePath">
        /// The file path.
        /// </param>
        /// <param name="defaultPaletteOrigin">The default palette origin.</param>
        /// <param name="defaultPaletteType">The default palette type.</param>
        /// <param name="colorLoadMode">The color load mode.</param>
        /// <returns>
        /// The <see cref="IPalette"/>.
        /// </returns>
        public IPalette ConvertFromFile(
            string filePath, PaletteOrigins defaultPaletteOrigin = PaletteOrigins.ZenviraApproved, PaletteTypes defaultPaletteType = PaletteTypes.Spot,
            ColorLoadMode colorLoadMode = ColorLoadMode.AllColors)
        {
            // PaletteOnly skips both colors and tints, and this flag is also passed to the
            // PCFandeck constructor. Every other mode reads swatches.
            bool shouldLoadTintColors = colorLoadMode != ColorLoadMode.PaletteOnly;
            using (PCFandeck fanDeck = new PCFandeck(filePath, shouldLoadTintColors))
            {
                // A database version of zero or below stops the load. The caller gets null instead
                // of a palette and must check for it.
                if (fanDeck.DatabaseVersion <= 0)
                {
                    this._logger.ErrorFormat("Cannot process file [{0}] because its version number is too old.", filePath);
                    return null;
                }

                // The palette must exist before the short-name cleaner and SetPaletteNameAndType
                // run, because both take the palette itself. The deck's digital bridge flag is
                // passed along with the caller's defaults.
                IPalette palette = this._paletteFactory.Create(fanDeck.Title, defaultPaletteOrigin, defaultPaletteType ,null);

                palette.ShortName = this._colorObjectNameCleaner.GetCleanShortName(palette);

                this._bridgePaletteTypeLogic.SetPaletteNameAndType(palette, fanDeck.IsDigitalBridge, defaultPaletteOrigin, defaultPaletteType);

                // Ids are upper-cased on load: here, for original palette ids, and for measurement
                // unique names.
                palette.ObjectId = fanDeck.UniqueName.ToUpperInvariantWithNullCheck();
                palette.VersionNumber = fanDeck.Revision;
                palette.CreatedDate = fanDeck.CreationDate;

                // Patches per page become Columns. The save side writes Columns back as
                // MaxPatchPerPage and also uses it to pad pages with blank swatches.
                palette.Columns = (int)fanDeck.MaxPatchPerPage;
                palette.CompanyName = fanDeck.CompanyName;

                byte[] horizontalCover = fanDeck.HorizontalCover;
                // A missing cover is recorded with format None. When cover data is present,
                // SaveColorAndCoverBinaryFileData accepts only Jpeg.
                palette.SetHorizontalCoverData(horizontalCover, horizontalCover == null ? PaletteCoverDataFormats.None : PaletteCoverDataFormats.Jpeg);

                palette.SourceImageData = fanDeck.SourceImage;

                // Only a status is set here. The associated color file bytes are loaded separately
                // by ConvertColorFileDataFromFile.
                palette.ColorFileDataLoadStatus = fanDeck.HasAssociatedCxF3 ? OperationStatuses.Succeeded : OperationStatuses.OperationNotAttempted;

                byte[] bridgeProfileData = fanDeck.BridgeProfileData;
                // Bridge profile bytes get format Binary when present and None when absent. Binary
                // is the only format SaveBridgeToItemBinaryData will write back.
                palette.SetBridgeToItemBinaryData(bridgeProfileData, bridgeProfileData == null ? PaletteBinaryDataFormats.None : PaletteBinaryDataFormats.Binary)
;
                if (shouldLoadTintColors)
                {
                    // AllColors loads solid colors and their tints. Any other mode that is not
                    // PaletteOnly loads the swatches without tint measurements.
                    bool shouldLoadColors = colorLoadMode == ColorLoadMode.AllColors;
                    this.ConvertFanDeckColors(fanDeck, palette, shouldLoadColors);
                }
                else
                {
                    // Without colors, the count comes from the page grid and includes blank
                    // patches. For example, 7 patches per page on 30 pages gives 210.
                    palette.ColorCount = (int)(fanDeck.MaxPatchPerPage * fanDeck.MaxPageValue);
                    palette.OriginalPaletteObjectIds = fanDeck.OriginalFandeckUniqueNameList.ToUpperInvariantWithNullCheck();
                }

                // Attributes are copied last, so the stored PaletteBinaryDataFormat attribute sets
                // the color file format after all other fields.
                LoadFanDeckAttributes(fanDeck, palette);

                return palette;
            }
        }

        /// <summary>
        /// The convert fan deck attributes.
        /// </summary>
        /// <param name="fanDeck">
        /// The fan deck.
        /// </param>
        /// <param name="palette">
        /// The palette.
        /// </param>
        private void LoadFanDeckAttributes(PCFandeck fanDeck, IPalette palette)
        {
            // Copies each deck attribute onto the palette, then records the stored color file
            // format with no bytes.
            Dictionary<string, string> attributes = fanDeck.KeyValuePairs;

            if (attributes == null)
            {
                return;
            }

            foreach (string attributeName in attributes.Keys)
            {
                object attributeValue = attributes[attributeName];

                // A null value is logged and skipped, so it never reaches the palette.
                if (attributeValue == null)
                {
                    this._logger.ErrorFormat("Not loading null palette attribute [{0}]", attributeName);
                    continue;
                }

                DateTime resultDate;
                // Any string the invariant culture can parse as a date becomes a DateTime. A text
                // value that merely looks like a date changes type.
                if (DateTime.TryParse((string)attributeValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out resultDate))
                {
                    attributeValue = resultDate;
                }

                // A key the palette already has is overwritten, so the file's value wins.
                if (palette.Attributes.ContainsKey(attributeName))
                {
                    palette.Attributes[attributeName] = attributeValue;
                }
                else
                {
                    palette.Attributes.Add(attributeName, attributeValue);
                }
            }

            this._colorValueUtility.EnsureMeasurementConditionsSet(palette);

            {
                // Reads back the format name written by SaveFanDeckAttributes, such as Xml, and
                // defaults to None. Setting it with null data records the format without bytes. A
                // later ConvertColorFileDataFromFile then keeps this format instead of sniffing
                // the data.
                string paletteDataFormatString = palette.Attributes.GetValueOrDefault("PaletteBinaryDataFormat", PaletteBinaryDataFormats.None.ToString());
                PaletteBinaryDataFormats paletteDataFormat = Enum<PaletteBinaryDataFormats>.Parse(paletteDataFormatString);
                palette.SetColorFileData(null, paletteDataFormat);
            }
        }

        /// <summary>
        /// Update the specified <see cref="IPalette"/> with the colors and color file data if found in the specified file.
        /// </summary>
        /// <param name="filePath">
        /// The file path.
        /// </param>
        /// <param name="palette">
        /// The palette.
        /// </param>
        /// <param name="shouldLoadTintColors">
        /// If true, load the colors (and tints) from the fandeck into the palette.
        /// </param>
        public void ConvertColorsFromFile(string filePath, IPalette palette, bool shouldLoadTintColors)
        {
            // The file is always opened with tints enabled. The caller's flag only decides whether
            // tint measurements are taken during conversion.
            using (PCFandeck fanDeck = new PCFandeck(filePath, true))
            {
                this.ConvertFanDeckColors(fanDeck, palette, shouldLoadTintColors);
            }

            // Runs after the using block, once the file is closed, on the palette as updated.
            this._colorValueUtility.EnsureMeasurementConditionsSet(palette);
        }

        /// <summary>
        /// Load just the <see cref="IPalette.ColorFileData"/> from the specified file, if such data exists.
        /// </summary>
        /// <param name="filePath">
        /// The file path.
        /// </param>
        /// <param name="palette">
        /// The palette.
        /// </param>
        /// <returns>
        /// True if conversion was successful, False otherwise.
        /// </returns>
        public bool ConvertColorFileDataFromFile(string filePath, IPalette palette)
        {
            // Opened without tints, because only the associated color file bytes are read.
            using (PCFandeck fanDeck = new PCFandeck(filePath, false))
            {
                byte[] cxfData = fanDeck.AssociatedCxF3Data;

                // With no associated data, any color file data the palette had is unloaded, and
                // the method still returns true.
                if (cxfData == null)
                {
                    palette.UnloadColorFileData();
                }
                else
                {
                    // A format that is already known, for example one restored from attributes by
                    // LoadFanDeckAttributes, is kept. Only a format of None triggers sniffing.
                    bool paletteHasNoColorFileDataFormat = palette.ColorFileDataFormat == PaletteBinaryDataFormats.None;

                    if (paletteHasNoColorFileDataFormat)
                    {
                        // CxF3 XML are usually larger than 250 bytes, so attempt to convert just part of the array.
                        byte[] colorFileDataSample = new byte[250];
                        // Copies at most 250 bytes. Shorter data leaves the rest of the sample
                        // zero, so 100 bytes of data are followed by 150 zeros.
                        Array.Copy(cxfData, colorFileDataSample, Math.Min(colorFileDataSample.Length, cxfData.Length));
                        String colorFileDataAsString = this._stringUtility.ConvertUtf8Bytes(colorFileDataSample);

                        PaletteBinaryDataFormats paletteBinaryDataFormat;
                        // XML that contains the creator marker in ColorSpecXmlIndicator becomes
                        // the color specification format, other XML becomes Xml, and anything
                        // without the declaration becomes Text. These are the three formats
                        // SaveColorAndCoverBinaryFileData accepts.
                        if (colorFileDataAsString.Contains(XmlIndicator))
                        {
                            paletteBinaryDataFormat = colorFileDataAsString.Contains(ColorSpecXmlIndicator) ? PaletteBinaryDataFormats.GarnoRaSpecification3 : PaletteBinaryDataFormats.Xml;
                        }
                        else
                        {
                            paletteBinaryDataFormat = PaletteBinaryDataFormats.Text;
                        }

                        palette.SetColorFileData(cxfData, paletteBinaryDataFormat);
                    }
                    else
                    {
                        palette.SetColorFileData(cxfData, palette.ColorFileDataFormat);
                    }
                }
            }

            // Both branches end here, so the result is true whenever no exception is thrown.
            return true;
        }

        /// <summary>
        /// Update the specified <see cref="IPalette"/> with the colors and color file data if found in the specified file.
        /// </summary>
        /// <param name="fanDeck">
        /// The fan deck.
        /// </param>
        /// <param name="palette">
        /// The palette.
        /// </param>
        /// <param name="shouldLoadTintColors">
        /// If true, load the colors (and tints) from the fandeck into the palette.
        /// </param>
        private void ConvertFanDeckColors(PCFandeck fanDeck, IPalette palette, bool shouldLoadTintColors)
        {
            // The product of patches per page and page count, for example 6 per page on 20 pages
            // gives 120 book positions. Zero means the deck has no page grid, so swatches are read
            // by index instead of by book position.
            uint maxPagePatchCount = fanDeck.MaxPatchPerPage * fanDeck.MaxPageValue;
            // A palette that already has colors is filled in rather than extended. Each non-empty
            // swatch adds its tint measurements to the existing color at the same position.
            bool shouldAppendTintsToColors = palette.HasColors;

            if (maxPagePatchCount == 0)
            {
                this.LoadSwatchesByIndex(fanDeck, palette, shouldLoadTintColors, shouldAppendTintsToColors);
            }
            else
            {
                this.LoadSwatchesByBookOrder(fanDeck, palette, shouldLoadTintColors, maxPagePatchCount, shouldAppendTintsToColors);
            }
        }

        /// <summary>
        /// Load swatches that had been stored in fandeck order (index order). No-paging fandeck.
        /// </summary>
        /// <param name="fanDeck">
        /// The fan deck.
        /// </param>
        /// <param name="palette">
        /// The palette.
        /// </param>
        /// <param name="shouldLoadTintColors">Should the color's tint colors be loaded in addition to the base color.</param>
        /// <param name="shouldAppendTintsToColors">if set to <c>true</c> [should append tints to colors].</param>
        private void LoadSwatchesByIndex(PCFandeck fanDeck, IPalette palette, bool shouldLoadTintColors, bool shouldAppendTintsToColors)
        {
            // Index order is 0-based, unlike book order.
            uint swatchCount = fanDeck.SwatchCount;

            if (swatchCount != 0)
            {
                this._logger.ErrorFormat("Page-based color count was reported 0 for palette [{0}], but {1} color(s) were found ({2})", palette.Name, swatchCount, palette.LocalDataFilePath);

                // Counts the non-empty swatches consumed in append mode. ConvertSwatch advances it
                // through the ref parameter.
                int colorCount = 0;

                for (uint swatchIndex = 0; swatchIndex < swatchCount; swatchIndex++)
                {
                    using (PCSwatch swatch = fanDeck.GetSwatch(swatchIndex))
                    {
                        IColor      color = this.ConvertSwatch(swatch, palette, shouldLoadTintColors, shouldAppendTintsToColors, ref colorCount);

                        // Page repair applies only to newly added colors. Append mode and empty
                        // swatches return null, which skips it.
                        if (swatchIndex > 0 && color != null)
                        {
                            IColor      previousColor = palette.Colors[(int)swatchIndex - 1];

                            // A color with no positive offset, or one that restarts at offset 1 on
                            // the previous color's page, takes the previous page and the next
                            // offset. For example, page 12 at offset 3 followed by page 12 at
                            // offset 1 becomes page 12 at offset 4.
                            if (color.PageOffset <= 0 || (color.PageDescription == previousColor.PageDescription && color.PageOffset == 1))
                            {
                                this._logger.ErrorFormat("Bad color page values encountered in color {0} (number: {1}, offset: {2}), taking from previous color", color.Name, color.PageNumber, color.PageOffset);
                                color.PageNumber = previousColor.PageNumber;
                                color.PageDescription = previousColor.PageDescription;
                                color.PageOffset = previousColor.PageOffset + 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads swatches that were stored in book order (page/column order). Paged fandeck.
        /// </summary>
        /// <param name="fanDeck">
        /// The fan deck.
        /// </param>
        /// <param name="palette">
        /// The palette.
        /// </param>
        /// <param name="shouldLoadTintColors">Should the color's tint colors be loaded in addition to the base color.</param>
        /// <param name="swatchCount">The swatch count.</param>
        /// <param name="shouldAppendTintsToColors">if set to <c>true</c> [should append tints to colors].</param>
        private void LoadSwatchesByBookOrder(PCFandeck fanDeck, IPalette palette, bool shouldLoadTintColors, uint swatchCount, bool shouldAppendTintsToColors)
        {
            // Shared with ConvertSwatch for append mode, the same way LoadSwatchesByIndex uses it.
            int colorCount = 0;
            
            // Book order is 1-based and inclusive, so a count of 120 requests positions 1 through
            // 120, blanks included. Empty swatches are skipped inside ConvertSwatch.
            for (uint bookOrder = 1; bookOrder <= swatchCount; bookOrder++)
            {
                using (PCSwatch swatch = fanDeck.GetSwatchByBookOrder(bookOrder))
                {
                    this.ConvertSwatch(swatch, palette, shouldLoadTintColors, shouldAppendTintsToColors, ref colorCount);
                }
            }
        }

        /// <summary>
        /// Turns one swatch into a new color, or in append mode adds its tints to the existing
        /// color at colorCount and advances the count. Returns the new color, or null for empty
        /// swatches and for append mode, and callers use the null to skip page checks.
        /// </summary>
        private IColor ConvertSwatch(
            PCSwatch swatch, IPalette palette, bool shouldLoadTintColors, bool shouldAppendTintsToColors, ref int colorCount)
        {
            if (swatch.IsEmpty)
            {
                return null;
            }

            if (shouldAppendTintsToColors)
            {
                // Existing colors are indexed in non-empty swatch order. The solid flag is false,
                // so the existing color's own values stay untouched and only tints are added.
                IColor colorToAppendTo = palette.Colors[colorCount++];
                this.ConvertFanDeckMeasurementConditions(swatch, colorToAppendTo, false, shouldLoadTintColors);
                return null;
            }
            
            IColor convertedColor = this.ConvertFanDeckColor(swatch, shouldLoadTintColors);
            palette.Colors.Add(convertedColor);
            return convertedColor;
        }

        /// <summary>
        /// Builds a color from the swatch header, ink formulations, measurements, source spectral
        /// data, bridge values and attributes, in that order. TintPercentage is set to 100 up front
        /// because ConvertFanDeckMeasurement compares against it to tell solid measurements from
        /// tints.
        /// </summary>
        private IColor ConvertFanDeckColor(PCSwatch swatch, bool shouldLoadTintColors)
        {
            Color color = new Color
                              {
                                  VersionNumber = swatch.Revision,
                                  OriginalPaletteObjectId = swatch.OriginalFandeckUniqueName.ToUpperInvariantWithNullCheck(),
                                  Name = swatch.Number, // This is the color short name
                                  Description = swatch.DisplayName, 
                                  CompanyName = swatch.CompanyName,
                                  PageNumber = swatch.PageNumber,
                                  PageDescription = swatch.PageDisplayNumber,
                                  PageOffset = swatch.PageOffset,
                                  TintPercentage = MaxSpectralRange
                              };

            // Formulations are added in file index order, and SetInkFormulation on save writes
            // them back in list order.
            uint inkFormulationCount = swatch.InkFormulationCount;
            if (inkFormulationCount > 0)
            {
                for (uint inkFormulationIndex = 0; inkFormulationIndex < inkFormulationCount; inkFormulationIndex++)
                {
                    string inkName;
                    double inkPercentage;
                    swatch.GetInkFormulation(inkFormulationIndex, out inkName, out inkPercentage);
                    color.InkFormulations.Add(new InkFormulation(inkName, inkPercentage));
                }
            }

            // A new color loads its solid values and, if requested, its tints.
            this.ConvertFanDeckMeasurementConditions(swatch, color, true, shouldLoadTintColors);

            if (swatch.HasSourceData)
            {
                uint valueCount = swatch.SourceDataSpectralDataCount;

                // A source-data block with no values leaves SourceData unset.
                if (valueCount > 0)
                {
                    double[] reflectances = new double[valueCount];

                    for (uint valueIndex = 0; valueIndex < valueCount; valueIndex++)
                    {
                        // Each value is scaled from the file's 0 to 100 range to 0 to 1, so 45.0
                        // becomes 0.45.
                        reflectances[valueIndex] = swatch.GetSourceDataSpectralData(valueIndex) / MaxSpectralRange;
                    }

                    int startWavelength = swatch.SourceDataSpectralDataStart;

                    // The wavelength step is fixed at 10 here, so 31 values starting at 380 cover
                    // 380 to 680. The save side writes start, step and end separately.
                    IColorSpec sourceDataSpec = this._colorSpecConverter.ConvertToDefaultSpec(startWavelength, 10);
                    IColorValueSpectral colorValue = this._colorValueFactory.CreateSpectral(ColorValueGenerated.True, sourceDataSpec, reflectances, startWavelength, 10);

                    color.SourceData = new SourceDataContainer(swatch.SourceDataName, ConvertSourceDataOrigin(swatch.SourceDataOrigin), colorValue);
                }
            }

            // Only digital bridge swatches get a bridge color. Analog bridge swatches instead keep
            // CMYK on their measurements.
            if (swatch.IsDigitalBridge)
            {
                this.ConvertFanDeckBridgeColor(swatch, color);
            }

            this.LoadSwatchAttributes(swatch, color);

            return color;
        }

        /// <summary>
        /// For each measurement condition, builds a base spec from its name, geometry, type, UV
        /// filter, calibration standard and net-profile flag. It then derives a D50 spec and an
        /// sRGB spec using their default illuminant and observer, and loads every measurement under
        /// the condition. Lab and LCh values use the D50 spec, sRGB and HTML use the sRGB spec, and
        /// spectral and CMYK values use the base spec.
        /// </summary>
        private void ConvertFanDeckMeasurementConditions(PCSwatch swatch, IColor color, bool shouldLoadSolidColor, bool shouldLoadTintColors)
        {
            var measurementConditions = swatch.MeasurementConditions;
            // A swatch without conditions produces a color with no measured values. This is
            // logged, not thrown.
            if (measurementConditions.Count <= 0)
            {
                this._logger.ErrorFormat("Swatch [{0}] has no measurement conditions defined, skipping conversion",
                                         swatch.DisplayName);
                return;
            }

            for (int index = 0; index < measurementConditions.Count; index++)
            {
                var measurementCondition = measurementConditions[index];
                {
                    // Each enum conversion throws ArgumentOutOfRangeException on a value it does
                    // not map, and that aborts the whole load.
                    IColorSpec colorSpec = this._colorSpecConverter.ConvertToDefaultSpec(measurementCondition.Name, ConvertFanDeckMeasurementGeometry(measurementCondition.Geometry),
                                                                                   ConvertFanDeckSpecMeasurementType(measurementCondition.Type), ConvertFanDeckMeasurementUVFilter(measurementCondition.UVFilter),
                                                                                   ConvertFanDeckCalibrationStandard(measurementCondition.CalibrationStandard), measurementCondition.IsNetProfiled);
                    IColorSpec d50ColorSpec = this._colorSpecConverter
                        .ConvertToDefaultSpec(colorSpec, ColorSpecListModel.DefaultD50ColorSpec.IlluminantType,
                                              ColorSpecListModel.DefaultD50ColorSpec.Observer);
                    IColorSpec srgbColorSpec = this._colorSpecConverter.ConvertToDefaultSpec(colorSpec, ColorSpecListModel.DefaultSrgbColorSpec.IlluminantType, ColorSpecListModel.DefaultSrgbColorSpec.Observer);

                    foreach (var measurement in measurementCondition.Measurements)
                    {
                        this.ConvertFanDeckMeasurement(swatch, measurement, color, colorSpec, d50ColorSpec, srgbColorSpec, shouldLoadSolidColor, shouldLoadTintColors);
                    }
                }
            }
        }

        /// <summary>
        /// Maps file geometry to model geometry one to one. ConvertToFanDeckMeasurementGeometry is
        /// the reverse, and the two must stay in step for a load and a save to round trip.
        /// </summary>
        private static MeasurementGeometries ConvertFanDeckMeasurementGeometry(PCMeasurementCondition.PCMeasurementGeometry geometry)
        {
            switch (geometry)
            {
                case PCMeasurementCondition.PCMeasurementGeometry.kGeometryUnknown:
                    return MeasurementGeometries.Unknown;
                case PCMeasurementCondition.PCMeasurementGeometry.kGeometrySphericalSpecularIncluded:
                    return MeasurementGeometries.SphericalSpecularIncluded;
                case PCMeasurementCondition.PCMeasurementGeometry.kGeometrySphericalSpecularExcluded:
                    return MeasurementGeometries.SphericalSpecularExcluded;
                case PCMeasurementCondition.PCMeasurementGeometry.kGeometryZeroFortyFive:
                    return MeasurementGeometries.ZeroFortyFive;
                case PCMeasurementCondition.PCMeasurementGeometry.kGeometryFortyFiveZero:
                    return MeasurementGeometries.FortyFiveZero;
                case PCMeasurementCondition.PCMeasurementGeometry.kGeometryMultiAngle:
                    return MeasurementGeometries.MultiAngle;
                case PCMeasurementCondition.PCMeasurementGeometry.kGeometryOther:
                    return MeasurementGeometries.Other;
                default:
                    throw new ArgumentOutOfRangeException("geometry");
            }
        }

        /// <summary>
        /// One-to-one mapping of measurement type. Its reverse is
        /// ConvertToFanDeckSpecMeasurementType.
        /// </summary>
        private static SpecMeasurementTypes ConvertFanDeckSpecMeasurementType(PCMeasurementCondition.PCMeasurementType type)
        {
            switch (type)
            {
                case PCMeasurementCondition.PCMeasurementType.kMeasurementTypeUnknown:
                    return SpecMeasurementTypes.Unknown;
                case PCMeasurementCondition.PCMeasurementType.kMeasurementTypeReflectance:
                    return SpecMeasurementTypes.Reflectance;
                case PCMeasurementCondition.PCMeasurementType.kMeasurementTypeDirectTransmittance:
                    return SpecMeasurementTypes.DirectTransmittance;
                case PCMeasurementCondition.PCMeasurementType.kMeasurementTypeTotalTransmittance:
                    return SpecMeasurementTypes.TotalTransmittance;
                case PCMeasurementCondition.PCMeasurementType.kMeasurementTypeEmissive:
                    return SpecMeasurementTypes.Emissive;
                default:
                    throw new ArgumentOutOfRangeException("type");
            }
        }

        /// <summary>
        /// One-to-one mapping of UV filter, including the polarized case. Its reverse is
        /// ConvertToFanDeckMeasurementUVFilter.
        /// </summary>
        private static MeasurementUVFilters ConvertFanDeckMeasurementUVFilter(PCMeasurementCondition.PCMeasurementUVFilter uvFilter)
        {
            switch (uvFilter)
            {
                case PCMeasurementCondition.PCMeasurementUVFilter.kUVFilterUnknown:
                    return MeasurementUVFilters.Unknown;
                case PCMeasurementCondition.PCMeasurementUVFilter.kUVFilterIncluded:
                    return MeasurementUVFilters.UVIncluded;
                case PCMeasurementCondition.PCMeasurementUVFilter.kUVFilterExcluded:
                    return MeasurementUVFilters.UVExcluded;
                case PCMeasurementCondition.PCMeasurementUVFilter.kUVFilterCalibrated:
                    return MeasurementUVFilters.UVCalibrated;
                case PCMeasurementCondition.PCMeasurementUVFilter.kPolarized:
                    return MeasurementUVFilters.UVPolarized;
                default:
                    throw new ArgumentOutOfRangeException("uvFilter");
            }
        }

        /// <summary>
        /// One-to-one mapping of calibration standard. Its reverse is
        /// ConvertToFanDeckCalibrationStandard.
        /// </summary>
        private static CalibrationStandards ConvertFanDeckCalibrationStandard(PCMeasurementCondition.PCMeasurementCalibrationStandard calibrationStandard)
        {
            switch (calibrationStandard)
            {
                case PCMeasurementCondition.PCMeasurementCalibrationStandard.kCalibrationStandardUnknown:
                    return CalibrationStandards.Unknown;
                case PCMeasurementCondition.PCMeasurementCalibrationStandard.kCalibrationStandardXRDI:
                    return CalibrationStandards.XRDI;
                case PCMeasurementCondition.PCMeasurementCalibrationStandard.kCalibrationStandardGMDI:
                    return CalibrationStandards.GMDI;
                case PCMeasurementCondition.PCMeasurementCalibrationStandard.kCalibrationStandardXRGA:
                    return CalibrationStandards.XRGA;
                case PCMeasurementCondition.PCMeasurementCalibrationStandard.kCalibrationStandardNIST:
                    return CalibrationStandards.NIST;
                default:
                    throw new ArgumentOutOfRangeException("calibrationStandard");
            }
        }

        /// <summary>
        /// Sends a measurement to the solid color when its tint equals the color's (100 for loaded
        /// colors), and otherwise to the matching tint, which is created the first time it is seen.
        /// Either target can be switched off by its flag, and the measurement is then dropped. For
        /// example, a 50 measurement under a second condition reuses the tint created under the
        /// first.
        /// </summary>
        private void ConvertFanDeckMeasurement(PCSwatch swatch, PCMeasurement measurement, IColor color, IColorSpec colorSpec, IColorSpec d50ColorSpec, IColorSpec srgbColorSpec, bool shouldLoadSolidColor, bool shouldLoadTintColors)
        {
            IColor colorToAddValuesTo;
            if (measurement.TintPercentage == color.TintPercentage)
            {
                if (!shouldLoadSolidColor)
                {
                    return;
                }

                colorToAddValuesTo = color;
            }
            else
            {
                if (!shouldLoadTintColors)
                {
                    return;
                }

                // Tints are matched by exact equality on the percentage.
                var tintColor = color.Tints.FirstOrDefault(x => x.TintPercentage == measurement.TintPercentage);
                if (tintColor == null)
                {
                    tintColor = new Color
                    {
                        TintPercentage = measurement.TintPercentage,
                        TintName = measurement.Name
                    };

                    color.Tints.Add(tintColor);
                }

                colorToAddValuesTo = tintColor;
            }

            // An empty or missing unique name leaves any existing ObjectId on the target
            // unchanged.
            string uniqueName = measurement.UniqueName.ToUpperInvariantWithNullCheck();
            if (!string.IsNullOrEmpty(uniqueName))
            {
                colorToAddValuesTo.ObjectId = uniqueName;
            }

            {
                // One four-slot buffer is reused for every color space. Only the slots a space
                // uses are read after GetColor reports success.
                var components = new double[4];

                if (measurement.GetColor(PCSwatch.PCColorSpace.kLab, ref components))
                {
                    colorToAddValuesTo.ColorValues.Add(this._colorValueFactory.CreateLab(ColorValueGenerated.True, d50ColorSpec, components[0], components[1], components[2]));
                }

                if (measurement.GetColor(PCSwatch.PCColorSpace.kLch, ref components))
                {
                    colorToAddValuesTo.ColorValues.Add(this._colorValueFactory.CreateLch(ColorValueGenerated.True, d50ColorSpec, components[0], components[1], components[2]));
                }

                if (measurement.GetColor(PCSwatch.PCColorSpace.kRgb, ref components))
                {
                    // Components are cast to byte, which drops any fraction, so 127.9 becomes 127.
                    colorToAddValuesTo.ColorValues.Add(this._colorValueFactory.CreateSrgb(ColorValueGenerated.True, srgbColorSpec, (byte)components[0], (byte)components[1], (byte)components[2]));
                }

                // The HTML fallback looks at the sRGB of the color receiving the values, so a
                // tint with no HTML of its own takes its own sRGB.
                AddHtmlColorValue(color, colorToAddValuesTo, measurement.HTML, srgbColorSpec);

                {
                    var spectralValues = measurement.SpectralValues;

                    if (spectralValues.Count > 0)
                    {
                        int firstWavelength;
                        int wavelengthIncrement;
                        double[] reflectances;
                        // The dictionary is keyed by wavelength. The utility returns the first
                        // wavelength, the step and the values in order.
                        this._colorValueUtility.GetReflectancesFromDictionary(spectralValues, out firstWavelength, out wavelengthIncrement, out reflectances);

                        IColorSpec spectralColorSpec = this._colorSpecConverter.ConvertToDefaultSpec(colorSpec, firstWavelength, wavelengthIncrement);
                        IColorValueSpectral colorValue = this._colorValueFactory.CreateSpectral(ColorValueGenerated.True, spectralColorSpec, reflectances, firstWavelength, wavelengthIncrement);

                        // Each reflectance on the created value is divided by 100, the same
                        // scaling used for source data.
                        for (int reflectanceIndex = 0; reflectanceIndex < colorValue.Reflectances.Length; reflectanceIndex++)
                        {
                            colorValue.Reflectances[reflectanceIndex] /= MaxSpectralRange;
                        }

                        colorToAddValuesTo.ColorValues.Add(colorValue);
                    }
                }

                // CMYK from measurements is kept only for analog bridge swatches and is stored
                // under the base spec.
                if (swatch.IsAnalogBridge && measurement.GetColor(PCSwatch.PCColorSpace.kCmyk, ref components))
                {
                    colorToAddValuesTo.ColorValues.Add(this._colorValueFactory.CreateCmyk(ColorValueGenerated.True, colorSpec, components[0], components[1], components[2], components[3]));
                }
            }
        }

        /// <summary>
        /// Picks the HTML value to add: the swatch's own text if there is one, otherwise a value
        /// derived from the target's sRGB, otherwise nothing. An existing generated HTML value is
        /// replaced, while an existing value that is not generated is kept and the new one dropped.
        /// With several conditions, a later measurement's generated HTML therefore replaces an
        /// earlier one.
        /// </summary>
        private void AddHtmlColorValue(IColor color, IColor colorToAddValuesTo, string swatchHtml, IColorSpec srgbColorSpec)
        {
            IColorValueHtml htmlColorValueToAdd;

            if (string.IsNullOrEmpty(swatchHtml))
            {
                if (colorToAddValuesTo.ColorValues.HasSrgb)
                {
                    htmlColorValueToAdd = this._colorValueFactory.CreateHtml(colorToAddValuesTo.ColorValues.Srgb);
                }
                else
                {
                    return;
                }
            }
            else
            {
                htmlColorValueToAdd = this._colorValueFactory.CreateHtml(ColorValueGenerated.True, srgbColorSpec, swatchHtml);
            }

            if (colorToAddValuesTo.ColorValues.HasHtml)
            {
                IColorValueHtml existingHtmlColorValue = colorToAddValuesTo.ColorValues.Html;

                if (existingHtmlColorValue.IsGenerated)
                {
                    colorToAddValuesTo.ColorValues.Remove(existingHtmlColorValue.DefaultKey);
                }
                else
                {
                    return;
                }
            }

            colorToAddValuesTo.ColorValues.Add(htmlColorValueToAdd);
        }

        /// <summary>
        /// Only the image and measurement-device origins map; anything else throws.
        /// </summary>
        private static SourceDataOriginTypes ConvertSourceDataOrigin(PCSwatch.PCSourceDataOrigin sourceDataOrigin)
        {
            switch (sourceDataOrigin)
            {
                case PCSwatch.PCSourceDataOrigin.kImage:
                    return SourceDataOriginTypes.Image;
                case PCSwatch.PCSourceDataOrigin.kMeasurementDevice:
                    return SourceDataOriginTypes.MeasurementDevice;
                default:
                    throw new ArgumentOutOfRangeException("sourceDataOrigin");
            }
        }

        /// <summary>
        /// Seeds a new bridge color through ApplyDefaultBridgeColor with the D50 spec, then adds
        /// each color space the swatch reports. Lab, LCh and RGB use the D50 spec, while CMYK and
        /// the 5 to 8 channel values use the default CMYK spec.
        /// </summary>
        private void ConvertFanDeckBridgeColor(PCSwatch swatch, IColor color)
        {
            Color bridgeColor = new Color();

            this._bridgeUtility.ApplyDefaultBridgeColor(color, bridgeColor, null, ColorSpecListModel.DefaultD50ColorSpec);

            // Sized for the widest space, eight channels, and reused for every request.
            double[] components = new double[8];

            if (swatch.GetBridgeColor(PCSwatch.PCColorSpace.kLab, ref components))
            {
                bridgeColor.ColorValues.Add(this._colorValueFactory.CreateLab(ColorValueGenerated.True, ColorSpecListModel.DefaultD50ColorSpec, components[0], components[1], components[2]));
            }

            if (swatch.GetBridgeColor(PCSwatch.PCColorSpace.kLch, ref components))
            {
                bridgeColor.ColorValues.Add(this._colorValueFactory.CreateLch(ColorValueGenerated.True, ColorSpecListModel.DefaultD50ColorSpec, components[0], components[1], components[2]));
            }

            if (swatch.GetBridgeColor(PCSwatch.PCColorSpace.kRgb, ref components))
            {
                // RGB is created as sRGB but under the D50 spec, unlike measured sRGB, which uses
                // the sRGB spec.
                bridgeColor.ColorValues.Add(this._colorValueFactory.CreateRgb(ColorSpaces.Srgb, ColorValueGenerated.True, ColorSpecListModel.DefaultD50ColorSpec, (byte)components[0], (byte)components[1], (byte)components[2]));
            }

            if (swatch.GetBridgeColor(PCSwatch.PCColorSpace.kCmyk, ref components))
            {
                bridgeColor.ColorValues.Add(this._colorValueFactory.CreateCmyk(ColorValueGenerated.True, ColorSpecListModel.DefaultCmykColorSpec, components[0], components[1], components[2], components[3]));
            }

            if (swatch.GetBridgeColor(PCSwatch.PCColorSpace.k5Color, ref components))
            {
                bridgeColor.ColorValues.Add(this._colorValueFactory.CreateCmyk5Color(ColorValueGenerated.True, ColorSpecListModel.DefaultCmykColorSpec, components[0], components[1], components[2], components[3], components[4]));
            }

            if (swatch.GetBridgeColor(PCSwatch.PCColorSpace.k6Color, ref components))
            {
                bridgeColor.ColorValues.Add(this._colorValueFactory.CreateCmyk6Color(ColorValueGenerated.True, ColorSpecListModel.DefaultCmykColorSpec, components[0], components[1], components[2], components[3], components[4], components[5]));
            }

            if (swatch.GetBridgeColor(PCSwatch.PCColorSpace.k7Color, ref components))
            {
                bridgeColor.ColorValues.Add(this._colorValueFactory.CreateCmyk7Color(ColorValueGenerated.True, ColorSpecListModel.DefaultCmykColorSpec, components[0], components[1], components[2], components[3], components[4], components[5], components[6]));
            }

            if (swatch.GetBridgeColor(PCSwatch.PCColorSpace.k8Color, ref components))
            {
                bridgeColor.ColorValues.Add(this._colorValueFactory.CreateCmyk8Color(ColorValueGenerated.True, ColorSpecListModel.DefaultCmykColorSpec, components[0], components[1], components[2], components[3], components[4], components[5], components[6], components[7]));
            }
        }

        /// <summary>
        /// Copies swatch attributes onto the color. Keys with the custom-attribute prefix become
        /// source file custom attributes, values that parse as dates become DateTime, and
        /// everything else is added as text.
        /// </summary>
        private void LoadSwatchAttributes(PCSwatch swatch, IColor color)
        {
            Dictionary<string, string> attributes = swatch.KeyValuePairs;

            if (attributes == null)
            {
                return;
            }

            foreach (string attributeName in attributes.Keys)
            {
                object attributeValue = attributes[attributeName];

                if (attributeValue == null)
                {
                    this._logger.ErrorFormat("Not loading null color attribute [{0}]", attributeName);
                    continue;
                }

                if (attributeName.StartsWith("SourceFileCustomAttributes"))
                {
                    // Skips the prefix plus one separator character, matching the underscore that
                    // SaveSwatchAttributes writes, so SourceFileCustomAttributes_Finish becomes
                    // Finish. A key made of only the prefix and separator gives an empty name and
                    // is dropped.
                    int keyStartIndex = "SourceFileCustomAttributes".Length + 1;
                    string customKeyName = attributeName.Substring(keyStartIndex);
                    if (!string.IsNullOrEmpty(customKeyName))
                    {
                        color.SetSourceFileCustomAttribute(customKeyName, attributeValue);
                    }

                    continue;
                }

                DateTime resultDate;
                // Same invariant-culture date rule as palette attributes, so any value that parses
                // as a date changes type.
                if (DateTime.TryParse((string) attributeValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out resultDate))
                {
                    attributeValue = resultDate;
                }

                color.Attributes.Add(attributeName, attributeValue);
            }
        }

        /// <summary>
        /// The convert to file.
        /// </summary>
        /// <param name="palette">
        /// The palette.
        /// </param>
        /// <param name="filePath">
        /// The file path.
        /// </param>
        /// <param name="exportSettings">The options chosen to use during the export.</param>
        /// <param name="shouldSaveUnencryptedFanDecks">If true, the fan deck is saved without encryption.</param>
        /// <param name="shouldSaveDetailedLogs">If true, each saved attribute is logged.</param>
        /// <returns>
        /// True if conversion was successful, False otherwise.
        /// </returns>
        public bool ConvertToFile(IPalette palette, string filePath, IPaletteExportSettings exportSettings, bool shouldSaveUnencryptedFanDecks, bool shouldSaveDetailedLogs = false)
        {
            this._logger.DebugFormat("Starting to convert palette [{0}] to fan deck", palette);

            // Steps run in this order: deck header, binary blobs, swatches, attributes, then one
            // SaveToDatabase call. Nothing reaches the file before that call, and its result is
            // what the method returns.
            using (PCFandeck fanDeck = new PCFandeck())
            {
                fanDeck.UniqueName = palette.ObjectId;
                fanDeck.Revision = palette.VersionNumber;
                fanDeck.CompanyName = palette.CompanyName;
                fanDeck.Title = palette.Name;
                fanDeck.CreationDate = palette.CreatedDate;
                // Columns becomes patches per page, and ConvertToFanDeckSwatches uses the same
                // value to pad pages with blank swatches.
                fanDeck.MaxPatchPerPage = (uint)palette.Columns;

                this._logger.InfoFormat("Starting to convert palette [{0}] cover, image, and bridge binary data", palette);
                SaveColorAndCoverBinaryFileData(palette, fanDeck);
                SaveBridgeToItemBinaryData(palette, fanDeck);

                this._logger.DebugFormat("Starting to convert palette [{0}] colors to fan deck swatches", palette);
                // Bridge values are written for every export type except BridgeProfilesOnly. The
                // bridge profile blob above is written regardless of export type.
                bool outputBridgeValues = exportSettings.ColorExportType != ColorExportTypes.BridgeProfilesOnly;
                ConvertToFanDeckSwatches(palette, fanDeck, outputBridgeValues, shouldSaveDetailedLogs);

                this._logger.Debug("Starting to save fan deck attributes");
                this.SaveFanDeckAttributes(palette, fanDeck, shouldSaveDetailedLogs);

                this._logger.DebugFormat("Writing palette [{0}] to [{1}]", palette, filePath);
                // Only the caller's flag selects unencrypted output. Otherwise the current
                // encryption version is used.
                bool success = fanDeck.SaveToDatabase(filePath, 
                    shouldSaveUnencryptedFanDecks ? PCFandeck.EncryptionVersion.kNoEncryption : PCFandeck.EncryptionVersion.kCurrentEncryption);
                this._logger.DebugFormat("Finished writing palette [{0}].", palette, filePath);

                return success;
            }
        }


        /// <summary>
        /// Sets the logger
        /// </summary>
        /// <param name="logger">The logger.</param>
        public void SetLogger(ILogger logger)
        {
            this._logger = logger;
        }

        /// <summary>
        /// Copies the color file, cover and source image blobs onto the deck. An unsupported format
        /// throws before any swatch is built or any file is written.
        /// </summary>
        private static void SaveColorAndCoverBinaryFileData(IPalette palette, PCFandeck fanDeck)
        {
            // Only Xml, Text and the color specification format can go into the associated data
            // slot. These are the formats ConvertColorFileDataFromFile assigns.
            if (palette.HasColorFileData)
            {
                switch (palette.ColorFileDataFormat)
                {
                    case PaletteBinaryDataFormats.Xml:
                    case PaletteBinaryDataFormats.Text:
                    case PaletteBinaryDataFormats.GarnoRaSpecification3:
                        fanDeck.AssociatedCxF3Data = palette.ColorFileData;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            if (palette.HasHorizontalCoverData)
            {
                switch (palette.HorizontalCoverDataFormat)
                {
                    case PaletteCoverDataFormats.Jpeg:
                        fanDeck.HorizontalCover = palette.HorizontalCoverData;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            if (palette.HasSourceImageData)
            {
                fanDeck.SourceImage = palette.SourceImageData;
            }
        }

        /// <summary>
        /// Only Binary is accepted; any other format with data present throws.
        /// </summary>
        private static void SaveBridgeToItemBinaryData(IPalette palette, PCFandeck fanDeck)
        {
            if (palette.HasBridgeToItemBinaryData)
            {
                switch (palette.BridgeToItemBinaryDataFormat)
                {
                    case PaletteBinaryDataFormats.Binary:
                        fanDeck.BridgeProfileData = palette.BridgeToItemBinaryData;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Appends one swatch per color in palette order and inserts blank swatches so that each
        /// color at offset 1 starts a fresh run of Columns patches. The de-duplicated ink list is
        /// written at the end.
        /// </summary>
        private void ConvertToFanDeckSwatches(IPalette palette, PCFandeck fanDeck, bool outputBridgeValues, bool shouldSaveDetailedLogs)
        {
            List<string> paletteInkNames = new List<string>();
            // Starts at Columns, so the first color adds no padding even when it is at offset 1.
            int nextColumnValue = palette.Columns;

            foreach (IColor color in palette.Colors)
            {
                // Every color needs a name because the name becomes the swatch number. A single
                // unnamed color aborts the save with ApplicationException.
                if (string.IsNullOrEmpty(color.Name))
                {
                    throw new ApplicationException(string.Format("Color name is required in order to save palette {0}.", palette));
                }


                // Pads the previous page up to Columns. With 7 columns and a previous offset of 5,
                // the loop tests 5 and 6, appends two blanks, and stops at 7. No padding is added
                // after the last color.
                if (color.PageOffset == 1)
                {
                    while (nextColumnValue++ < palette.Columns)
                    {
                        fanDeck.AppendSwatch(PCSwatch.BlankSwatch);
                    }
                }

                nextColumnValue = color.PageOffset;


                // Page number and offset are not set on the swatch. Page position comes only from
                // the order of appended swatches and blanks.
                PCSwatch swatch = new PCSwatch
                    {
                        Revision = color.VersionNumber,
                        OriginalFandeckUniqueName = color.OriginalPaletteObjectId,
                        Number = color.Name,
                        DisplayName = color.Description,
                        CompanyName = color.CompanyName,
                        PageDisplayNumber = color.PageDescription
                    };

                if (color.HasInkFormulations)
                {
                    string[] inkNames = color.InkFormulations.Select(inkFormulation => inkFormulation.InkName).ToArray();
                    double[] inkPercentages = color.InkFormulations.Select(inkFormulation => inkFormulation.Percentage).ToArray();
                    swatch.SetInkFormulation(inkNames, inkPercentages);
                    TrackPaletteInkNames(paletteInkNames, inkNames);
                }

                // Collects this color's measurements by condition. The solid color goes in first
                // without names, then each tint with its tint name.
                var measurementConditionMap = new Dictionary<PCMeasurementCondition, IList<PCMeasurement>>();

                this.ConvertToFanDeckMeasurement(color, measurementConditionMap, false);

                if (color.HasTints)
                {
                    foreach (IColor tint in color.Tints)
                    {
                        this.ConvertToFanDeckMeasurement(tint, measurementConditionMap, true);
                    }
                }

                // Lists are attached to their conditions only after the solid color and every tint
                // have been collected.
                var measurementConditions = measurementConditionMap.Keys.ToList();

                foreach (var measurementCondition in measurementConditions)
                {
                    measurementCondition.Measurements = measurementConditionMap[measurementCondition];
                }

                swatch.MeasurementConditions = measurementConditions;

                if (color.HasSourceData)
                {
                    var sourceData = color.SourceData;

                    swatch.SourceDataName = sourceData.DataOriginName;
                    swatch.SourceDataOrigin = ConvertToSourceDataOrigin(sourceData.DataOriginType);

                    var spectralValues = sourceData.Spectral;

                    // ToArray makes a new array, so scaling it to 0 to 100 leaves the palette's
                    // reflectances untouched.
                    var spectralValuesArray = spectralValues.Reflectances.ToArray();
                    ConvertToFanDeckSpectralValues(spectralValuesArray);

                    // Start, step and end are written separately, while the load side reads back
                    // only the start and assumes a step of 10.
                    swatch.SourceDataSpectralDataStart = spectralValues.FirstWavelength;
                    swatch.SourceDataSpectralDataStep = spectralValues.WavelengthIncrement;
                    swatch.SourceDataSpectralDataEnd = spectralValues.LastWavelength;
                    swatch.SetSourceDataSpectralData(spectralValuesArray);
                }

                if (outputBridgeValues)
                {
                    ConvertToFanDeckBridgeValue(color, swatch);
                }
                // Attributes are saved after the bridge values, and the swatch is appended only
                // once it is complete.
                this.SaveSwatchAttributes(color, swatch, shouldSaveDetailedLogs);

                fanDeck.AppendSwatch(swatch);
            }

            // Written once after every swatch, in first-seen order.
            fanDeck.SetInkBaseList(paletteInkNames.ToArray());
        }

        /// <summary>
        /// Adds each value type the color has to the measurement for its spec's condition and the
        /// color's tint, so values sharing a condition share one measurement. Only D50 Lab, D50
        /// LCh, sRGB, HTML, the best spectral value and CMYK are saved.
        /// </summary>
        private void ConvertToFanDeckMeasurement(IColor color, Dictionary<PCMeasurementCondition, IList<PCMeasurement>> measurementConditionMap, bool setMeasurementName)
        {
            if (color.ColorValues.HasD50Lab)
            {
                IColorValueLab lab = color.ColorValues.D50Lab;
                double[] components = new[] {lab.L, lab.A, lab.B};

                // For example, a color with both D50 Lab and sRGB whose specs match on every
                // condition field gets one measurement holding both values.
                PCMeasurement measurement = FindOrCreateMeasurement(measurementConditionMap, lab.ColorSpec, color, setMeasurementName);
                measurement.SetColor(PCSwatch.PCColorSpace.kLab, components);
            }

            if (color.ColorValues.HasD50Lch)
            {
                IColorValueLch lch = color.ColorValues.D50Lch;
                double[] components = new[] {lch.L, lch.C, lch.H};

                PCMeasurement measurement = FindOrCreateMeasurement(measurementConditionMap, lch.ColorSpec, color, setMeasurementName);
                measurement.SetColor(PCSwatch.PCColorSpace.kLch, components);
            }

            if (color.ColorValues.HasSrgb)
            {
                IColorValueRgb rgb = color.ColorValues.Srgb;
                double[] components = new[] {rgb.R, rgb.G, rgb.B};

                PCMeasurement measurement = FindOrCreateMeasurement(measurementConditionMap, rgb.ColorSpec, color, setMeasurementName);
                measurement.SetColor(PCSwatch.PCColorSpace.kRgb, components);
            }

            if (color.ColorValues.HasHtml)
            {
                IColorValueHtml html = color.ColorValues.Html;

                PCMeasurement measurement = FindOrCreateMeasurement(measurementConditionMap, html.ColorSpec, color, setMeasurementName);

                measurement.HTML = html.Value;
            }

            if (color.ColorValues.HasSpectral)
            {
                var spectral = color.ColorValues.BestSpectral;

                // The dictionary is scaled in place to the file's 0 to 100 range before it is
                // attached.
                var spectralValues =  this._colorValueUtility.GetReflectancesAsDictionary(spectral);
                ConvertToFanDeckSpectralValues(spectralValues);
                PCMeasurement measurement = FindOrCreateMeasurement(measurementConditionMap, spectral.ColorSpec, color, setMeasurementName);
                measurement.SpectralValues = spectralValues;
            }

            if (color.ColorValues.HasCmyk)
            {
                IColorValueCmyk cmyk = color.ColorValues.Cmyk;
                double[] components = new[] {cmyk.C, cmyk.M, cmyk.Y, cmyk.K};

                PCMeasurement measurement = FindOrCreateMeasurement(measurementConditionMap, cmyk.ColorSpec, color, setMeasurementName);
                measurement.SetColor(PCSwatch.PCColorSpace.kCmyk, components);
            }
        }

        /// <summary>
        /// Writes the color file format as an attribute first so LoadFanDeckAttributes can restore
        /// it. This also adds or updates that key on the palette itself.
        /// </summary>
        private void SaveFanDeckAttributes(IPalette palette, PCFandeck fanDeck, bool shouldSaveDetailedLogs)
        {
            this._colorValueUtility.EnsureMeasurementConditionsSet(palette);

            if (palette.Attributes.ContainsKey("PaletteBinaryDataFormat"))
            {
                palette.Attributes["PaletteBinaryDataFormat"] = palette.ColorFileDataFormat;
            }
            else
            {
                palette.Attributes.Add("PaletteBinaryDataFormat", palette.ColorFileDataFormat);
            }

            // Checked after the format attribute has been added.
            if (!palette.HasAttributes)
            {
                this._logger.Debug("Palette has no attributes");
                return;
            }

            Dictionary<string, string> attributes = new Dictionary<string, string>();

            // Null values are not written; every other value becomes a string.
            foreach (var item in palette.Attributes)
            {
                var attributeValue = item.Value;
                if (attributeValue == null)
                {
                    continue;
                }

                if (shouldSaveDetailedLogs)
                {
                    this._logger.DebugFormat("{0}: {1}", item.Key, attributeValue);
                }

                string valueAsString;

                if (attributeValue is DateTime)
                {
                    DateTime date = (DateTime) attributeValue;
                    // Dates use the invariant culture. On load they are parsed with the invariant
                    // culture as well.
                    valueAsString = date.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    // Enum values are written by name, such as Xml, which LoadFanDeckAttributes
                    // parses back into the format.
                    valueAsString = attributeValue.ToString();
                }

                if (attributes.ContainsKey(item.Key))
                {
                    attributes[item.Key] = valueAsString;
                }
                else
                {
                    attributes.Add(item.Key, valueAsString);
                }

            }

            fanDeck.KeyValuePairs = attributes;
        }

        /// <summary>
        /// Finds the condition that matches the spec on name, geometry, type, UV filter,
        /// calibration standard and net-profile flag, creating it if there is none. It then finds
        /// or creates the measurement for the color's tint. Illuminant and observer are not part of
        /// the match, so specs that differ only in those share one condition.
        /// </summary>
        private static PCMeasurement FindOrCreateMeasurement(Dictionary<PCMeasurementCondition, IList<PCMeasurement>> measurementConditionMap, IColorSpec colorSpec, IColor color, bool setMeasurementName)
        {
            PCMeasurementCondition.PCMeasurementGeometry measurementGeometry = ConvertToFanDeckMeasurementGeometry(colorSpec.MeasurementGeometry);
            PCMeasurementCondition.PCMeasurementType measurementType = ConvertToFanDeckSpecMeasurementType(colorSpec.MeasurementType);
            PCMeasurementCondition.PCMeasurementUVFilter measurementUVFilter =
                ConvertToFanDeckMeasurementUVFilter(colorSpec.MeasurementUVFilter);
            PCMeasurementCondition.PCMeasurementCalibrationStandard calibrationStandard =
                ConvertToFanDeckCalibrationStandard(colorSpec.CalibrationStandard);

            PCMeasurementCondition measurementCondition = measurementConditionMap.Keys
                .FirstOrDefault(x => string.Equals(x.Name, colorSpec.Name)
                               && x.Geometry == measurementGeometry
                               && x.Type == measurementType
                               && x.UVFilter == measurementUVFilter
                               && x.CalibrationStandard == calibrationStandard
                               && x.IsNetProfiled == colorSpec.IsNetProfiled);
            if (measurementCondition == null)
            {
                measurementCondition = new PCMeasurementCondition
                                           {
                                               Name = colorSpec.Name,
                                               Geometry = measurementGeometry,
                                               Type = measurementType,
                                               UVFilter = measurementUVFilter,
                                               CalibrationStandard = calibrationStandard,
                                               IsNetProfiled = colorSpec.IsNetProfiled
                                           };

                measurementConditionMap.Add(measurementCondition, new List<PCMeasurement>());
            }

            var measurements = measurementConditionMap[measurementCondition];
            {
                // Tints are compared as float, so a color at 100.0 matches a stored 100f. A new
                // measurement takes the color's ObjectId as its unique name.
                var measurement = measurements.FirstOrDefault(x => x.TintPercentage == (float)color.TintPercentage);
                if (measurement == null)
                {
                    measurement = new PCMeasurement
                    {
                        UniqueName = color.ObjectId,
                        TintPercentage = (float) color.TintPercentage,
                    };

                    // Only tints get a measurement name, and ConvertFanDeckMeasurement reads it
                    // back as the tint name.
                    if (setMeasurementName && !string.IsNullOrEmpty(color.TintName))
                    {
                        measurement.Name = color.TintName;
                    }

                    measurements.Add(measurement);
                }

                return measurement;
            }
        }

        /// <summary>
        /// Inverse of ConvertFanDeckMeasurementGeometry. An unmapped model value throws and stops
        /// the save.
        /// </summary>
        private static PCMeasurementCondition.PCMeasurementGeometry ConvertToFanDeckMeasurementGeometry(MeasurementGeometries measurementGeometry)
        {
            switch (measurementGeometry)
            {
                case MeasurementGeometries.Unknown:
                    return PCMeasurementCondition.PCMeasurementGeometry.kGeometryUnknown;
                case MeasurementGeometries.SphericalSpecularIncluded:
                    return PCMeasurementCondition.PCMeasurementGeometry.kGeometrySphericalSpecularIncluded;
                case MeasurementGeometries.SphericalSpecularExcluded:
                    return PCMeasurementCondition.PCMeasurementGeometry.kGeometrySphericalSpecularExcluded;
                case MeasurementGeometries.ZeroFortyFive:
                    return PCMeasurementCondition.PCMeasurementGeometry.kGeometryZeroFortyFive;
                case MeasurementGeometries.FortyFiveZero:
                    return PCMeasurementCondition.PCMeasurementGeometry.kGeometryFortyFiveZero;
                case MeasurementGeometries.MultiAngle:
                    return PCMeasurementCondition.PCMeasurementGeometry.kGeometryMultiAngle;
                case MeasurementGeometries.Other:
                    return PCMeasurementCondition.PCMeasurementGeometry.kGeometryOther;
                default:
                    throw new ArgumentOutOfRangeException("measurementGeometry");
            }
        }

        /// <summary>
        /// Inverse of ConvertFanDeckSpecMeasurementType; unmapped values throw.
        /// </summary>
        private static PCMeasurementCondition.PCMeasurementType ConvertToFanDeckSpecMeasurementType(SpecMeasurementTypes measurementType)
        {
            switch (measurementType)
            {
                case SpecMeasurementTypes.Unknown:
                    return PCMeasurementCondition.PCMeasurementType.kMeasurementTypeUnknown;
                case SpecMeasurementTypes.Reflectance:
                    return PCMeasurementCondition.PCMeasurementType.kMeasurementTypeReflectance;
                case SpecMeasurementTypes.DirectTransmittance:
                    return PCMeasurementCondition.PCMeasurementType.kMeasurementTypeDirectTransmittance;
                case SpecMeasurementTypes.TotalTransmittance:
                    return PCMeasurementCondition.PCMeasurementType.kMeasurementTypeTotalTransmittance;
                case SpecMeasurementTypes.Emissive:
                    return PCMeasurementCondition.PCMeasurementType.kMeasurementTypeEmissive;
                default:
                    throw new ArgumentOutOfRangeException("measurementType");
            }
        }

        /// <summary>
        /// Inverse of ConvertFanDeckMeasurementUVFilter; UVPolarized maps back to the polarized
        /// value.
        /// </summary>
        private static PCMeasurementCondition.PCMeasurementUVFilter ConvertToFanDeckMeasurementUVFilter(MeasurementUVFilters measurementUvFilter)
        {
            switch (measurementUvFilter)
            {
                case MeasurementUVFilters.Unknown:
                    return PCMeasurementCondition.PCMeasurementUVFilter.kUVFilterUnknown;
                case MeasurementUVFilters.UVIncluded:
                    return PCMeasurementCondition.PCMeasurementUVFilter.kUVFilterIncluded;
                case MeasurementUVFilters.UVExcluded:
                    return PCMeasurementCondition.PCMeasurementUVFilter.kUVFilterExcluded;
                case MeasurementUVFilters.UVCalibrated:
                    return PCMeasurementCondition.PCMeasurementUVFilter.kUVFilterCalibrated;
                case MeasurementUVFilters.UVPolarized:
                    return PCMeasurementCondition.PCMeasurementUVFilter.kPolarized;
                default:
                    throw new ArgumentOutOfRangeException("measurementUvFilter");
            }
        }

        /// <summary>
        /// Inverse of ConvertFanDeckCalibrationStandard. Its exception carries the unsupported
        /// value.
        /// </summary>
        private static PCMeasurementCondition.PCMeasurementCalibrationStandard ConvertToFanDeckCalibrationStandard(CalibrationStandards calibrationStandard)
        {
            switch (calibrationStandard)
            {
                case CalibrationStandards.Unknown:
                    return PCMeasurementCondition.PCMeasurementCalibrationStandard.kCalibrationStandardUnknown;
                case CalibrationStandards.XRDI:
                    return PCMeasurementCondition.PCMeasurementCalibrationStandard.kCalibrationStandardXRDI;
                case CalibrationStandards.GMDI:
                    return PCMeasurementCondition.PCMeasurementCalibrationStandard.kCalibrationStandardGMDI;
                case CalibrationStandards.XRGA:
                    return PCMeasurementCondition.PCMeasurementCalibrationStandard.kCalibrationStandardXRGA;
                case CalibrationStandards.NIST:
                    return PCMeasurementCondition.PCMeasurementCalibrationStandard.kCalibrationStandardNIST;
                default:
                    throw new ArgumentOutOfRangeException("calibrationStandard", calibrationStandard, "Value not supported in PCL library.");
            }
        }

        /// <summary>
        /// Inverse of ConvertSourceDataOrigin; other origins throw.
        /// </summary>
        private static PCSwatch.PCSourceDataOrigin ConvertToSourceDataOrigin(SourceDataOriginTypes dataOriginType)
        {
            switch (dataOriginType)
            {
                case SourceDataOriginTypes.Image:
                    return PCSwatch.PCSourceDataOrigin.kImage;
                case SourceDataOriginTypes.MeasurementDevice:
                    return PCSwatch.PCSourceDataOrigin.kMeasurementDevice;
                default:
                    throw new ArgumentOutOfRangeException("dataOriginType");
            }
        }

        /// <summary>
        /// Scales in place from 0 to 1 up to the file's 0 to 100 range, so 0.45 becomes 45. The
        /// caller passes a copy.
        /// </summary>
        private static void ConvertToFanDeckSpectralValues(double[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = values[i] * MaxSpectralRange;
            }
        }

        /// <summary>
        /// The keys are copied first so the dictionary is not enumerated while it is being written.
        /// </summary>
        private static void ConvertToFanDeckSpectralValues(IDictionary<int, double> spectralValues)
        {
            var wavelengths = spectralValues.Keys.ToArray();

            foreach (var wavelength in wavelengths)
            {
                spectralValues[wavelength] = spectralValues[wavelength] * MaxSpectralRange;
            }
        }

        /// <summary>
        /// Keeps first-seen order and drops repeats, for example inks A, B from one color and B, C
        /// from the next give A, B, C.
        /// </summary>
        private static void TrackPaletteInkNames(ICollection<string> paletteInkNames, IEnumerable<string> colorInkNames)
        {
            foreach (string inkName in colorInkNames)
            {
                if (!paletteInkNames.Contains(inkName))
                {
                    paletteInkNames.Add(inkName);
                }
            }
        }

        /// <summary>
        /// Writes the color's bridge values into the swatch. A color without a bridge color is
        /// logged and its swatch gets none. RGB here is read from Rgb, not Srgb.
        /// </summary>
        private void ConvertToFanDeckBridgeValue(IColor color, PCSwatch swatch)
        {
            IColor bridgeColor = color.BridgeColor;

            if (bridgeColor == null)
            {
                this._logger.ErrorFormat("Not able to find and output bridge color for [{0}].", color);
                return;
            }

            if (bridgeColor.ColorValues.HasD50Lab)
            {
                IColorValueLab lab = bridgeColor.ColorValues.D50Lab;
                double[] components = new[] {lab.L, lab.A, lab.B};
                swatch.SetBridgeColor(PCSwatch.PCColorSpace.kLab, components);
            }
            if (bridgeColor.ColorValues.HasD50Lch)
            {
                IColorValueLch lch = bridgeColor.ColorValues.D50Lch;
                double[] components = new[] {lch.L, lch.C, lch.H};
                swatch.SetBridgeColor(PCSwatch.PCColorSpace.kLch, components);
            }

            if (bridgeColor.ColorValues.HasRgb)
            {
                IColorValueRgb rgb = bridgeColor.ColorValues.Rgb;
                double[] components = new[] {rgb.R, rgb.G, rgb.B};
                swatch.SetBridgeColor(PCSwatch.PCColorSpace.kRgb, components);
            }

            if (bridgeColor.ColorValues.HasCmyk)
            {
                IColorValueCmyk cmyk = bridgeColor.ColorValues.Cmyk;
                double[] components = new[] {cmyk.C, cmyk.M, cmyk.Y, cmyk.K};
                swatch.SetBridgeColor(PCSwatch.PCColorSpace.kCmyk, components);
            }

            if (bridgeColor.ColorValues.HasCmykPlusN)
            {
                IColorValueCmykPlusN cmykPlusN = bridgeColor.ColorValues.CmykPlusN;
                // Picks the 5 to 8 channel space from the value count. Any other count throws and
                // aborts the save.
                switch (cmykPlusN.ValueCount)
                {
                    case 5:
                        swatch.SetBridgeColor(PCSwatch.PCColorSpace.k5Color, new[] {cmykPlusN.C, cmykPlusN.M, cmykPlusN.Y, cmykPlusN.K, cmykPlusN.Color5Value});
                        break;
                    case 6:
                        swatch.SetBridgeColor(PCSwatch.PCColorSpace.k6Color, new[] {cmykPlusN.C, cmykPlusN.M, cmykPlusN.Y, cmykPlusN.K, cmykPlusN.Color5Value, cmykPlusN.Color6Value});
                        break;
                    case 7:
                        swatch.SetBridgeColor(PCSwatch.PCColorSpace.k7Color, new[] {cmykPlusN.C, cmykPlusN.M, cmykPlusN.Y, cmykPlusN.K, cmykPlusN.Color5Value, cmykPlusN.Color6Value, cmykPlusN.Color7Value});
                        break;
                    case 8:
                        swatch.SetBridgeColor(PCSwatch.PCColorSpace.k8Color, new[] {cmykPlusN.C, cmykPlusN.M, cmykPlusN.Y, cmykPlusN.K, cmykPlusN.Color5Value, cmykPlusN.Color6Value, cmykPlusN.Color7Value, cmykPlusN.Color8Value});
                        break;
                    default:
                        throw new ApplicationException("CMYK+N must have between 5 and 8 colors.");
                }
            }
        }

        /// <summary>
        /// Flattens the color's attributes to strings. Nested attribute dictionaries become
        /// prefixed keys such as SourceFileCustomAttributes_Finish, which LoadSwatchAttributes
        /// splits back. Dates use the invariant culture, and null values are skipped.
        /// </summary>
        private void SaveSwatchAttributes(IColor color, PCSwatch swatch, bool shouldSaveDetailedLogs)
        {
            if (shouldSaveDetailedLogs)
            {
                this._logger.DebugFormat("Saving key/values for [{0}]", color.NameWithCompany);
            }

            if (!color.HasAttributes)
            {
                return;
            }

            Dictionary<string, string> attributes = new Dictionary<string, string>();

            foreach (KeyValuePair<string, object> item in color.Attributes)
            {
                if (item.Value == null)
                {
                    continue;
                }

                IAttributeDictionary attributeDictionaryValue = item.Value as IAttributeDictionary;

                if (attributeDictionaryValue != null)
                {
                    foreach (KeyValuePair<string, object> sourceFileAttribute in attributeDictionaryValue)
                    {
                        if (!string.IsNullOrEmpty(sourceFileAttribute.Key) && sourceFileAttribute.Value != null)
                        {
                            // Add throws on a duplicate key, for example when a plain attribute
                            // already has this prefixed name.
                            attributes.Add("SourceFileCustomAttributes_" + sourceFileAttribute.Key, sourceFileAttribute.Value.ToString());

                            if (shouldSaveDetailedLogs)
                            {
                                this._logger.DebugFormat(ExtendedLogFormatString, sourceFileAttribute.Key, sourceFileAttribute.Value);
                            }
                        }
                    }

                    continue;
                }

                if (item.Value is DateTime)
                {
                    DateTime date = (DateTime) item.Value;
                    attributes.Add(item.Key, date.ToString(CultureInfo.InvariantCulture));

                    if (shouldSaveDetailedLogs)
                    {
                        this._logger.DebugFormat(ExtendedLogFormatString, item.Key, item.Value);
                    }

                    continue;
                }

                attributes.Add(item.Key, item.Value.ToString());

                if (shouldSaveDetailedLogs)
                {
                    this._logger.DebugFormat(ExtendedLogFormatString, item.Key, item.Value);
                }
            }

            swatch.KeyValuePairs = attributes;
        }

        #endregion
    }
}
