/*
 * Converts between the program's palette model and CxF3 documents in both directions. Reading
 * loads a CxF document from a file or string and turns its file information into palette
 * attributes. It then registers color specifications in a shared local-id tracker, builds one
 * color per CxF object with its color values, device values and ink formulations, hands custom
 * resources to plugin converters, and finally drops tint colors. Writing goes the other way: file
 * information first, then objects, whose conversion registers color and profile specifications in
 * the tracker so they can be gathered into the resources afterwards, then plugin-produced custom
 * resources. Both directions run inside ResetLocalIdsAndDo, which locks and clears the tracker
 * before and after, because local ids only mean something within one document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelroLio.Core.ColorObjects;
using WelroLio.Core.Config;
using WelroLio.Core.ColorObjectSupport;
using WelroLio.Core.ImportExport;
using WelroLio.Core.Utility;
using AlraLio.Utility.Calculators;
using com.privilio.v3;
using Object = com.privilio.v3.Object;

namespace FileCxfPlugin.Core.ImportExport
{
    /// <summary>
    /// One converter serves both reading and writing. Its fields hold injected services, and the
    /// local-id tracker among them is mutable state shared by every read and write, which is why
    /// that work is funneled through ResetLocalIdsAndDo.
    /// </summary>
    [InjectedSingleton]
    public class Cxf3PaletteConverter : Cxf3BaseConverter, ICxf3PaletteConverter, ICxfPaletteConverter
    {
        /// <summary>
        /// Prefix handed to the tracker's GenerateNextId for each exported object's Id, keeping
        /// object ids apart from the "ICC" prefix used for profile specifications.
        /// </summary>
        private const string CxfColorLocalIdPrefix = "C";
        /// <summary>
        /// Object type written for a color whose TintPercentage is exactly 100 and which carries no
        /// ObjectType attribute of its own; see SetCxfObjectTypeFromTintPercentage.
        /// </summary>
        private const string DefaultCxfColorObjectType = "Standard";
        /// <summary>
        /// Object type written for any TintPercentage other than 0 or 100, for example 40.
        /// </summary>
        private const string TintObjectType = "Tint";
        /// <summary>
        /// Object type written for a TintPercentage of exactly 0.
        /// </summary>
        private const string SubstrateObjectType = "Substrate";
        /// <summary>
        /// Start of an XML declaration; custom-resource XML that begins with it has its first line
        /// cut before embedding, so the declaration does not end up as text inside the parent
        /// document.
        /// </summary>
        private const string XmlDocDirective = "<?xml";

        private readonly IPaletteFactory _paletteFactory;
        private readonly IColorValueFactory _colorValueFactory;
        private readonly IAppLevelModel _appLevelModel;
        private readonly IFileUtility _fileUtility;
        private readonly ICxfFilePathChecker _filePathChecker;
        private readonly IPaletteExportSettingsFactory _paletteExportSettingsFactory;
        private readonly ICoordinateRangeUtility _coordinateRangeUtility;
        private readonly ICxf3ColorSpecConverter _colorSpecConverter;
        private readonly ICxf3ProfileSpecConverter _profileSpecConverter;
        /// <summary>
        /// Maps CxF local ids to objects (color specs, colors, profiles, bridge items) for the span
        /// of one read or write; it is reset on entry to and exit from ResetLocalIdsAndDo and must
        /// not carry ids across documents.
        /// </summary>
        private readonly ICxf3LocalIdTracker _localIdTracker;
        private readonly ICultureConverter _cultureConverter;
        private readonly ILogger _logger;
        private readonly IExportColorValueGetter _exportColorValueGetter;
        /// <summary>
        /// Plugin converters loaded once in the constructor. On read, each may rewrite every color
        /// value, and the first whose namespace appears in a custom resource converts it. On write,
        /// each one matching a requested namespace produces XML.
        /// </summary>
        private readonly IList<ICxf3CustomResourceConverter> _customResourceConverters;
        /// <summary>
        /// Guards the shared tracker so two reads or writes on this instance cannot interleave
        /// their local ids.
        /// </summary>
        private readonly object _lockObject = new object();
        /// <summary>
        /// Target range for all imported RGB channels: CxF values given against any MaxRange are
        /// mapped into 0..255.
        /// </summary>
        private static readonly CoordinateRange DefaultRgbRange = new CoordinateRange(0, 255);

        /// <summary>
        /// Static so the static ConvertDotNetDate can read the clock and UTC offset; every
        /// construction overwrites it, so all instances use the most recently injected utility.
        /// </summary>
        private static IDateTimeUtility _dateTimeUtility;

        /// <summary>
        /// Stores the injected services and loads the custom-resource plugins. The plugin list is
        /// built only here, so a plugin reaches this instance only through construction.
        /// </summary>
        public Cxf3PaletteConverter(IPaletteFactory paletteFactory,
                                    IColorValueFactory colorValueFactory,
                                    IAppLevelModel appLevelModel,
                                    IFileUtility fileUtility,
                                    ICxfFilePathChecker filePathChecker,
                                    IPaletteExportSettingsFactory paletteExportSettingsFactory,
                                    ICoordinateRangeUtility coordinateRangeUtility,
                                    ICxf3ColorSpecConverter colorSpecConverter,
                                    ICxf3ProfileSpecConverter profileSpecConverter,
                                    ICxf3LocalIdTracker localIdTracker,
                                    ICultureConverter cultureConverter,
                                    IPluginLoader pluginLoader,
                                    ILogger logger,
                                    IExportColorValueGetter exportColorValueGetter,
                                    IDateTimeUtility dateTimeUtility)
        {
            _paletteFactory = paletteFactory;
            _colorValueFactory = colorValueFactory;
            _appLevelModel = appLevelModel;
            _fileUtility = fileUtility;
            _filePathChecker = filePathChecker;
            _paletteExportSettingsFactory = paletteExportSettingsFactory;
            _coordinateRangeUtility = coordinateRangeUtility;
            _colorSpecConverter = colorSpecConverter;
            _profileSpecConverter = profileSpecConverter;
            _localIdTracker = localIdTracker;
            _cultureConverter = cultureConverter;
            _logger = logger;
            _exportColorValueGetter = exportColorValueGetter;
            _dateTimeUtility = dateTimeUtility;
            _customResourceConverters = pluginLoader.LoadPluginInstances<ICxf3CustomResourceConverter>(null, null, "Plugin", ".dll", null);
        }

        #region File Support

        /// <summary>
        /// Reads a CxF file into palettes named after the file. The path is normalized first and
        /// the name is taken from the normalized path, so the palette name matches the file
        /// actually opened; the CxF object is disposed whether conversion returns or throws.
        /// </summary>
        public IList<IPalette> ReadFromFile(string filePath, PaletteOrigins defaultPaletteOrigin, PaletteTypes defaultPaletteType)
        {
            string validFilePath = _filePathChecker.ConvertToValidInputCxfFilePath(filePath);
            string paletteName = _fileUtility.GetFileNameWithoutExtension(validFilePath);			

            using (var cxfDoc = new CxF())
            {
                // The load status goes through AssertNoLmxError before any conversion starts, so a
                // failed load never reaches ConvertFromCxfDoc.
                AssertNoLmxError(cxfDoc.loadFile(validFilePath));
                return ConvertFromCxfDoc(cxfDoc, paletteName, defaultPaletteOrigin, defaultPaletteType);
            }
        }

        /// <summary>
        /// Builds a CxF string holding enough colors to cover each distinct color specification of
        /// the palette. A palette without colors is rejected with ArgumentException. Otherwise a
        /// reduced palette keeps only colors that introduce a new spec, export settings retain all
        /// of its colors, and spec reuse is switched off before writing.
        /// </summary>
        public string GetColorSpecCxFString(IPalette palette)
        {
            if (!palette.HasColors)
            {
                throw new ArgumentException("Specified palette must have colors.");
            }

            var colors = GetColorsRepresentingUniqueSpecs(palette);
            IPalette newPalette = _paletteFactory.Create(palette.Name, palette.PaletteOrigin, palette.PaletteType, colors);
            var paletteExportSettings = _paletteExportSettingsFactory.CreateRetainAllOriginalColors(newPalette);
            // Passed on to GetCxfColorValueSpecId as its reuse flag for every value written in
            // this export.
            paletteExportSettings.ShouldReuseMatchingColorSpec = false;
            return WritePaletteToString(newPalette, paletteExportSettings);
        }

        /// <summary>
        /// Walks colors in palette order and keeps a color only if at least one of its values uses
        /// a spec name not yet seen. Example: A uses S1 and S2, B uses S2, C uses S2 and S3. A is
        /// kept because S1 and S2 are new, B is skipped, and C is kept for S3. A kept color keeps
        /// all its values, including those whose spec was already seen. An empty palette gives an
        /// empty list.
        /// </summary>
        private static List<IColor> GetColorsRepresentingUniqueSpecs(IPalette palette)
        {
            List<IColor> colors = new List<IColor>();
            Dictionary<string, IColorSpec> uniqueColorSpecs = new Dictionary<string, IColorSpec>();

            foreach (IColor color in palette.Colors)
            {
                ICollection<IColorValue> colorValues = color.ColorValues.Values;
                // Screening is by spec name against the names already recorded; Distinct then
                // removes repeats of the same spec within this one color.
                List<IColorSpec> uniqueSpecs = colorValues.Where(cv => !uniqueColorSpecs.ContainsKey(cv.ColorSpec.Name)).Select(cv => cv.ColorSpec).Distinct().ToList();

                if (uniqueSpecs.Count == 0)
                {
                    //No new color specs for this color...skip all its color values
                    continue;
                }
                colors.Add(color);
                // New spec names are recorded only after the color is kept, so each later color is
                // tested against every spec already represented.
                uniqueColorSpecs.AddRange(uniqueSpecs.Select(cs => new KeyValuePair<string, IColorSpec>(cs.Name, cs)));
            }

            return colors;
        }

        /// <summary>
        /// Same as ReadFromFile but from in-memory CxF text; with no file name available, the
        /// palette is always named "DefaultName".
        /// </summary>
        public IList<IPalette> ReadFromString(string fileContent, PaletteOrigins defaultPaletteOrigin, PaletteTypes defaultPaletteType)
        {
            using (var cxfDoc = new CxF())
            {
                AssertNoLmxError(cxfDoc.loadString(fileContent));

                return ConvertFromCxfDoc(cxfDoc, "DefaultName", defaultPaletteOrigin, defaultPaletteType);
            }
        }
        
        /// <summary>
        /// Re-reads a CxF file and merges it into an existing palette by color ObjectId; if the
        /// read yields no palette, an error is logged and the palette is left unchanged.
        /// </summary>
        public void UpdatePaletteFromFile(IPalette palette, string filePath)
        {
            // Origin and type do not matter here, because the palette read is only a data source
            // and is discarded after the merge.
            var updatedPalettes = ReadFromFile(filePath, PaletteOrigins.Unknown, PaletteTypes.Unknown);
            if (updatedPalettes.Count < 1)
            {
                _logger.ErrorFormat("Unable to update palette [{0}] from [{1}], check that the data is valid", palette, filePath);
                return;
            }
           
            UpdatePaletteFromReadPalettes(palette, updatedPalettes);
        }

        /// <summary>
        /// String counterpart of UpdatePaletteFromFile, with the same merge rules.
        /// </summary>
        public void UpdatePaletteFromString(IPalette palette, string fileContent)
        {
            var updatedPalettes = ReadFromString(fileContent, PaletteOrigins.Unknown, PaletteTypes.Unknown);
            if (updatedPalettes.Count < 1)
            {
                _logger.ErrorFormat("Unable to update palette [{0}] from specified string, check that the data is valid", palette);
                return;
            }

            UpdatePaletteFromReadPalettes(palette, updatedPalettes);
        }

        /// <summary>
        /// Merges the first palette read into the target. Each target color is matched by ObjectId,
        /// which on read is the source GUID in upper case; unmatched colors are logged and left
        /// alone. For a match, custom physical attributes are replaced or removed. Spec attributes
        /// are copied only when the source value's color space and display value identify exactly
        /// one target value whose spec has no attributes yet.
        /// </summary>
        private void UpdatePaletteFromReadPalettes(IPalette targetPalette, IList<IPalette> sourcePalettes)
        {
            var sourcePalette = sourcePalettes[0];
            //NotSupported: Multiple palettes inside a CxF file

            for (int index = 0; index < targetPalette.Colors.Count; index++)
            {
                IColor targetColor = targetPalette.Colors[index];
                var sourceColor = sourcePalette.Colors.FirstOrDefault(x => x.ObjectId == targetColor.ObjectId);
                if (sourceColor == null)
                {
                    _logger.ErrorFormat("Cannot find matching source color for [{0}] to update ({1})", targetColor, targetColor.ObjectId);
                    continue;
                }

                ReplaceOrRemoveCustomPhysicalAttributes(targetColor, sourceColor);
                //Need to copy the attributes on the ColorSpecs
                foreach (var sourceColorValue in sourceColor.ColorValues.Values)
                {
                    var existingColorValues = targetColor.ColorValues.FindByColorSpaceAndDisplayValue(sourceColorValue.ColorSpace, sourceColorValue.DisplayValue);
                    if (existingColorValues.Count == 1)
                    {
                        if (!existingColorValues[0].ColorSpec.Attributes.HasAttributes)
                        {
                            existingColorValues[0].ColorSpec.Attributes.AddRange(sourceColorValue.ColorSpec.Attributes);
                        }
                    }
                }
            }
        }

         /// <summary>
         /// Mirrors the source's SourceFileCustomAttributes onto the target. If the source has the
         /// entry, the target ends with exactly the same labels and values; if not, the target's
         /// entry is removed.
         /// </summary>
         private static void ReplaceOrRemoveCustomPhysicalAttributes(IColor targetColor, IColor sourceColor)
        {
            AttributeDictionary customAttributes;
            if (sourceColor.Attributes.TryGetValue("SourceFileCustomAttributes", out customAttributes)) 
            {
                //If the attribute existed on the source, it needs to exist on the target
                AttributeDictionary existingAttributes;
                if (!targetColor.Attributes.TryGetValue("SourceFileCustomAttributes", out existingAttributes))
                {
                    existingAttributes = new AttributeDictionary();
                    targetColor.Attributes.Add("SourceFileCustomAttributes", existingAttributes);
                    
                }
                // Clearing before AddRange makes this a replacement: a label dropped from the
                // source also disappears from the target, and re-adding cannot collide with old
                // keys.
                existingAttributes.Clear();
                existingAttributes.AddRange(customAttributes);
            }
            else
            {
                //If the attribute no longer existed on the source, it needs to be removed from the actual color
                targetColor.Attributes.Remove("SourceFileCustomAttributes");
            }
        }

        /// <summary>
        /// Reads a CxF file and copies the attributes of its color specifications onto same-named
        /// specs in the given palette; colors and values themselves are not changed. An empty read
        /// result is logged and ignored.
        /// </summary>
        public void UpdatePaletteFromColorSpecsCxfFile(IPalette palette, string filePath)
        {
            IList<IPalette> updatedPalettes = ReadFromFile(filePath, PaletteOrigins.Unknown, PaletteTypes.Unknown);
            if (updatedPalettes.Count < 1)
            {
                _logger.ErrorFormat("Unable to update palette [{0}] from [{1}], check that the data is valid", palette, filePath);
                return;
            }

            // Only the first palette read serves as the source.
            IPalette updatedPalette = updatedPalettes.First();

            UpdatePaletteWithColorSpecs(updatedPalette, palette);
        }

        /// <summary>
        /// Collects the distinct specs used by any value on each side. For each target spec, it
        /// finds the first source spec with the same Name and adds only the attribute keys the
        /// target lacks. Example: source spec D65 has {A:1, B:2} and target D65 has {B:9}; the
        /// target ends with {B:9, A:1}. Target specs without a name match are skipped.
        /// </summary>
        private static void UpdatePaletteWithColorSpecs(IPalette sourcePalette, IPalette targetPalette)
        {
            List<IColorSpec> sourceColorSpecs = sourcePalette.Colors.SelectMany(color => color.ColorValues.Values, (color, cv) => cv.ColorSpec).Distinct().ToList();
            List<IColorSpec> targetColorSpecs = targetPalette.Colors.SelectMany(color => color.ColorValues.Values, (color, cv) => cv.ColorSpec).Distinct().ToList();
            for (int index = 0; index < targetColorSpecs.Count; index++)
            {
                IColorSpec targetSpec = targetColorSpecs[index];
                IColorSpec sourceSpec = sourceColorSpecs.FirstOrDefault(x => x.Name == targetSpec.Name);
                if (sourceSpec == null)
	            {
		            continue;
	            }

                //Only add the attributes for the matching ColorSpec by name: the actual value is not important here
                foreach (var attribute in sourceSpec.Attributes.Where(x => !targetSpec.Attributes.ContainsKey(x.Key)))
                {
                    targetSpec.Attributes.Add(attribute);
                }
            }
        }

        /// <summary>
        /// Cleared at the start of every ConvertFromCxfDoc run.
        /// </summary>
        public string LastImportWarning { get; private set; }

        /// <summary>
        /// Builds a complete CxF document under the tracker lock, and the order matters. File
        /// information comes first, then objects, whose conversion registers the color and profile
        /// specifications gathered into the resources at the end of that step. Custom resources
        /// come last and are given the document already holding those resources. The caller owns
        /// the returned document and must dispose it.
        /// </summary>
        public CxF WritePaletteToCxfDoc(IPalette palette, IPaletteExportSettings exportSettings)
        {
            return ResetLocalIdsAndDo(() =>
            {
                CxF cxfDoc = ConvertPaletteToCxfDoc(palette);
                ConvertPaletteAndColorsToCxf(palette, cxfDoc, exportSettings);
                AddCxfCustomResources(palette, cxfDoc, exportSettings);
                // Checks the occurrence constraints of the finished document before it is handed
                // out.
                AssertObjectIsValid(cxfDoc.is_occurs_ok());

                return cxfDoc;
            });
        }
        /// <summary>
        /// Writes with default export settings that retain every original color.
        /// </summary>
        public string WritePaletteToFile(IPalette palette, string filePath)
        {
            IPaletteExportSettings palaetteExportSettings = _paletteExportSettingsFactory.CreateRetainAllOriginalColors(palette);
            return WritePaletteToFile(palette, filePath, palaetteExportSettings);
        }

        /// <summary>
        /// Returns the normalized output path, which can differ from the path passed in, so callers
        /// should locate the written file by the returned value.
        /// </summary>
        public string WritePaletteToFile(IPalette palette, string filePath, IPaletteExportSettings exportSettings)
        {
            string validFilePath = _filePathChecker.ConvertToValidOutputCxfFilePath(filePath);

            using (var cxfDoc = WritePaletteToCxfDoc(palette, exportSettings))
            {
                AssertNoLmxError(cxfDoc.writeFile(validFilePath));
            }

            return validFilePath;
        }

        /// <summary>
        /// A null exportSettings falls back to the same retain-all-colors settings
        /// WritePaletteToFile uses; the intermediate document is disposed once the string is
        /// produced.
        /// </summary>
        public string WritePaletteToString(IPalette palette, IPaletteExportSettings exportSettings = null)
        {
            exportSettings = exportSettings ?? _paletteExportSettingsFactory.CreateRetainAllOriginalColors(palette);
            
            using (var cxfDoc = WritePaletteToCxfDoc(palette, exportSettings))
            {
                return cxfDoc.writeString();
            }
        }

        #endregion

        #region Reading

        /// <summary>
        /// Produces a list that always holds exactly one palette, whatever the document contains.
        /// Steps run under the tracker lock in a fixed order: document attributes, then colors,
        /// then custom resources, then removal of tint colors. Because tint removal comes last,
        /// custom-resource converters still see tint colors in the palette.
        /// </summary>
        protected IList<IPalette> ConvertFromCxfDoc(CxF cxfDoc, string defaultPaletteName, PaletteOrigins defaultPaletteOrigin, PaletteTypes defaultPaletteType)
        {
            ResetLastImportWarning();

            return ResetLocalIdsAndDo(() =>
            {
                List<IPalette> palettes = new List<IPalette>();
                IPalette defaultPalette =
                    _paletteFactory.Create(defaultPaletteName, defaultPaletteOrigin, defaultPaletteType);
                palettes.Add(defaultPalette);
                ConvertCxfDocAttributes(cxfDoc, defaultPalette);
                ConvertCxfColors(cxfDoc, defaultPalette);
                ConvertCxfCustomResources(cxfDoc, defaultPalette);
                RemoveTintColors(defaultPalette);
                // Both statuses are set to fixed values, whatever entries were skipped during
                // conversion.
                defaultPalette.ColorsLoadedStatus = ColorLoadOperationStatuses.AllSuccessful;
                defaultPalette.ColorFileDataLoadStatus = OperationStatuses.PartialSuccess;

                return palettes;
            });
        }

        /// <summary>
        /// Runs block with a freshly cleared tracker and clears it again afterwards, all while
        /// holding the lock. If block throws, the second Reset does not run, but the next call
        /// still starts clean because of the first Reset.
        /// </summary>
        private T ResetLocalIdsAndDo<T>(Func<T> block)
        {
            //As local ids are used to support the Cxf write/read process, there cannot be a thread collision
            //On local ids to compromise the output, so do an actual lock during this run
            lock (_lockObject)
            {
                _localIdTracker.Reset();
                T retVal = block();
                _localIdTracker.Reset();

                return retVal;
            }
        }

        protected void ResetLastImportWarning()
        {
            LastImportWarning = null;
        }

        /// <summary>
        /// Copies CxF FileInformation onto the palette. CreatedDate is first set to the current
        /// time, so a document without FileInformation or without CreationDate still gets one; a
        /// CreationDate in the file overrides it, converted to UTC. Creator and Comment become
        /// palette attributes when set.
        /// </summary>
        private void ConvertCxfDocAttributes(CxF cxfDoc, IPalette palette)
        {
            palette.CreatedDate = _dateTimeUtility.Now; //Default to time of import if not specified

            if (!cxfDoc.isset_FileInformation())
            {
                return;
            }

            FileInformation cxfFileInformation = cxfDoc.get_FileInformation();

            if (cxfFileInformation.isset_CreationDate())
            {
                palette.CreatedDate = ConvertCxfDateTime(cxfFileInformation.get_CreationDate(), true);
            }
            if (cxfFileInformation.isset_Description())
            {
                palette.Description = cxfFileInformation.get_Description();
            }
            palette.Attributes.AddIf(cxfFileInformation.isset_Creator, FileInformationAttributes.Creator, cxfFileInformation.get_Creator());
            palette.Attributes.AddIf(cxfFileInformation.isset_Comment, FileInformationAttributes.Comment, cxfFileInformation.get_Comment());

            // LastEdited and AdobeBookId tags are lifted into dedicated palette properties, and
            // every other tag goes into a nested Tags dictionary. Example: tags LastEdited (a date
            // text) and Mood=Warm give ModifiedDate from the first and Tags={Mood:Warm}. When any
            // tag exists, Tags is added even if every tag was lifted out, leaving it empty.
            if (cxfFileInformation.size_Tag() > 0)
            {
                var tagAttributes = new AttributeDictionary();
                for (uint index = 0; index < cxfFileInformation.size_Tag(); index++)
                {
                    Tag tag = cxfFileInformation.get_Tag(index);
                    if (tag.get_Name() == FileInformationAttributes.LastEdited)
                    {
                        palette.ModifiedDate = _cultureConverter.ToDateTime(tag.get_Value());
                    }
                    else if (tag.get_Name() == FileInformationAttributes.AdobeBookId)
                    {
                        palette.AdobeBookId = _cultureConverter.ToInt(tag.get_Value());
                    }
                    else
                    {
                        tagAttributes.Add(tag.get_Name(), tag.get_Value());
                    }
                }
                palette.Attributes.Add(FileInformationAttributes.Tags, tagAttributes);
            }
        }

        /// <summary>
        /// Parses the CxF date through its string form with the culture converter. With
        /// createAsUtc, DateTime.ToUniversalTime shifts values of Local or Unspecified kind by the
        /// machine offset and leaves Utc values as they are; every caller in this class passes
        /// true.
        /// </summary>
        private DateTime ConvertCxfDateTime(c_datetime cxfDateTime, bool createAsUtc)
        {
            var dateTime = _cultureConverter.ToDateTime(cxfDateTime.get_as_string());
            if (createAsUtc)
            {
                dateTime = dateTime.ToUniversalTime();
            }

            return dateTime;
        }

        /// <summary>
        /// Colors are read only when Resources holds an ObjectCollection. Color specifications are
        /// converted and registered in the tracker first, because every color value conversion
        /// looks its spec up by local id.
        /// </summary>
        private void ConvertCxfColors(CxF cxfDoc, IPalette palette)
        {
            if (cxfDoc.isset_Resources())
            {
                Resources cxfResources = cxfDoc.get_Resources();
                if (cxfResources.isset_ObjectCollection())
                {
                    var colorSpecs = _colorSpecConverter.ConvertToColorSpecDictionary(cxfResources);
                    // Registers the converted specs under their local ids so the value converters
                    // can fetch them with GetObject.
                    _localIdTracker.AssociateObjectsWithIds(colorSpecs);
                    ObjectCollection cxfObjects = cxfResources.get_ObjectCollection();
                    ConvertCxfColorsToColors(cxfObjects, palette);
                }
            }
        }

        /// <summary>
        /// Each CxF object becomes one Color, added to the palette in document order. The color is
        /// registered under its local id before its values are read, and device values are read
        /// after the regular ones.
        /// </summary>
        private void ConvertCxfColorsToColors(ObjectCollection cxfColors, IPalette palette)
        {
            for (uint objIndex = 0; objIndex < cxfColors.size_Object(); objIndex++)
            {
                Object cxfColor = cxfColors.get_Object(objIndex);
                Color color = CreateColorFromCxfColor(cxfColor);
                ConvertCxfColorValues(cxfColor, color);
                ConvertCxfDeviceColorValues(cxfColor, color);
                palette.Colors.Add(color);
            }
        }

        /// <summary>
        /// Creates the color from the object's header data. A GUID becomes ObjectId in upper case;
        /// without one, WasGuidMissingInSourceData is set so that export later omits the GUID
        /// instead of writing the ObjectId. ObjectType and CreationDate are always copied, followed
        /// by tag collections and physical attributes.
        /// </summary>
        private Color CreateColorFromCxfColor(Object cxfColor)
        {
            Color color = new Color
                {
                    Name = cxfColor.get_Name(),
                };
            _localIdTracker.AssociateObjectWithId<IColor>(cxfColor.get_Id(), color);
            
            if (cxfColor.isset_GUID())
            {
                color.ObjectId = cxfColor.get_GUID().ToUpperInvariantWithNullCheck();
            }
            else
            {
                color.Attributes.Add(ColorAttributes.WasGuidMissingInSourceData, true);
            }
            
            color.Attributes.Add(ColorAttributes.ObjectType, cxfColor.get_ObjectType());
            // CreationDate is read without an isset check and stored converted to UTC.
            color.Attributes.Add(ColorAttributes.CreationDate, ConvertCxfDateTime(cxfColor.get_CreationDate(), true));
            if (cxfColor.isset_Comment())
            {
                color.Attributes.Add(ColorAttributes.Comment, cxfColor.get_Comment());
            }
            // Each tag collection becomes a nested dictionary keyed by its name, or by "Tags" when
            // unnamed. A tag named Description sets color.Description instead and is not stored.
            // Example: collection "Info" with Description=Deep blue and Batch=7 gives Description
            // "Deep blue" and Tags={Info:{Batch:7}}. A collection holding only a Description tag
            // is dropped, and Tags is added only if some collection remains.
            if (cxfColor.size_TagCollection() > 0)
            {
                var tags = new AttributeDictionary();
                for (uint tagIndex = 0; tagIndex < cxfColor.size_TagCollection(); tagIndex++)
                {
                    var tagAttributes = new AttributeDictionary();
                    TagCollection cxfTagCollection = cxfColor.get_TagCollection(tagIndex);
                    for (uint valueTagIndex = 0; valueTagIndex < cxfTagCollection.size_Tag(); valueTagIndex++)
                    {
                        var tag = cxfTagCollection.get_Tag(valueTagIndex);
                        if (tag.get_Name() == ColorAttributes.Description)
                        {
                            color.Description = tag.get_Value();
                        }
                        else
                        {
                            tagAttributes.Add(tag.get_Name(), tag.get_Value());
                        }
                    }
                    if (tagAttributes.Count > 0)
                    {
                        string tagCollectionName = cxfTagCollection.get_Name();
                        tags.Add(String.IsNullOrEmpty(tagCollectionName) ? ColorAttributes.Tags : tagCollectionName, tagAttributes);
                    }
                }
                if (tags.Count > 0)
                {
                    color.Attributes.Add(ColorAttributes.Tags, tags);
                }
            }

            ConvertCxfColorPhysicalAttributes(cxfColor, color);

            return color;
        }

        /// <summary>
        /// Reads the optional PhysicalAttributes. A Quantity becomes TintPercentage only when its
        /// Units match "TINT PERCENT" ignoring case; other quantities are ignored. Custom attribute
        /// strings are kept by label under SourceFileCustomAttributes, which the writer emits again
        /// and the palette update methods replace or remove.
        /// </summary>
        private static void ConvertCxfColorPhysicalAttributes(Object cxfColor, Color color)
        {
            if (!cxfColor.isset_PhysicalAttributes())
            {
                return;
            }
            PhysicalAttributes cxfColorPhysical = cxfColor.get_PhysicalAttributes();
            if (cxfColorPhysical.isset_Quantity())
            {
                Quantity cxfQuantity = cxfColorPhysical.get_Quantity();
                if (cxfQuantity.isset_Units() && cxfQuantity.get_Units().Equals(PhysicalAttributeNames.TintPercentage, StringComparison.InvariantCultureIgnoreCase))
                {
                    color.TintPercentage = cxfQuantity.get_Quantity();
                }
            }
            if (cxfColorPhysical.size_CustomAttributeString() > 0)
            {
                AttributeDictionary customAttributes = new AttributeDictionary();
                color.Attributes.Add("SourceFileCustomAttributes", customAttributes);

                for (uint attributeIndex = 0; attributeIndex < cxfColorPhysical.size_CustomAttributeString(); attributeIndex++)
                {
                    CustomAttributeString customAttribute = cxfColorPhysical.get_CustomAttributeString(attributeIndex);
                    customAttributes.Add(customAttribute.get_Label(), customAttribute.get_CustomAttributeString());
                }
            }
        }

        /// <summary>
        /// Converts each entry of the optional ColorValues element into the color's value
        /// dictionary.
        /// </summary>
        private void ConvertCxfColorValues(Object cxfColor, IColor color)
        {
            if (!cxfColor.isset_ColorValues())
            {
                return;
            }
            ColorValues cxfColorValues = cxfColor.get_ColorValues();
            IColorValueDictionary colorValues = color.ColorValues;
            for (uint index = 0; index < cxfColorValues.size_inner_ColorValues(); index++)
            {
                inner_ColorValues cxfColorValue = cxfColorValues.get_inner_ColorValues(index);
                ConvertCxfColorValue(cxfColorValue, colorValues);
            }
        }

        /// <summary>
        /// Dispatches on which CxF element the entry holds; a choice not listed leaves colorValue
        /// null and the entry is dropped. Each plugin converter then receives the value by ref in
        /// load order, each seeing the previous one's result. AddColorValue finally decides whether
        /// the value enters the dictionary.
        /// </summary>
        private void ConvertCxfColorValue(inner_ColorValues cxfColorValue, IColorValueDictionary colorValues)
        {
            IColorValue colorValue = null;

            inner_ColorValues.elmx_chosen chosenValue = cxfColorValue.getchosen();
            switch (chosenValue)
            {
                case inner_ColorValues.elmx_chosen.EColorAdobeRGB:
                    colorValue = ConvertCxfAdobeRrbColorValue(cxfColorValue.get_ColorAdobeRGB());
                    break;
                case inner_ColorValues.elmx_chosen.EColorCIELab:
                    colorValue = ConvertCxfLabColorValue(cxfColorValue.get_ColorCIELab());
                    break;
                case inner_ColorValues.elmx_chosen.EColorSRGB:
                    colorValue = ConvertCxfSrgbColorValue(cxfColorValue.get_ColorSRGB());
                    break;
                case inner_ColorValues.elmx_chosen.EReflectanceSpectrum:
                    colorValue = ConvertCxfSpectralColorValue(cxfColorValue.get_ReflectanceSpectrum());
                    break;
                case inner_ColorValues.elmx_chosen.EEmissiveSpectrum:
                    colorValue = ConvertCxfSpectralColorValue(cxfColorValue.get_EmissiveSpectrum());
                    break;
                case inner_ColorValues.elmx_chosen.EColorCIELCh:
                    colorValue = ConvertCxfLchColorValue(cxfColorValue.get_ColorCIELCh());
                    break;
            }
                
            if (colorValue == null)
            {
                return;
            }

            foreach (var converter in _customResourceConverters)
            {
                // A converter may replace the value or set it to null, and AddColorValue ignores a
                // null.
                converter.ConvertReadColorValue(ref colorValue);
            }

            AddColorValue(colorValues, colorValue);
        }

        /// <summary>
        /// Converts each entry of the optional DeviceColorValues element.
        /// </summary>
        private void ConvertCxfDeviceColorValues(Object cxfColor, IColor color)
        {
            if (!cxfColor.isset_DeviceColorValues())
            {
                return;
            }

            DeviceColorValues cxfDeviceColorValues = cxfColor.get_DeviceColorValues();
            for (uint index = 0; index < cxfDeviceColorValues.size_inner_DeviceColorValues(); index++)
            {
                inner_DeviceColorValues cxfDeviceColorValue = cxfDeviceColorValues.get_inner_DeviceColorValues(index);
                ConvertCxfDeviceColorValue(cxfDeviceColorValue, color);
            }
        }

        /// <summary>
        /// HTML and CMYK entries become color values through AddColorValue, while recipes become
        /// ink formulations on the color rather than color values. Any other device element falls
        /// through the switch and is not read.
        /// </summary>
        private void ConvertCxfDeviceColorValue(inner_DeviceColorValues cxfDeviceColorValue, IColor color)
        {
            inner_DeviceColorValues.elmx_chosen cxfChosenValue = cxfDeviceColorValue.getchosen();
            switch (cxfChosenValue)
            {
                case inner_DeviceColorValues.elmx_chosen.EColorHTML:
                    for (uint cxfHtmlValueIndex = 0; cxfHtmlValueIndex < cxfDeviceColorValue.size_ColorHTML(); cxfHtmlValueIndex++)
                    {
                        ColorHTML cxfHtmlValue = cxfDeviceColorValue.get_ColorHTML(cxfHtmlValueIndex);
                        AddColorValue(color.ColorValues, ConvertCxfHtmlColorValue(cxfHtmlValue));
                    }
                    break;
                case inner_DeviceColorValues.elmx_chosen.EColorCMYK:
                    for (uint cxfCmykValueIndex = 0; cxfCmykValueIndex < cxfDeviceColorValue.size_ColorCMYK(); cxfCmykValueIndex++)
                    {
                        ColorCMYK cxfCmykValue = cxfDeviceColorValue.get_ColorCMYK(cxfCmykValueIndex);
                        AddColorValue(color.ColorValues, ConvertCxfCmykColorValue(cxfCmykValue));
                    }

                    break;
                case inner_DeviceColorValues.elmx_chosen.EColorRecipe:
                    for (uint cxfRecipeValueIndex = 0; cxfRecipeValueIndex < cxfDeviceColorValue.size_ColorRecipe(); cxfRecipeValueIndex++)
                    {
                        ColorRecipe cxfColorRecipe = cxfDeviceColorValue.get_ColorRecipe(cxfRecipeValueIndex);
                        ConvertCxfFormulationColorValue(cxfColorRecipe, color);
                    };
                    break;
            }
        }

        /// <summary>
        /// The spec is resolved by the value's ColorSpecification local id, registered earlier by
        /// ConvertCxfColors.
        /// </summary>
        private IColorValue ConvertCxfCmykColorValue(ColorCMYK colorCMYK)
        {
            IColorSpec colorSpec = _localIdTracker.GetObject<IColorSpec>(colorCMYK.get_ColorSpecification());
            return _colorValueFactory.CreateCmyk(ColorValueGenerated.True, colorSpec, colorCMYK.get_Cyan(), colorCMYK.get_Magenta(), colorCMYK.get_Yellow(), colorCMYK.get_Black());
        }

        /// <summary>
        /// The HTML text goes to the factory as it is, together with its spec.
        /// </summary>
        private IColorValue ConvertCxfHtmlColorValue(ColorHTML colorHtml)
        {
            IColorSpec colorSpec = _localIdTracker.GetObject<IColorSpec>(colorHtml.get_ColorSpecification());
            return _colorValueFactory.CreateHtml(ColorValueGenerated.True, colorSpec, colorHtml.get_HTML());
        }

        /// <summary>
        /// Each colorant is appended to InkFormulations as a name and value pair, so several
        /// recipes on one object accumulate on the same color.
        /// </summary>
        private void ConvertCxfFormulationColorValue(ColorRecipe colorFormulation, IColor color)
        {
            for (uint index = 0; index < colorFormulation.size_Colorant(); index++)
            {
                Colorant cxfInkFormulation = colorFormulation.get_Colorant(index);
                var inkFormulation = new InkFormulation(cxfInkFormulation.get_Name(), cxfInkFormulation.get_Value());
                color.InkFormulations.Add(inkFormulation);
            }
        }
        
        /// <summary>
        /// Reads an AdobeRGB value. MaxRange defaults to 255 when absent, and each channel is
        /// converted from 0..MaxRange into DefaultRgbRange, so a file using MaxRange 1 still yields
        /// channels on the 0..255 scale. The original MaxRange is kept as an attribute because
        /// AddColorValue uses it to choose between duplicates. Name, Alpha and ProfileSpecification
        /// are copied only when set.
        /// </summary>
        private IColorValue ConvertCxfAdobeRrbColorValue(ColorAdobeRGB cxfColorValue)
        {
            //Blow it up to 0-255 
            double cxfMaxRange = 255;
            if (cxfColorValue.isset_MaxRange())
            {
                cxfMaxRange = cxfColorValue.get_MaxRange();
            }

            CoordinateRange customRange = new CoordinateRange(0, cxfMaxRange);
            double r = _coordinateRangeUtility.ConvertValueToRange(customRange, DefaultRgbRange, (double)cxfColorValue.get_R());
            double g = _coordinateRangeUtility.ConvertValueToRange(customRange, DefaultRgbRange, (double)cxfColorValue.get_G());
            double b = _coordinateRangeUtility.ConvertValueToRange(customRange, DefaultRgbRange, (double)cxfColorValue.get_B());

            IColorSpec colorSpec = _localIdTracker.GetObject<IColorSpec>(cxfColorValue.get_ColorSpecification());
            IColorValueRgb colorValueRgb = _colorValueFactory.CreateRgb(ColorSpaces.AdobeRGB, ColorValueGenerated.True, colorSpec, r, g, b);

            colorValueRgb.Attributes.AddIf(cxfColorValue.isset_Name, ColorValueAttributes.Name, cxfColorValue.get_Name());
            colorValueRgb.Attributes.AddIf(cxfColorValue.isset_Alpha, ColorValueAttributes.Alpha, cxfColorValue.get_Alpha());
            colorValueRgb.Attributes.AddIf(cxfColorValue.isset_ProfileSpecification, ColorValueAttributes.ProfileSpecification, cxfColorValue.get_ProfileSpecification());

            colorValueRgb.Attributes.Add(ColorValueAttributes.MaxRange, cxfMaxRange);

            return colorValueRgb;
        }

        private IColorValueLab ConvertCxfLabColorValue(ColorCIELab cxfColorValue)
        {
            IColorSpec colorSpec = _localIdTracker.GetObject<IColorSpec>(cxfColorValue.get_ColorSpecification());
            var colorValueLab = _colorValueFactory.CreateLab(ColorValueGenerated.True, colorSpec, cxfColorValue.get_L(), cxfColorValue.get_A(), cxfColorValue.get_B());
            colorValueLab.Attributes.AddIf(cxfColorValue.isset_Name, ColorValueAttributes.Name, cxfColorValue.get_Name());
            return colorValueLab;
        }

        private IColorValueLch ConvertCxfLchColorValue(ColorCIELCh cxfColorValue)
        {
            IColorSpec colorSpec = _localIdTracker.GetObject<IColorSpec>(cxfColorValue.get_ColorSpecification());
            var colorValueLch = _colorValueFactory.CreateLch(ColorValueGenerated.True, colorSpec, cxfColorValue.get_L(), cxfColorValue.get_C(), cxfColorValue.get_H());
            colorValueLch.Attributes.AddIf(cxfColorValue.isset_Name, ColorValueAttributes.Name, cxfColorValue.get_Name());
            return colorValueLch;
        }

        /// <summary>
        /// sRGB counterpart of ConvertCxfAdobeRrbColorValue, with the same range default, mapping
        /// and MaxRange attribute; only Name is copied.
        /// </summary>
        private IColorValueRgb ConvertCxfSrgbColorValue(ColorSRGB cxfColorValue)
        {
            //NOTE: sRGB has a max range of 0-255
            double cxfMaxRange = 255;
            if (cxfColorValue.isset_MaxRange())
            {
                cxfMaxRange = cxfColorValue.get_MaxRange();
            }

            CoordinateRange customRange = new CoordinateRange(0, cxfMaxRange);
            double r = _coordinateRangeUtility.ConvertValueToRange(customRange, DefaultRgbRange, (double)cxfColorValue.get_R());
            double g = _coordinateRangeUtility.ConvertValueToRange(customRange, DefaultRgbRange, (double)cxfColorValue.get_G());
            double b = _coordinateRangeUtility.ConvertValueToRange(customRange, DefaultRgbRange, (double)cxfColorValue.get_B());

            IColorSpec colorSpec = _localIdTracker.GetObject<IColorSpec>(cxfColorValue.get_ColorSpecification());
            IColorValueRgb colorValueRgb = _colorValueFactory.CreateSrgb(ColorValueGenerated.True, colorSpec, r, g, b);

            colorValueRgb.Attributes.AddIf(cxfColorValue.isset_Name, ColorValueAttributes.Name, cxfColorValue.get_Name());

            colorValueRgb.Attributes.Add(ColorValueAttributes.MaxRange, cxfMaxRange);
            
            return colorValueRgb;
        }

        /// <summary>
        /// Reflectance spectra go through CreateSpectralColorValue with accessors bound to this
        /// element.
        /// </summary>
        private IColorValue ConvertCxfSpectralColorValue(ReflectanceSpectrum cxfColorValue)
        {
            var colorValue = CreateSpectralColorValue(cxfColorValue.get_ColorSpecification(),
                                                      () => cxfColorValue.isset_StartWL(),
                                                      () => cxfColorValue.get_StartWL(),
                                                      () => cxfColorValue.size_ReflectanceSpectrum(),
                                                      x => cxfColorValue.get_ReflectanceSpectrum(x),
                                                      () => cxfColorValue.isset_Name(),
                                                      () => cxfColorValue.get_Name(),
                                                      () => cxfColorValue.isset_MeasureDate(),
                                                      () => cxfColorValue.get_MeasureDate());

            return colorValue;
        }

        /// <summary>
        /// Emissive spectra share the reflectance path and are then flagged IsEmissive; a null
        /// result caused by a missing start wavelength is passed on unflagged.
        /// </summary>
        private IColorValue ConvertCxfSpectralColorValue(EmissiveSpectrum cxfColorValue)
        {
            var colorValue = CreateSpectralColorValue(cxfColorValue.get_ColorSpecification(),
                                                      () => cxfColorValue.isset_StartWL(),
                                                      () => cxfColorValue.get_StartWL(),
                                                      () => cxfColorValue.size_EmissiveSpectrum(),
                                                      x => cxfColorValue.get_EmissiveSpectrum(x),
                                                      () => cxfColorValue.isset_Name(),
                                                      () => cxfColorValue.get_Name(),
                                                      () => cxfColorValue.isset_MeasureDate(),
                                                      () => cxfColorValue.get_MeasureDate());

            if (colorValue != null)
            {
                colorValue.IsEmissive = true;
            }
            return colorValue;
        }

        /// <summary>
        /// Builds a spectral value from accessor delegates so that reflectance and emissive
        /// elements share one path. The spec's wavelengths are taken first, and StartWL, when set,
        /// overrides only the first wavelength. Example: a spec without measurement wavelengths,
        /// StartWL 400 and 31 readings give first wavelength 400 and the fallback increment 10,
        /// covering 400..700. With neither source, an error is logged and null is returned.
        /// </summary>
        private IColorValueSpectral CreateSpectralColorValue(string cxfColorSpecLocalId,
                                                Func<bool> isset_StartWL,
                                                Func<ushort> get_StartWL,
                                                Func<uint> size_ReflectanceSpectrum,
                                                Func<uint, double> get_ReflectanceSpectrum,
                                                Func<bool> isset_Name,
                                                Func<string> get_Name,
                                                Func<bool> isset_MeasureDate,
                                                Func<c_datetime> get_MeasureDate)
        {
            int? firstWavelength = null;
            int? wavelengthIncrement = null;

            IColorSpec colorSpec = _localIdTracker.GetObject<IColorSpec>(cxfColorSpecLocalId);
            if (colorSpec.HasMeasurementWavelengthSet)
            {
                firstWavelength = colorSpec.FirstWavelength;
                wavelengthIncrement = colorSpec.WavelengthIncrement;
            }
            if (isset_StartWL())
            {
                firstWavelength = get_StartWL();
            }

            //No start wavelength to indicate where reflectances should start
            if (!firstWavelength.HasValue)
            {
                _logger.ErrorFormat("Cannot convert spectral value because first wavelength is not specified.");
                return null;
            }

            //The reflectances...what a concept
            List<double> reflectances = new List<double>();
            uint reflectanceIndex;
            for (reflectanceIndex = 0; reflectanceIndex < size_ReflectanceSpectrum(); reflectanceIndex++)
            {
                reflectances.Add(get_ReflectanceSpectrum(reflectanceIndex));
            }

            //Create the color value
            var colorValue = _colorValueFactory.CreateSpectral(ColorValueGenerated.True, colorSpec, reflectances.ToArray(), firstWavelength.Value, wavelengthIncrement ?? 10);

            //Add in any custom Attributes that do NOT have a built-in storage on the SpectralColorValue
            colorValue.Attributes.AddIf(isset_Name, ColorValueAttributes.Name, get_Name);
            if (isset_MeasureDate())
            {
                // MeasureDate is stored as a DateTime attribute converted to UTC.
                colorValue.Attributes.Add(ColorValueAttributes.MeasureDate, ConvertCxfDateTime(get_MeasureDate(), true));
            }

            return colorValue;
        }

        /// <summary>
        /// Adds a value unless one with the same DefaultKey already exists. In that case both
        /// values must carry MaxRange, and if either lacks it the existing value stays. With both
        /// present, the larger MaxRange wins and a tie keeps the existing value. Example: existing
        /// sRGB with MaxRange 1, new one with 255, so the existing one is removed and the new one
        /// added. This class gives MaxRange only to RGB values, so for other spaces the first value
        /// read stays.
        /// </summary>
        private void AddColorValue(IColorValueDictionary colorValues, IColorValue colorValue)
        {
            if (colorValue == null)
            {
                return;
            }

            string defaultKey = colorValue.DefaultKey;
            IColorValue existingColorValue;
            if (colorValues.TryGetValue(defaultKey, out existingColorValue))
            {
                //Have an existing color value, figure out which one to keep
                double existingMaxRange;
                if (!existingColorValue.Attributes.TryGetValue(ColorValueAttributes.MaxRange, out existingMaxRange))
                {
                    _logger.DebugFormat("Duplicate color values were detected, but cannot be compared because existing color value [{0}] does not have a max range specified. Ignoring color value [{1}]", existingColorValue, colorValue);
                    return;
                }

                double maxRange;
                if (!colorValue.Attributes.TryGetValue(ColorValueAttributes.MaxRange, out maxRange))
                {
                    _logger.DebugFormat("Duplicate color values were detected, but cannot be compared because new color value [{0}] does not have a max range specified. Leaving previous color value [{1}]", colorValue, existingColorValue);
                    return;                    
                }

                //Always keep the one w/ the larger max range
                if (existingMaxRange < maxRange)
                {
                    colorValues.Remove(defaultKey);  //Remove and stick the new value in since it's a higher range
                }
                else
                {
                    return;  //Keep the existing one, leave it and just continue so that new value will NOT get added...
                }
            }

            colorValues.Add(colorValue);
        }

        /// <summary>
        /// For each custom resource, fetches the raw XML and hands it to the first plugin converter
        /// whose SupportedNamespace occurs anywhere in it as a substring; a resource no converter
        /// recognizes is skipped without logging.
        /// </summary>
        private void ConvertCxfCustomResources(CxF cxfDoc, IPalette palette)
        {
            if (!cxfDoc.isset_CustomResources())
            {
                return;
            }

            CustomResources cxfCustomResources = cxfDoc.get_CustomResources();
            for (uint resourceIndex = 0; resourceIndex < cxfCustomResources.size_inner_CustomResources(); resourceIndex++)
            {
                //Find the right converter
                string customResourceXml = cxfDoc.get_CustomResource(resourceIndex, string.Empty, string.Empty);
                foreach (ICxf3CustomResourceConverter converter in _customResourceConverters)
                {
                    if (customResourceXml.Contains(converter.SupportedNamespace))
                    {
                        converter.ConvertFromCustomXmlForRead(customResourceXml, palette);
                        break;  //Go to the next customResource
                    }
                }
            }
        }

        /// <summary>
        /// Iterates backwards so that RemoveAt cannot shift colors not yet visited; a forward loop
        /// would skip the color following each removed one.
        /// </summary>
        private static void RemoveTintColors(IPalette palette)
        {
            for (int index = palette.Colors.Count - 1; index >= 0; index--)
            {
                if (palette.Colors[index].IsTint)
                {
                    palette.Colors.RemoveAt(index);
                }
            }
        }
        #endregion
        
        #region Writing

        /// <summary>
        /// Creates the document with its FileInformation. Creator comes from the palette's Creator
        /// attribute, or else the application title. A CreatedDate still equal to DateTime.MinValue
        /// throws ApplicationException, because CreationDate is always written. Description falls
        /// back to the palette name; with both empty, none is set.
        /// </summary>
        private CxF ConvertPaletteToCxfDoc(IPalette palette)
        {
            CxF cxfDoc = new CxF();
            FileInformation cxfFileInformation = new FileInformation();

            //Creator
            AssertNoLmxError(palette.Attributes.ContainsKey(FileInformationAttributes.Creator) ? cxfFileInformation.set_Creator(palette.Attributes.GetString(FileInformationAttributes.Creator)) : cxfFileInformation.set_Creator(_appLevelModel.Title));

            //CreationDate
            if (DateTime.MinValue.Equals(palette.CreatedDate))
            {
                throw new ApplicationException("Palette should have a creation date specified.");
            }

            AssertNoLmxError(cxfFileInformation.set_CreationDate(ConvertDotNetDate(palette.CreatedDate)));

            //Description
            if (!String.IsNullOrEmpty(palette.Description))
            {
                AssertNoLmxError(cxfFileInformation.set_Description(palette.Description));
            }
            else if (!String.IsNullOrEmpty(palette.Name))  //Description is a required field on the CxF doc...
            {
                AssertNoLmxError(cxfFileInformation.set_Description(palette.Name));
            }
            
            //LastEdited
            if (!DateTime.MinValue.Equals(palette.ModifiedDate))
            {
                //Don't write LastEdited with invalid default values if we don't have a value to export
                AssertNoLmxError(cxfFileInformation.append_Tag());
                // The tag value is the string form of ModifiedDate after ConvertDotNetDate, the
                // form the reader parses back with the culture converter.
                Tag lastEdited = cxfFileInformation.back_Tag();
                AssertNoLmxError(lastEdited.set_Name(FileInformationAttributes.LastEdited));
                AssertNoLmxError(lastEdited.set_Value(ConvertDotNetDate(palette.ModifiedDate).get_as_string()));
                AssertObjectIsValid(lastEdited.is_occurs_ok());
            }

            AssertObjectIsValid(cxfFileInformation.is_occurs_ok());
            cxfDoc.assign_FileInformation(cxfFileInformation);

            return cxfDoc;
        }

        /// <summary>
        /// Resources is always assigned, but the ObjectCollection and the specification collections
        /// only when the palette has colors. AddCxfSpecs runs after the colors are converted,
        /// because writing values and profiles is what registers the specifications in the tracker.
        /// </summary>
        private void ConvertPaletteAndColorsToCxf(IPalette palette, CxF cxfDoc, IPaletteExportSettings exportSettings)
        {
            Resources cxfResources = new Resources();

            IList<IColor> colors = palette.Colors;
            if (colors.Count > 0)
            {
                ObjectCollection cxfColors = new ObjectCollection();
                ConvertColorsToCxfColors(colors, cxfColors, exportSettings, palette);
                AddCxfSpecs(cxfResources);
                AssertObjectIsValid(cxfColors.is_occurs_ok());
                cxfResources.assign_ObjectCollection(cxfColors);
            }

            AssertObjectIsValid(cxfResources.is_occurs_ok());
            cxfDoc.assign_Resources(cxfResources);
        }

        /// <summary>
        /// Converts colors, recursing into tints. For each input color, the export getter picks the
        /// color to write, its name and its resolved values; a null pick, or one already written in
        /// this call, is skipped. The object is appended first so its Id can be read back and
        /// registered with its index. Tints are written right after their parent and take the
        /// parent's exported name when the getter gives none.
        /// </summary>
        private void ConvertColorsToCxfColors(IEnumerable<IColor> colors, ObjectCollection cxfColors, 
                                              IPaletteExportSettings exportSettings, IPalette palette, string defaultColorName = null)
        {
            // Fallback creation date for colors without a CreationDate attribute.
            DateTime defaultColorCreatedDate = palette.CreatedDate;
            // Local to each call, so a recursive tint call checks for repeats only among its own
            // siblings.
            List<IColor> colorLog = new List<IColor>();
            IColor colorToExport = null;
            string colorNameToExport = null;
            foreach (IColor color in colors)
            {
                IList<ResolvedColorValue> colorValuesToExport = _exportColorValueGetter.GetColorValuesByKey(color, exportSettings, palette.IsMasterStandard, out colorToExport, out colorNameToExport);

                if (colorToExport == null || colorLog.Contains(colorToExport))
                {
                    continue;
                }

                colorLog.Add(colorToExport);
                // At the top level defaultColorName is null; in a tint call it holds the parent's
                // exported name.
                colorNameToExport = colorNameToExport ?? defaultColorName;

                AssertNoLmxError(cxfColors.append_Object());
                Object cxfColor = cxfColors.back_Object();
                ConvertColorToCxfColor(colorToExport, colorNameToExport, cxfColor, defaultColorCreatedDate);

                string cxfObjectId = cxfColor.get_Id();
                _localIdTracker.AssociateObjectWithId(cxfObjectId, colorToExport);
                // The object just appended sits at size_Object() - 1; for example, the third
                // object written is registered at index 2.
                _localIdTracker.AssociateIdWithIndex(cxfObjectId, cxfColors.size_Object() - 1);

                ConvertAllColorValuesToCxf(colorValuesToExport, cxfColor, exportSettings);
                AssertObjectIsValid(cxfColor.is_occurs_ok());

                // Tints are taken from the input color, not from colorToExport.
                if (exportSettings.ShouldExportTints && color.HasTints)
                {
                    ConvertColorsToCxfColors(color.Tints, cxfColors, exportSettings, palette, colorNameToExport);
                }
            }
        }

        /// <summary>
        /// Splits the same resolved values into regular and device elements, each pass handling
        /// only its own color spaces. Each container is attached only when it received at least one
        /// value.
        /// </summary>
        private void ConvertAllColorValuesToCxf(IList<ResolvedColorValue> colorValues, Object cxfColor, IPaletteExportSettings paletteExportSettings)
        {
            ColorValues cxfColorValues = new ColorValues();
            bool hasValues = ConvertColorValuesToCxf(colorValues, cxfColorValues, paletteExportSettings);
            AssertObjectIsValid(cxfColorValues.is_occurs_ok());
            if (hasValues)
            {
                cxfColor.assign_ColorValues(cxfColorValues);
            }

            DeviceColorValues cxfDeviceColorValues = new DeviceColorValues();            
            hasValues = ConvertDeviceColorValuesToCxf(colorValues, cxfDeviceColorValues, paletteExportSettings);
            AssertObjectIsValid(cxfDeviceColorValues.is_occurs_ok());
            if (hasValues)
            {
                cxfColor.assign_DeviceColorValues(cxfDeviceColorValues);
            }
        }

        /// <summary>
        /// Writes the object header. A new Id with prefix "C" is generated on every export, so ids
        /// from an earlier read are not reused. The GUID is written unless the color was read
        /// without one. Object type, physical attributes and creation date follow; the date comes
        /// from the color's CreationDate attribute, or else the palette's date.
        /// </summary>
        private void ConvertColorToCxfColor(IColor color, string colorNameToExport, Object cxfColor, DateTime defaultColorCreatedDate)
        {
            AssertNoLmxError(cxfColor.set_Name(colorNameToExport));
            AssertNoLmxError(cxfColor.set_Id(_localIdTracker.GenerateNextId(CxfColorLocalIdPrefix)));
            if (!color.Attributes.GetValueOrDefault(ColorAttributes.WasGuidMissingInSourceData, false)) 
            {
                AssertNoLmxError(cxfColor.set_GUID(color.ObjectId));
            }
            SetCxfObjectTypeFromTintPercentage(cxfColor, color);
            AssertNoLmxError(cxfColor.set_CreationDate(ConvertDotNetDate(color.Attributes.GetValueOrDefault(ColorAttributes.CreationDate, defaultColorCreatedDate))));
            if (color.Attributes.ContainsKey(ColorAttributes.Comment))
            {
                AssertNoLmxError(cxfColor.set_Comment(color.Attributes.GetString(ColorAttributes.Comment)));
            }

            if (color.Attributes.ContainsKey(ColorAttributes.Tags))
            {
                // Each attribute entry that enumerates as a dictionary becomes a TagCollection
                // named by its key, and each of its inner entries becomes a Tag.
                foreach (var tag in color.Attributes.EnumerateAs<IAttributeDictionary>())
                {
                    AssertNoLmxError(cxfColor.append_TagCollection());
                    TagCollection tagCollection = cxfColor.back_TagCollection();
                    AssertNoLmxError(tagCollection.set_Name(tag.Key));
                    foreach (var tagEntry in tag.Value.EnumerateAs<IAttributeDictionary>())
                    {
                        AssertNoLmxError(tagCollection.append_Tag());
                        Tag cxfTag = tagCollection.back_Tag();
                        AssertNoLmxError(cxfTag.set_Name(tagEntry.Key));
                        AssertNoLmxError(cxfTag.set_Value(tagEntry.Value.GetString(tagEntry.Key)));
                        AssertObjectIsValid(cxfTag.is_occurs_ok());
                    }
                    AssertObjectIsValid(tagCollection.is_occurs_ok());
                }
            }
        }

        /// <summary>
        /// Derives a default object type from TintPercentage: 0 gives Substrate, exactly 100 gives
        /// Standard, and anything else, such as 35, gives Tint. An ObjectType attribute takes
        /// precedence, and every color read from CxF carries one, so imported colors keep their
        /// original type.
        /// </summary>
        private static void SetCxfObjectTypeFromTintPercentage(Object cxfColor, IColor color)
        {
            string desiredObjectType;
            if (color.TintPercentage == 0)
            {
                desiredObjectType = SubstrateObjectType;
            }
            else if (color.TintPercentage == 100)
            {
                desiredObjectType = DefaultCxfColorObjectType;
            }
            else
            {
                desiredObjectType = TintObjectType;
            }
            AssertNoLmxError(cxfColor.set_ObjectType(color.Attributes.GetValueOrDefault(ColorAttributes.ObjectType, desiredObjectType)));

            SetCxfColorPhysicalAttributes(cxfColor, color);
        }

        /// <summary>
        /// Builds PhysicalAttributes only when there is something to write. A tint quantity is
        /// added when HasTintPercentage is set, rounded to TintPercentageSignificantDigits. One
        /// labeled custom string is added per SourceFileCustomAttributes entry, using each value's
        /// ToString. The element is attached only if either applied.
        /// </summary>
        private static void SetCxfColorPhysicalAttributes(Object cxfColor, IColor color)
        {
            PhysicalAttributes cxfPhysicalAttributes = new PhysicalAttributes();
            bool hasAttributes = false;
            if (color.HasTintPercentage)
            {
                Quantity cxfQuantity = new Quantity();
                AssertNoLmxError(cxfQuantity.set_Units(PhysicalAttributeNames.TintPercentage));
                AssertNoLmxError(cxfQuantity.set_Quantity(MathEx.Round(color.TintPercentage, TintPercentageSignificantDigits)));
                AssertObjectIsValid(cxfQuantity.is_occurs_ok());
                cxfPhysicalAttributes.assign_Quantity(cxfQuantity);
                hasAttributes = true;
            }

            AttributeDictionary customAttributes;
            if (color.Attributes.TryGetValue("SourceFileCustomAttributes", out customAttributes))
            {
                foreach (var customAttribute in customAttributes)
                {
                    AssertNoLmxError(cxfPhysicalAttributes.append_CustomAttributeString());
                    CustomAttributeString cxfCustomAttributeString = cxfPhysicalAttributes.back_CustomAttributeString();
                    AssertNoLmxError(cxfCustomAttributeString.set_Label(customAttribute.Key));
                    AssertNoLmxError(cxfCustomAttributeString.set_CustomAttributeString(customAttribute.Value.ToString()));
                    AssertObjectIsValid(cxfCustomAttributeString.is_occurs_ok());
                }
                hasAttributes = true;
            }

            if (hasAttributes)
            {
                AssertObjectIsValid(cxfPhysicalAttributes.is_occurs_ok());
                cxfColor.assign_PhysicalAttributes(cxfPhysicalAttributes);
            }
        }

        /// <summary>
        /// Writes AdobeRGB, Lab, LCh, spectral and sRGB values into the ColorValues element and
        /// returns whether any was written. CMYK, CMYK+N, HTML, plain RGB and unknown spaces are
        /// left to ConvertDeviceColorValuesToCxf and do not count.
        /// </summary>
        private bool ConvertColorValuesToCxf(IEnumerable<ResolvedColorValue> colorValues, ColorValues cxfColorValues, IPaletteExportSettings paletteExportSettings)
        {
            int count = 0;

            foreach (ResolvedColorValue cv in colorValues)
            {
                AssertNoLmxError(cxfColorValues.append_inner_ColorValues());
                inner_ColorValues cxfColorInnerValues = cxfColorValues.back_inner_ColorValues();
                var colorValue = cv.ColorValue;
                // When a bridge item is present, its name becomes the CxF value name.
                string colorValueName = cv.BridgeToItem == null ? null : cv.BridgeToItem.Name;


                switch (colorValue.ColorSpace)
                {
                    case ColorSpaces.AdobeRGB:
                        ConvertColorValueAdobeRgb((IColorValueRgb)colorValue, cxfColorInnerValues, colorValueName, paletteExportSettings);
                        break;
                    case ColorSpaces.Lab:
                        ConvertColorValueLab((IColorValueLab)colorValue, cxfColorInnerValues, colorValueName, paletteExportSettings);
                        break;
                    case ColorSpaces.Lch:
                        ConvertColorValueLch((IColorValueLch)colorValue, cxfColorInnerValues, colorValueName, paletteExportSettings);
                        break;
                    case ColorSpaces.Spectral:
                        ConvertColorValueSpectral((IColorValueSpectral)colorValue, cxfColorInnerValues, colorValueName, paletteExportSettings);
                        break;
                    case ColorSpaces.Srgb:
                        ConvertColorValueSrgb((IColorValueRgb)colorValue, cxfColorInnerValues, colorValueName, paletteExportSettings);
                        break;

                    case ColorSpaces.Cmyk:   //Cmyk
                    case ColorSpaces.CmykPlusN:
                    case ColorSpaces.Html:  //Potential device color value only
                    default:  //ColorSpaces.Unknown      -OR-     ColorSpaces.Rgb:
                        continue;  //Don't increment count...
                }

                count++;
            }

            return count > 0;
        }

        /// <summary>
        /// Shares spec, name and channel writing with sRGB and device RGB through
        /// ConvertColorValueRgbCommon.
        /// </summary>
        private void ConvertColorValueAdobeRgb(IColorValueRgb colorValue, inner_ColorValues cxfColorInnerValues, string colorValueName, IPaletteExportSettings paletteExportSettings)
        {
            ColorAdobeRGB cxfColorValue = new ColorAdobeRGB();
            ConvertColorValueRgbCommon(colorValue, cxfColorValue, colorValueName, paletteExportSettings);
            // TryAndSet receives the value's own Name attribute and runs after the bridge-item
            // name has been set.
            TryAndSet(colorValue.Attributes, ColorValueAttributes.Name, cxfColorValue.set_Name);
            //Ignore Attribute.MaxRange when writing to CxF: it can always be 1.
            //Note that this really only applies to AdobeRGB because these are the only guys that are ascribed their own MaxRage's (0-255)
            AssertObjectIsValid(cxfColorValue.is_occurs_ok());

            cxfColorInnerValues.assign_ColorAdobeRGB(cxfColorValue);
        }

        /// <summary>
        /// Writes Lab with each coordinate rounded to TristimulusOutputDecimals.
        /// </summary>
        private void ConvertColorValueLab(IColorValueLab colorValue, inner_ColorValues cxfColorInnerValues, string colorValueName, IPaletteExportSettings paletteExportSettings)
        {
            ColorCIELab cxfColorValue = new ColorCIELab();

            //LAB=> COLOR SPECIFICATION, NAME, L,A,B(BASE)
            string colorSpecIdLocalId = GetCxfColorValueSpecId(colorValue.ColorSpec, paletteExportSettings);

            AssertNoLmxError(cxfColorValue.set_ColorSpecification(colorSpecIdLocalId));
            if (colorValueName != null)
            {
                AssertNoLmxError(cxfColorValue.set_Name(colorValueName));
            }
            SetRoundedValue(cxfColorValue.set_L, colorValue.L, TristimulusOutputDecimals);
            SetRoundedValue(cxfColorValue.set_A, colorValue.A, TristimulusOutputDecimals);
            SetRoundedValue(cxfColorValue.set_B, colorValue.B, TristimulusOutputDecimals);
            TryAndSet(colorValue.Attributes, ColorValueAttributes.Name, cxfColorValue.set_Name);
            AssertObjectIsValid(cxfColorValue.is_occurs_ok());

            cxfColorInnerValues.assign_ColorCIELab(cxfColorValue);
        }

        /// <summary>
        /// Writes LCh the same way as Lab, with C and H in place of a and b.
        /// </summary>
        private void ConvertColorValueLch(IColorValueLch colorValue, inner_ColorValues cxfColorInnerValues, string colorValueName, IPaletteExportSettings paletteExportSettings)
        {
            ColorCIELCh cxfColorValue = new ColorCIELCh();

            //LAB=> COLOR SPECIFICATION, NAME, L,C,H(BASE)
            string colorSpecIdLocalId = GetCxfColorValueSpecId(colorValue.ColorSpec, paletteExportSettings);

            AssertNoLmxError(cxfColorValue.set_ColorSpecification(colorSpecIdLocalId));
            if (colorValueName != null)
            {
                AssertNoLmxError(cxfColorValue.set_Name(colorValueName));
            }
            SetRoundedValue(cxfColorValue.set_L, colorValue.L, TristimulusOutputDecimals);
            SetRoundedValue(cxfColorValue.set_C, colorValue.C, TristimulusOutputDecimals);
            SetRoundedValue(cxfColorValue.set_H, colorValue.H, TristimulusOutputDecimals);
            TryAndSet(colorValue.Attributes, ColorValueAttributes.Name, cxfColorValue.set_Name);
            AssertObjectIsValid(cxfColorValue.is_occurs_ok());

            cxfColorInnerValues.assign_ColorCIELCh(cxfColorValue);
        }

        /// <summary>
        /// Takes the target as dynamic so that ColorAdobeRGB, ColorSRGB and ColorRGB can share this
        /// code through setters with the same names. The calls bind at run time, so a target
        /// lacking one of them fails with a RuntimeBinderException instead of a compile error.
        /// Channels are written unrounded and unscaled.
        /// </summary>
        private void ConvertColorValueRgbCommon(IColorValueRgb colorValue, dynamic cxfColorValue, string colorValueName, IPaletteExportSettings paletteExportSettings)
        {
            //ADOBERGB => COLOR SPECIFICATION, PROFILE SPECIFICATION, NAME, ALPHA, R,G,B
            string colorSpecIdLocalId = GetCxfColorValueSpecId(colorValue.ColorSpec, paletteExportSettings);

            AssertNoLmxError(cxfColorValue.set_ColorSpecification(colorSpecIdLocalId));
            if (colorValueName != null)
            {
                AssertNoLmxError(cxfColorValue.set_Name(colorValueName));
            }
            AssertNoLmxError(cxfColorValue.set_R(colorValue.R));
            AssertNoLmxError(cxfColorValue.set_G(colorValue.G));
            AssertNoLmxError(cxfColorValue.set_B(colorValue.B));
        }

        /// <summary>
        /// Writes every spectral value as a ReflectanceSpectrum, emissive ones included. Only
        /// StartWL is written, not the increment, so on read the increment comes from the color
        /// spec or falls back to 10. Each reflectance is rounded to SpectralOutputDecimals and
        /// inserted at its own index.
        /// </summary>
        private void ConvertColorValueSpectral(IColorValueSpectral colorValue, inner_ColorValues cxfColorInnerValues, string colorValueName, IPaletteExportSettings paletteExportSettings)
        {
            ReflectanceSpectrum cxfColorValue = new ReflectanceSpectrum();

            //SPECTRAL => COLOR SPECIFICATION, STARTWL, REFLECTANCES, NAME, MEASUREMENT DATE
            string colorSpecIdLocalId = GetCxfColorValueSpecId(colorValue.ColorSpec, paletteExportSettings);

            AssertNoLmxError(cxfColorValue.set_ColorSpecification(colorSpecIdLocalId));
            if (colorValueName != null)
            {
                AssertNoLmxError(cxfColorValue.set_Name(colorValueName));
            }
            // FirstWavelength is cast to ushort, the type StartWL takes.
            AssertNoLmxError(cxfColorValue.set_StartWL((ushort)colorValue.FirstWavelength));
            for (uint reflectanceIndex = 0; reflectanceIndex < colorValue.Reflectances.Length; reflectanceIndex++)
            {
                double cxfReflectancesValue = MathEx.Round(colorValue.Reflectances[reflectanceIndex], SpectralOutputDecimals);
                AssertNoLmxError(cxfColorValue.insert_ReflectanceSpectrum(reflectanceIndex, cxfReflectancesValue));
            }
            TryAndSet(colorValue.Attributes, ColorValueAttributes.Name, cxfColorValue.set_Name);
            AssertObjectIsValid(cxfColorValue.is_occurs_ok());

            cxfColorInnerValues.assign_ReflectanceSpectrum(cxfColorValue);
        }

        private void ConvertColorValueSrgb(IColorValueRgb colorValue, inner_ColorValues cxfColorInnerValues, string colorValueName, IPaletteExportSettings paletteExportSettings)
        {
            ColorSRGB cxfColorValue = new ColorSRGB();
            ConvertColorValueRgbCommon(colorValue, cxfColorValue, colorValueName, paletteExportSettings);
            TryAndSet(colorValue.Attributes, ColorValueAttributes.Name, cxfColorValue.set_Name);
            //NOTE Attribute ColorValueAttributes.MaxRange is NOT written to the file
            AssertObjectIsValid(cxfColorValue.is_occurs_ok());

            cxfColorInnerValues.assign_ColorSRGB(cxfColorValue);
        }

        /// <summary>
        /// Writes CMYK, CMYK+N, HTML and device RGB into DeviceColorValues and returns whether any
        /// was written. A bridge item supplies both the profile specification id, created on first
        /// use, and the value name; without one, both stay null.
        /// </summary>
        private bool ConvertDeviceColorValuesToCxf(IEnumerable<ResolvedColorValue> colorValues, DeviceColorValues cxfDeviceColorValues, IPaletteExportSettings paletteExportSettings)
        {
            int count = 0;

            foreach (ResolvedColorValue cv in colorValues)
            {
                AssertNoLmxError(cxfDeviceColorValues.append_inner_DeviceColorValues());
                inner_DeviceColorValues cxfDeviceColorInnerValues = cxfDeviceColorValues.back_inner_DeviceColorValues();
                string cxfProfileSpecId = null;
                string colorValueName = null;
                if (cv.BridgeToItem != null)
                {
                    cxfProfileSpecId = GetCxfProfileSpecId(cv.BridgeToItem);                    
                    colorValueName = cv.BridgeToItem.Name;
                }
                var colorValue = cv.ColorValue;

                switch (colorValue.ColorSpace)
                {
                    case ColorSpaces.Cmyk:
                        ConvertColorValueCmyk((IColorValueCmyk)colorValue, cxfDeviceColorInnerValues, cxfProfileSpecId, paletteExportSettings);
                        break;
                    case ColorSpaces.CmykPlusN:
                        ConvertColorValueCmykPlusN((IColorValueCmykPlusN)colorValue, cxfDeviceColorInnerValues, cxfProfileSpecId, paletteExportSettings);
                        break;
                    case ColorSpaces.Html:
                        ConvertColorValueHtml((IColorValueHtml)colorValue, cxfDeviceColorInnerValues, colorValueName, paletteExportSettings);
                        break;
                    case ColorSpaces.Rgb:
                        ConvertColorValueRgb((IColorValueRgb)colorValue, cxfDeviceColorInnerValues, cxfProfileSpecId, paletteExportSettings);
                        break;

                    case ColorSpaces.AdobeRGB:   //AdobeRGB
                    case ColorSpaces.Lab:     //Lab
                    case ColorSpaces.Lch:     //Lch
                    case ColorSpaces.Spectral:
                    case ColorSpaces.Srgb:   //Srgb
                    default:  //ColorSpaces.Unknown
                        continue;  //Don't increment count...
                }

                count++;
            }

            return count > 0;
        }

        /// <summary>
        /// Finds the profile local id for a bridge item by reference equality among the items
        /// already in the tracker. On a miss, it generates an id with prefix "ICC", converts the
        /// item into a Profile, and registers both under that id. The next value using this item
        /// then reuses the id, and AddCxfProfileSpecs later emits the Profile once.
        /// </summary>
        private string GetCxfProfileSpecId(INamedBridgeItem bridgeToItem)
        {
            //Reverse-lookup the profile...using object reference...
            IEnumerable<KeyValuePair<string, INamedBridgeItem>> bridgeItems = _localIdTracker.EnumerateObjectsOfType<INamedBridgeItem>();

            foreach (KeyValuePair<string, INamedBridgeItem> bridgeItem in bridgeItems)
            {
                if (bridgeItem.Value == bridgeToItem)
                {
                    return bridgeItem.Key;
                }
            }

            //BridgeToItem is not yet registered with the tracker...so add it to the collection of profile-specs in the tracker
            string localId = _localIdTracker.GenerateNextId("ICC");
            Profile profileSpec = _profileSpecConverter.ConvertToCxfProfileSpecification(bridgeToItem, localId);
            string cxfProfileSpecId = profileSpec.get_Id();
            _localIdTracker.AssociateObjectWithId(cxfProfileSpecId, profileSpec);
            _localIdTracker.AssociateObjectWithId(cxfProfileSpecId, bridgeToItem);
            return cxfProfileSpecId;
        }

        /// <summary>
        /// Writes one CMYK entry; the profile reference is left out when there is no bridge item,
        /// and each ink is rounded to CmykOutputDecimals.
        /// </summary>
        private void ConvertColorValueCmyk(IColorValueCmyk colorValue, inner_DeviceColorValues cxfDeviceColorInnerValues, string cxfProfileSpecId, IPaletteExportSettings paletteExportSettings)
        {
            AssertNoLmxError(cxfDeviceColorInnerValues.append_ColorCMYK());
            ColorCMYK cxfColorValue = cxfDeviceColorInnerValues.back_ColorCMYK();

            //CMYK => COLOR SPECIFICATION, PROFILE SPECIFICATION, CYAN, MAGENTA, YELLOW, BLACK
            string colorSpecIdLocalId = GetCxfColorValueSpecId(colorValue.ColorSpec, paletteExportSettings);

            AssertNoLmxError(cxfColorValue.set_ColorSpecification(colorSpecIdLocalId));
            if (cxfProfileSpecId != null)  //Custom profile could be null, so no profile spec Id
            {
                AssertNoLmxError(cxfColorValue.set_ProfileSpecification(cxfProfileSpecId));
            }
            SetRoundedValue(cxfColorValue.set_Cyan, colorValue.Cyan, CmykOutputDecimals);
            SetRoundedValue(cxfColorValue.set_Magenta, colorValue.Magenta, CmykOutputDecimals);
            SetRoundedValue(cxfColorValue.set_Yellow, colorValue.Yellow, CmykOutputDecimals);
            SetRoundedValue(cxfColorValue.set_Black, colorValue.Black, CmykOutputDecimals);
            AssertObjectIsValid(cxfColorValue.is_occurs_ok());
        }

        /// <summary>
        /// Writes CMYK plus extra channels. Channels from index 5 up to and including ValueCount
        /// become unnamed spot colors. Example: ValueCount 7 gives spot colors for indices 5, 6 and
        /// 7.
        /// </summary>
        private void ConvertColorValueCmykPlusN(IColorValueCmykPlusN colorValue, inner_DeviceColorValues cxfDeviceColorInnerValues, string cxfProfileSpecId, IPaletteExportSettings paletteExportSettings)
        {
            AssertNoLmxError(cxfDeviceColorInnerValues.append_ColorCMYKPlusN());
            ColorCMYKPlusN cxfColorValue = cxfDeviceColorInnerValues.back_ColorCMYKPlusN();

            //CMYKPLUSN => COLOR SPECIFICATION, PROFILE SPECIFICATION, CYAN, MAGENTA, YELLOW, BLACK, SpotColor[]
            string colorSpecIdLocalId = GetCxfColorValueSpecId(colorValue.ColorSpec, paletteExportSettings);

            AssertNoLmxError(cxfColorValue.set_ColorSpecification(colorSpecIdLocalId));
            AssertNoLmxError(cxfColorValue.set_ProfileSpecification(cxfProfileSpecId));
            SetRoundedValue(cxfColorValue.set_Cyan, colorValue.Cyan, CmykOutputDecimals);
            SetRoundedValue(cxfColorValue.set_Magenta, colorValue.Magenta, CmykOutputDecimals);
            SetRoundedValue(cxfColorValue.set_Yellow, colorValue.Yellow, CmykOutputDecimals);
            SetRoundedValue(cxfColorValue.set_Black, colorValue.Black, CmykOutputDecimals);

            //SpotColorType array: Starting at Pana*chromatic Color 7: index=5 as per the CxF docs
            for (int panachromaticIndex = 5; panachromaticIndex <= colorValue.ValueCount; panachromaticIndex++)
            {
                AssertNoLmxError(cxfColorValue.append_SpotColor());
                SpotColorType cxfSpotColor = cxfColorValue.back_SpotColor();
                AssertNoLmxError(cxfSpotColor.set_Name(string.Empty));
                SetRoundedValue(cxfSpotColor.set_Percentage, colorValue.GetColorValue(panachromaticIndex), CmykOutputDecimals);
            }
            AssertObjectIsValid(cxfColorValue.is_occurs_ok());
        }

        /// <summary>
        /// HTML is the one device value that takes a name instead of a profile id.
        /// </summary>
        private void ConvertColorValueHtml(IColorValueHtml colorValue, inner_DeviceColorValues cxfDeviceColorInnerValues, string colorValueName, IPaletteExportSettings paletteExportSettings)
        {
            AssertNoLmxError(cxfDeviceColorInnerValues.append_ColorHTML());
            ColorHTML cxfColorValue = cxfDeviceColorInnerValues.back_ColorHTML();

            //HTML=> COLOR SPECIFICATION, NAME, HTML
            string colorSpecIdLocalId = GetCxfColorValueSpecId(colorValue.ColorSpec, paletteExportSettings);

            AssertNoLmxError(cxfColorValue.set_ColorSpecification(colorSpecIdLocalId));
            if (colorValueName != null) 
            {
                AssertNoLmxError(cxfColorValue.set_Name(colorValueName));
            }
            AssertNoLmxError(cxfColorValue.set_HTML(colorValue.Value));
            AssertObjectIsValid(cxfColorValue.is_occurs_ok());
        }

        /// <summary>
        /// Device RGB passes a null name to the shared code and then always sets the profile
        /// specification.
        /// </summary>
        private void ConvertColorValueRgb(IColorValueRgb colorValue, inner_DeviceColorValues cxfDeviceColorInnerValues, string cxfProfileSpecId, IPaletteExportSettings paletteExportSettings)
        {
            AssertNoLmxError(cxfDeviceColorInnerValues.append_ColorRGB());
            ColorRGB cxfColorValue = cxfDeviceColorInnerValues.back_ColorRGB();
            ConvertColorValueRgbCommon(colorValue, cxfColorValue, null, paletteExportSettings);
            AssertNoLmxError(cxfColorValue.set_ProfileSpecification(cxfProfileSpecId));
            TryAndSet(colorValue.Attributes, ColorValueAttributes.Name, cxfColorValue.set_Name);
            AssertObjectIsValid(cxfColorValue.is_occurs_ok());
        }

        /// <summary>
        /// Delegates to the base class helper, passing this export's ShouldReuseMatchingColorSpec
        /// flag.
        /// </summary>
        private string GetCxfColorValueSpecId(IColorSpec colorSpec, IPaletteExportSettings paletteExportSettings)
        {
            return GetCxfColorValueSpecId(_colorSpecConverter, _localIdTracker, colorSpec, paletteExportSettings.ShouldReuseMatchingColorSpec);
        }

        /// <summary>
        /// Gathers whatever ColorSpecification and Profile objects the tracker holds once the
        /// colors are written, attaching each collection only when it is non-empty.
        /// </summary>
        private void AddCxfSpecs(Resources cxfResources)
        {
            ColorSpecificationCollection cxfColorSpecs = new ColorSpecificationCollection();
            if (AddCxfColorSpecs(cxfColorSpecs))
            {
                AssertObjectIsValid(cxfColorSpecs.is_occurs_ok());
                cxfResources.assign_ColorSpecificationCollection(cxfColorSpecs);
            }

            ProfileCollection cxfProfileSpecs = new ProfileCollection();
            if (AddCxfProfileSpecs(cxfProfileSpecs))
            {
                AssertObjectIsValid(cxfProfileSpecs.is_occurs_ok());
                cxfResources.assign_ProfileCollection(cxfProfileSpecs);
            }
        }

        /// <summary>
        /// Each entry is inserted and then assigned at the same index, so specs keep the tracker's
        /// enumeration order; the result is true when at least one was added.
        /// </summary>
        private bool AddCxfColorSpecs(ColorSpecificationCollection cxfColorSpecs)
        {
            uint colorSpecIndex = 0;
            foreach (KeyValuePair<string, ColorSpecification> cxfColorSpecEntry in _localIdTracker.EnumerateObjectsOfType<ColorSpecification>())
            {
                cxfColorSpecs.insert_ColorSpecification(colorSpecIndex);
                cxfColorSpecs.assign_ColorSpecification(colorSpecIndex++, cxfColorSpecEntry.Value);
            }

            return colorSpecIndex != 0;
        }

        /// <summary>
        /// Same pattern for the profiles registered by GetCxfProfileSpecId.
        /// </summary>
        private bool AddCxfProfileSpecs(ProfileCollection cxfProfileSpecs)
        {
            uint profileSpecIndex = 0;
            foreach (KeyValuePair<string, Profile> cxfProfileSpecEntry in _localIdTracker.EnumerateObjectsOfType<Profile>())
            {
                cxfProfileSpecs.insert_Profile(profileSpecIndex);
                cxfProfileSpecs.assign_Profile(profileSpecIndex++, cxfProfileSpecEntry.Value);
            }

            return profileSpecIndex != 0;
        }

        /// <summary>
        /// Adds a custom resource for each namespace the settings request. Every plugin converter
        /// whose SupportedNamespace equals the namespace produces XML from the palette and the
        /// document built so far; empty output is logged and skipped. CustomResources is attached
        /// only if something was appended.
        /// </summary>
        private void AddCxfCustomResources(IPalette palette, CxF cxfDoc, IPaletteExportSettings convertSettings)
        {
            if (!convertSettings.HasCustomResourceNamespacesToExport)
            {
                return;
            }

            CustomResources cxfCustomResources = new CustomResources();
            foreach (string customResourceNamespace in convertSettings.CustomResourceNamespacesToExport)
            {
                //Find the converter and have it convert this namespace...
                foreach (ICxf3CustomResourceConverter converter in _customResourceConverters)
                {
                    if (converter.SupportedNamespace == customResourceNamespace)
                    {
                        string xml = converter.ConvertToCustomXmlForWrite(palette, cxfDoc);
                        if (string.IsNullOrEmpty(xml))
                        {
                            _logger.DebugFormat("Empty output found for custom CxF output, skipping appending [{0}]", customResourceNamespace);
                            continue;
                        }

                        //Strip off the most common XmlDocDirective so that it's not encoded as Text in the parent Xml doc
                        if (xml.StartsWith(XmlDocDirective))
                        {
                            // Removes everything before the first newline, keeping the newline
                            // itself. Example: "<?xml version="1.0"?>\n<r/>" becomes "\n<r/>". A
                            // declaration with no newline is left in place.
                            int directiveLineEnd = xml.IndexOf("\n");
                            if (directiveLineEnd >= 0)
                            {
                                xml = xml.Remove(0, directiveLineEnd);
                            }
                        }
                        AssertNoLmxError(cxfCustomResources.append_inner_CustomResources());
                        inner_CustomResources cxfCustomResource = cxfCustomResources.back_inner_CustomResources();
                        AssertNoLmxError(cxfCustomResource.set_any(xml));
                        AssertObjectIsValid(cxfCustomResource.is_occurs_ok());
                        AssertObjectIsValid(cxfCustomResources.is_occurs_ok());
                    }
                }
            }

            if (cxfCustomResources.size_inner_CustomResources() > 0)
            {
                cxfDoc.assign_CustomResources(cxfCustomResources);
            }
        }
        #endregion

        #region Static Utility methods

        /// <summary>
        /// Copies the date's fields into a c_datetime. The offset comes from
        /// _dateTimeUtility.OffsetFromUtc, not from the DateTime's Kind. When the offset's hour
        /// part is 0 the date is marked UTC; otherwise hours and minutes are written, so an offset
        /// of +05:30 gives set_offset(5, 30).
        /// </summary>
        private static c_datetime ConvertDotNetDate(DateTime dotNetDate)
        {
            var creationDate = new c_datetime();
            creationDate.set_year(dotNetDate.Year);
            creationDate.set_month((uint)dotNetDate.Month);
            creationDate.set_day((uint)dotNetDate.Day);
            creationDate.set_hours((uint)dotNetDate.Hour);
            creationDate.set_mins((uint)dotNetDate.Minute);
            creationDate.set_secs(dotNetDate.Second);
    
            TimeSpan offset = _dateTimeUtility.OffsetFromUtc;
            if (offset.Hours == 0)
            {
                creationDate.set_is_utc(true);
            }
            else
            {
                creationDate.set_offset(offset.Hours, (uint)offset.Minutes);
            }

            return creationDate;
        }

        /// <summary>
        /// Keys for palette attributes and file-information tag names, shared by reader and writer.
        /// </summary>
        public static class FileInformationAttributes
        {
            public const string Comment = "Comment";
            //The following do not have Attribute support yet in the Bridge
            public const string Creator = "Creator";
            public const string Description = "Description";
            public const string Tags = "Tags";
            public const string LastEdited = "LastEdited";
            public const string AdobeBookId = "AdobeBookId";
        }

        /// <summary>
        /// Keys for per-color attributes set on read and consulted on write.
        /// </summary>
        public static class ColorAttributes
        {
            public const string Comment = "Comment";
            public const string CreationDate = "CreationDate";
            public const string WasGuidMissingInSourceData = "WasGuidMissingInSourceData";
            public const string ObjectType = "ObjectType";
            public const string Tags = "Tags";
            //Fileds available directly in the Bridge:
            public const string Description = "Description";
        }

        /// <summary>
        /// Keys for per-value attributes; MaxRange drives duplicate resolution in AddColorValue.
        /// </summary>
        public static class ColorValueAttributes
        {
            public const string Name = "Name";
            public const string MaxRange = "MaxRange";
            public const string MeasureDate = "MeasureDate";
            public const string Alpha = "Alpha";
            public const string ProfileSpecification = "ProfileSpecification";
        }

        /// <summary>
        /// Units label that marks a Quantity as a tint percentage; it is matched ignoring case on
        /// read and written exactly as it stands.
        /// </summary>
        private static class PhysicalAttributeNames
        {
            public const string TintPercentage = "TINT PERCENT";
        }
        #endregion
    }
}
