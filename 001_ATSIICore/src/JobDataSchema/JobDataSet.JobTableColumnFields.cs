/*
 * Keeps direct references to the nested job table's DataColumn objects in private fields and
 * refreshes them from the table's own column collection by name. The one method walks the fields
 * in declaration order and assigns each from base.Columns, using a string equal to the field name
 * without its "column" prefix. The fields therefore mirror whatever columns the table holds at the
 * moment that method runs. They stay null until it has run, and a name with no matching column
 * leaves its field null rather than raising an error. Once it has run, a column can be reached
 * through its field instead of repeating the string lookup.
 */
namespace JobDataSchema {
    /// <summary>Represents a strongly typed in-memory cache of data.</summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("JobDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class JobDataSet : global::System.Data.DataSet {
        /// <summary>Represents the strongly named DataTable class.</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class JobDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Like every field below, this is written only by InitVars. It is null before that
            /// call, and afterwards holds whatever base.Columns["Name"] returned.
            /// </summary>
            private global::System.Data.DataColumn columnName;
            
            /// <summary>
            /// The field name minus its "column" prefix is exactly the string used in the lookup
            /// for it. That exact match is the only thing tying a field to its column.
            /// </summary>
            private global::System.Data.DataColumn columnPressName;
            
            private global::System.Data.DataColumn columnSheetLength;
            
            /// <summary>
            /// Front paper settings are cached as two separate columns, library name and colour
            /// name. A caller needing both reads two fields, and either can be null on its own if
            /// only one of the columns exists.
            /// </summary>
            private global::System.Data.DataColumn columnPaperReflsLibraryName;
            
            private global::System.Data.DataColumn columnPaperReflsColorName;
            
            /// <summary>
            /// Back-side counterpart of the paper pair above, looked up under its own "Back"
            /// strings. Because the sides are distinct fields, changing one side's lookup string
            /// leaves the other side untouched.
            /// </summary>
            private global::System.Data.DataColumn columnBackPaperReflsLibraryName;
            
            private global::System.Data.DataColumn columnBackPaperReflsColorName;
            
            /// <summary>
            /// Four colour bar columns, front and back, each with a top and a bottom, are cached
            /// one by one. They are separate from the FrontColorBarLocation and
            /// BackColorBarLocation columns cached further down.
            /// </summary>
            private global::System.Data.DataColumn columnFrontColorBarTop;
            
            private global::System.Data.DataColumn columnFrontColorBarBottom;
            
            private global::System.Data.DataColumn columnBackColorBarTop;
            
            private global::System.Data.DataColumn columnBackColorBarBottom;
            
            /// <summary>
            /// Start of 16 numbered Top ink slots, each a LibraryName/ColorName pair, 32 fields in
            /// all. Slot n is reached through the two fields ending in n; for example, slot 5 uses
            /// columnTopLibraryNameInk5 and columnTopColorNameInk5.
            /// </summary>
            private global::System.Data.DataColumn columnTopLibraryNameInk1;
            
            private global::System.Data.DataColumn columnTopColorNameInk1;
            
            private global::System.Data.DataColumn columnTopLibraryNameInk2;
            
            private global::System.Data.DataColumn columnTopColorNameInk2;
            
            private global::System.Data.DataColumn columnTopLibraryNameInk3;
            
            private global::System.Data.DataColumn columnTopColorNameInk3;
            
            private global::System.Data.DataColumn columnTopLibraryNameInk4;
            
            private global::System.Data.DataColumn columnTopColorNameInk4;
            
            private global::System.Data.DataColumn columnTopLibraryNameInk5;
            
            private global::System.Data.DataColumn columnTopColorNameInk5;
            
            private global::System.Data.DataColumn columnTopLibraryNameInk6;
            
            private global::System.Data.DataColumn columnTopColorNameInk6;
            
            private global::System.Data.DataColumn columnTopLibraryNameInk7;
            
            private global::System.Data.DataColumn columnTopColorNameInk7;
            
            private global::System.Data.DataColumn columnTopLibraryNameInk8;
            
            private global::System.Data.DataColumn columnTopColorNameInk8;
            
            /// <summary>
            /// From slot 10 on the suffix has two digits with no zero padding, so the lookup
            /// strings read "TopLibraryNameInk10" and so on. A column named with padding would not
            /// match them.
            /// </summary>
            private global::System.Data.DataColumn columnTopLibraryNameInk9;
            
            private global::System.Data.DataColumn columnTopColorNameInk9;
            
            private global::System.Data.DataColumn columnTopLibraryNameInk10;
            
            private global::System.Data.DataColumn columnTopColorNameInk10;
            
            private global::System.Data.DataColumn columnTopLibraryNameInk11;
            
            private global::System.Data.DataColumn columnTopColorNameInk11;
            
            private global::System.Data.DataColumn columnTopLibraryNameInk12;
            
            private global::System.Data.DataColumn columnTopColorNameInk12;
            
            private global::System.Data.DataColumn columnTopLibraryNameInk13;
            
            private global::System.Data.DataColumn columnTopColorNameInk13;
            
            private global::System.Data.DataColumn columnTopLibraryNameInk14;
            
            private global::System.Data.DataColumn columnTopColorNameInk14;
            
            private global::System.Data.DataColumn columnTopLibraryNameInk15;
            
            private global::System.Data.DataColumn columnTopColorNameInk15;
            
            private global::System.Data.DataColumn columnTopLibraryNameInk16;
            
            /// <summary>
            /// Last Top slot. No field exists for slot 0 or slot 17, so any slot number used to
            /// pick one of these fields has to stay within 1 to 16.
            /// </summary>
            private global::System.Data.DataColumn columnTopColorNameInk16;
            
            /// <summary>
            /// Bottom ink slots follow the Top layout exactly: 16 numbered pairs, 32 fields,
            /// library before colour in each slot, and the same unpadded numbering.
            /// </summary>
            private global::System.Data.DataColumn columnBottomLibraryNameInk1;
            
            private global::System.Data.DataColumn columnBottomColorNameInk1;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk2;
            
            private global::System.Data.DataColumn columnBottomColorNameInk2;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk3;
            
            private global::System.Data.DataColumn columnBottomColorNameInk3;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk4;
            
            private global::System.Data.DataColumn columnBottomColorNameInk4;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk5;
            
            private global::System.Data.DataColumn columnBottomColorNameInk5;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk6;
            
            private global::System.Data.DataColumn columnBottomColorNameInk6;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk7;
            
            private global::System.Data.DataColumn columnBottomColorNameInk7;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk8;
            
            private global::System.Data.DataColumn columnBottomColorNameInk8;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk9;
            
            private global::System.Data.DataColumn columnBottomColorNameInk9;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk10;
            
            private global::System.Data.DataColumn columnBottomColorNameInk10;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk11;
            
            private global::System.Data.DataColumn columnBottomColorNameInk11;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk12;
            
            private global::System.Data.DataColumn columnBottomColorNameInk12;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk13;
            
            private global::System.Data.DataColumn columnBottomColorNameInk13;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk14;
            
            private global::System.Data.DataColumn columnBottomColorNameInk14;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk15;
            
            private global::System.Data.DataColumn columnBottomColorNameInk15;
            
            private global::System.Data.DataColumn columnBottomLibraryNameInk16;
            
            /// <summary>
            /// The Bottom slots also stop at 16, so both sides expose the same number of ink pairs.
            /// </summary>
            private global::System.Data.DataColumn columnBottomColorNameInk16;
            
            /// <summary>
            /// Eighteen JobTag fields, numbered 1 to 18 without padding. Unlike the ink slots, each
            /// tag is a single column, not a pair.
            /// </summary>
            private global::System.Data.DataColumn columnJobTag1;
            
            private global::System.Data.DataColumn columnJobTag2;
            
            private global::System.Data.DataColumn columnJobTag3;
            
            private global::System.Data.DataColumn columnJobTag4;
            
            private global::System.Data.DataColumn columnJobTag5;
            
            private global::System.Data.DataColumn columnJobTag6;
            
            private global::System.Data.DataColumn columnJobTag7;
            
            private global::System.Data.DataColumn columnJobTag8;
            
            private global::System.Data.DataColumn columnJobTag9;
            
            private global::System.Data.DataColumn columnJobTag10;
            
            private global::System.Data.DataColumn columnJobTag11;
            
            private global::System.Data.DataColumn columnJobTag12;
            
            private global::System.Data.DataColumn columnJobTag13;
            
            private global::System.Data.DataColumn columnJobTag14;
            
            private global::System.Data.DataColumn columnJobTag15;
            
            private global::System.Data.DataColumn columnJobTag16;
            
            private global::System.Data.DataColumn columnJobTag17;
            
            /// <summary>
            /// JobTag18 is the highest tag cached. A tag column with a higher number added to the
            /// table would get no field here.
            /// </summary>
            private global::System.Data.DataColumn columnJobTag18;
            
            /// <summary>
            /// Front and back location columns, kept apart from the top and bottom colour bar
            /// columns cached earlier.
            /// </summary>
            private global::System.Data.DataColumn columnFrontColorBarLocation;
            
            private global::System.Data.DataColumn columnBackColorBarLocation;
            
            /// <summary>
            /// These are cached like the rest. Nothing here reads or checks values; only the column
            /// objects are held, and the value for a given job lives in each row.
            /// </summary>
            private global::System.Data.DataColumn columnAssumePaperBeforeFirstPatch;
            
            private global::System.Data.DataColumn columnReStateAllSheetOnOK;
            
            /// <summary>
            /// Each of these three fields only identifies a column of the table. Reading a setting
            /// for a particular job still requires a row, indexed by the field or by name.
            /// </summary>
            private global::System.Data.DataColumn columnIlluminantObserver;
            
            private global::System.Data.DataColumn columnDefaultDeltaECalculation;
            
            private global::System.Data.DataColumn columnDensityStatus;
            
            private global::System.Data.DataColumn columnUseDensityOnlyDuringMakeReady;
            
            private global::System.Data.DataColumn columnMinusPaper;
            
            /// <summary>
            /// CMC, CIE94 and CIE2000 each have an L column and a C column, six fields in all. The
            /// CIE94 and CIE2000 fields are declared L, L, C, C rather than in pairs, which has no
            /// effect because each lookup stands alone.
            /// </summary>
            private global::System.Data.DataColumn columnLDeltaECMC;
            
            private global::System.Data.DataColumn columnCDeltaECMC;
            
            private global::System.Data.DataColumn columnLDeltaECIE94;
            
            private global::System.Data.DataColumn columnLDeltaECIE2000;
            
            private global::System.Data.DataColumn columnCDeltaECIE94;
            
            private global::System.Data.DataColumn columnCDeltaECIE2000;
            
            private global::System.Data.DataColumn columnVerbalColorType;
            
            /// <summary>
            /// CompensationFactorForDotGain is a single column, while the wide tolerance factor is
            /// cached separately per side, in the same way as the paper and colour bar columns.
            /// </summary>
            private global::System.Data.DataColumn columnCompensationFactorForDotGain;
            
            private global::System.Data.DataColumn columnFrontWideTolFactor;
            
            private global::System.Data.DataColumn columnBackWideTolFactor;
            
            /// <summary>
            /// ProfileTargetName stands on its own. The ProfileOptions and ProfileEnv groups that
            /// follow are set apart only by the common prefix in their column names.
            /// </summary>
            private global::System.Data.DataColumn columnProfileTargetName;
            
            /// <summary>
            /// First of seven ProfileOptions fields, running from BlackGenType to TableResolution,
            /// each cached under its full prefixed name.
            /// </summary>
            private global::System.Data.DataColumn columnProfileOptionsBlackGenType;
            
            private global::System.Data.DataColumn columnProfileOptionsBlackGenAmount;
            
            private global::System.Data.DataColumn columnProfileOptionsBlackCurveType;
            
            private global::System.Data.DataColumn columnProfileOptionsBlackInkMax;
            
            private global::System.Data.DataColumn columnProfileOptionsTotalInkMax;
            
            private global::System.Data.DataColumn columnProfileOptionsRenderingIntent;
            
            private global::System.Data.DataColumn columnProfileOptionsTableResolution;
            
            /// <summary>
            /// First of thirteen ProfileEnv fields, covering folder and file names, save switches,
            /// file format, density range settings and the three Dud entries.
            /// </summary>
            private global::System.Data.DataColumn columnProfileEnvProfileFolderName;
            
            private global::System.Data.DataColumn columnProfileEnvMeasuredDataFolderName;
            
            private global::System.Data.DataColumn columnProfileEnvProfileFileName;
            
            /// <summary>
            /// The lookup string must stay exactly "ProfileEnvMeasuedDataFileName", letter for
            /// letter, to match the column. Changing the field suffix, the string or the column
            /// name alone would leave this field null.
            /// </summary>
            private global::System.Data.DataColumn columnProfileEnvMeasuedDataFileName;
            
            private global::System.Data.DataColumn columnProfileEnvSaveProfileFile;
            
            private global::System.Data.DataColumn columnProfileEnvSaveMeasuredData;
            
            private global::System.Data.DataColumn columnProfileEnvFileFormat;
            
            private global::System.Data.DataColumn columnProfileEnvDensityRangeTolerance;
            
            private global::System.Data.DataColumn columnProfileEnvDensityBtnDisabled;
            
            private global::System.Data.DataColumn columnProfileEnvDensityRangeWarning;
            
            /// <summary>
            /// The three ProfileEnvDud columns are cached one by one, with no link between them
            /// beyond their shared prefix.
            /// </summary>
            private global::System.Data.DataColumn columnProfileEnvDudMaxNumber;
            
            private global::System.Data.DataColumn columnProfileEnvDudFixReminder;
            
            private global::System.Data.DataColumn columnProfileEnvDudShowViewer;
            
            /// <summary>
            /// These two are the last fields: 135 are declared in all, and each has exactly one
            /// matching assignment in InitVars.
            /// </summary>
            private global::System.Data.DataColumn columnTrackingGraytintG7NeutralDensity;
            
            private global::System.Data.DataColumn columnCalSpaceType;

            /// <summary>
            /// Refreshes every cached column field from base.Columns by name, one assignment per
            /// field. The string indexer of the column collection returns the existing DataColumn
            /// instance, or null when no column has that name, so a missing column neither throws
            /// nor gets created here. Only the columns present at the moment of the call are
            /// captured; if the collection is later rebuilt or replaced, the fields keep pointing
            /// at the old objects until InitVars runs again. The debugger attribute makes the
            /// debugger step over this method by default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // The lookups only read base.Columns; none adds, removes or configures a column.
                // The table's schema must already contain these names for the fields to come out
                // non-null.
                this.columnName = base.Columns["Name"];
                this.columnPressName = base.Columns["PressName"];
                this.columnSheetLength = base.Columns["SheetLength"];
                this.columnPaperReflsLibraryName = base.Columns["PaperReflsLibraryName"];
                this.columnPaperReflsColorName = base.Columns["PaperReflsColorName"];
                this.columnBackPaperReflsLibraryName = base.Columns["BackPaperReflsLibraryName"];
                this.columnBackPaperReflsColorName = base.Columns["BackPaperReflsColorName"];
                // The colour bar fields are assigned in their declaration order. The result does
                // not depend on that order, since each lookup is independent, but keeping it lets
                // a missing line be spotted against the field list.
                this.columnFrontColorBarTop = base.Columns["FrontColorBarTop"];
                this.columnFrontColorBarBottom = base.Columns["FrontColorBarBottom"];
                this.columnBackColorBarTop = base.Columns["BackColorBarTop"];
                this.columnBackColorBarBottom = base.Columns["BackColorBarBottom"];
                // Top slot pairs are assigned library then colour for each number from 1 to 16. A
                // lookup that misses leaves only its own field null and does not stop the
                // remaining assignments.
                this.columnTopLibraryNameInk1 = base.Columns["TopLibraryNameInk1"];
                this.columnTopColorNameInk1 = base.Columns["TopColorNameInk1"];
                this.columnTopLibraryNameInk2 = base.Columns["TopLibraryNameInk2"];
                this.columnTopColorNameInk2 = base.Columns["TopColorNameInk2"];
                this.columnTopLibraryNameInk3 = base.Columns["TopLibraryNameInk3"];
                this.columnTopColorNameInk3 = base.Columns["TopColorNameInk3"];
                this.columnTopLibraryNameInk4 = base.Columns["TopLibraryNameInk4"];
                this.columnTopColorNameInk4 = base.Columns["TopColorNameInk4"];
                this.columnTopLibraryNameInk5 = base.Columns["TopLibraryNameInk5"];
                this.columnTopColorNameInk5 = base.Columns["TopColorNameInk5"];
                this.columnTopLibraryNameInk6 = base.Columns["TopLibraryNameInk6"];
                this.columnTopColorNameInk6 = base.Columns["TopColorNameInk6"];
                this.columnTopLibraryNameInk7 = base.Columns["TopLibraryNameInk7"];
                this.columnTopColorNameInk7 = base.Columns["TopColorNameInk7"];
                this.columnTopLibraryNameInk8 = base.Columns["TopLibraryNameInk8"];
                this.columnTopColorNameInk8 = base.Columns["TopColorNameInk8"];
                this.columnTopLibraryNameInk9 = base.Columns["TopLibraryNameInk9"];
                this.columnTopColorNameInk9 = base.Columns["TopColorNameInk9"];
                // From slot 10 the literal grows by one character, "TopLibraryNameInk10" against
                // "TopLibraryNameInk9". Both are plain literals, so no formatting or padding takes
                // part.
                this.columnTopLibraryNameInk10 = base.Columns["TopLibraryNameInk10"];
                this.columnTopColorNameInk10 = base.Columns["TopColorNameInk10"];
                this.columnTopLibraryNameInk11 = base.Columns["TopLibraryNameInk11"];
                this.columnTopColorNameInk11 = base.Columns["TopColorNameInk11"];
                this.columnTopLibraryNameInk12 = base.Columns["TopLibraryNameInk12"];
                this.columnTopColorNameInk12 = base.Columns["TopColorNameInk12"];
                this.columnTopLibraryNameInk13 = base.Columns["TopLibraryNameInk13"];
                this.columnTopColorNameInk13 = base.Columns["TopColorNameInk13"];
                this.columnTopLibraryNameInk14 = base.Columns["TopLibraryNameInk14"];
                this.columnTopColorNameInk14 = base.Columns["TopColorNameInk14"];
                this.columnTopLibraryNameInk15 = base.Columns["TopLibraryNameInk15"];
                this.columnTopColorNameInk15 = base.Columns["TopColorNameInk15"];
                // Final Top pair. After this line all 32 Top fields have been overwritten,
                // including ones that already pointed at the right column, because every
                // assignment is unconditional.
                this.columnTopLibraryNameInk16 = base.Columns["TopLibraryNameInk16"];
                this.columnTopColorNameInk16 = base.Columns["TopColorNameInk16"];
                // Bottom pairs repeat the Top sequence with the "Bottom" prefix. The same slot
                // number on each side refers to two different entries in the collection.
                this.columnBottomLibraryNameInk1 = base.Columns["BottomLibraryNameInk1"];
                this.columnBottomColorNameInk1 = base.Columns["BottomColorNameInk1"];
                this.columnBottomLibraryNameInk2 = base.Columns["BottomLibraryNameInk2"];
                this.columnBottomColorNameInk2 = base.Columns["BottomColorNameInk2"];
                this.columnBottomLibraryNameInk3 = base.Columns["BottomLibraryNameInk3"];
                this.columnBottomColorNameInk3 = base.Columns["BottomColorNameInk3"];
                this.columnBottomLibraryNameInk4 = base.Columns["BottomLibraryNameInk4"];
                this.columnBottomColorNameInk4 = base.Columns["BottomColorNameInk4"];
                this.columnBottomLibraryNameInk5 = base.Columns["BottomLibraryNameInk5"];
                this.columnBottomColorNameInk5 = base.Columns["BottomColorNameInk5"];
                this.columnBottomLibraryNameInk6 = base.Columns["BottomLibraryNameInk6"];
                this.columnBottomColorNameInk6 = base.Columns["BottomColorNameInk6"];
                this.columnBottomLibraryNameInk7 = base.Columns["BottomLibraryNameInk7"];
                this.columnBottomColorNameInk7 = base.Columns["BottomColorNameInk7"];
                this.columnBottomLibraryNameInk8 = base.Columns["BottomLibraryNameInk8"];
                this.columnBottomColorNameInk8 = base.Columns["BottomColorNameInk8"];
                this.columnBottomLibraryNameInk9 = base.Columns["BottomLibraryNameInk9"];
                this.columnBottomColorNameInk9 = base.Columns["BottomColorNameInk9"];
                this.columnBottomLibraryNameInk10 = base.Columns["BottomLibraryNameInk10"];
                this.columnBottomColorNameInk10 = base.Columns["BottomColorNameInk10"];
                this.columnBottomLibraryNameInk11 = base.Columns["BottomLibraryNameInk11"];
                this.columnBottomColorNameInk11 = base.Columns["BottomColorNameInk11"];
                this.columnBottomLibraryNameInk12 = base.Columns["BottomLibraryNameInk12"];
                this.columnBottomColorNameInk12 = base.Columns["BottomColorNameInk12"];
                this.columnBottomLibraryNameInk13 = base.Columns["BottomLibraryNameInk13"];
                this.columnBottomColorNameInk13 = base.Columns["BottomColorNameInk13"];
                this.columnBottomLibraryNameInk14 = base.Columns["BottomLibraryNameInk14"];
                this.columnBottomColorNameInk14 = base.Columns["BottomColorNameInk14"];
                this.columnBottomLibraryNameInk15 = base.Columns["BottomLibraryNameInk15"];
                this.columnBottomColorNameInk15 = base.Columns["BottomColorNameInk15"];
                this.columnBottomLibraryNameInk16 = base.Columns["BottomLibraryNameInk16"];
                // After this line all 64 ink fields are set, each pointing at a column or holding
                // null.
                this.columnBottomColorNameInk16 = base.Columns["BottomColorNameInk16"];
                // JobTag lookups run from 1 to 18 in order. If the column collection has not
                // changed, calling InitVars a second time leaves every field pointing at the same
                // objects as before.
                this.columnJobTag1 = base.Columns["JobTag1"];
                this.columnJobTag2 = base.Columns["JobTag2"];
                this.columnJobTag3 = base.Columns["JobTag3"];
                this.columnJobTag4 = base.Columns["JobTag4"];
                this.columnJobTag5 = base.Columns["JobTag5"];
                this.columnJobTag6 = base.Columns["JobTag6"];
                this.columnJobTag7 = base.Columns["JobTag7"];
                this.columnJobTag8 = base.Columns["JobTag8"];
                this.columnJobTag9 = base.Columns["JobTag9"];
                this.columnJobTag10 = base.Columns["JobTag10"];
                this.columnJobTag11 = base.Columns["JobTag11"];
                this.columnJobTag12 = base.Columns["JobTag12"];
                this.columnJobTag13 = base.Columns["JobTag13"];
                this.columnJobTag14 = base.Columns["JobTag14"];
                this.columnJobTag15 = base.Columns["JobTag15"];
                this.columnJobTag16 = base.Columns["JobTag16"];
                this.columnJobTag17 = base.Columns["JobTag17"];
                // Last tag lookup. Any JobTag column above 18 in the table stays reachable only by
                // a direct name lookup.
                this.columnJobTag18 = base.Columns["JobTag18"];
                // Location columns are looked up after the tags. A column renamed in the schema
                // without updating its string here would silently turn its field into null.
                this.columnFrontColorBarLocation = base.Columns["FrontColorBarLocation"];
                this.columnBackColorBarLocation = base.Columns["BackColorBarLocation"];
                this.columnAssumePaperBeforeFirstPatch = base.Columns["AssumePaperBeforeFirstPatch"];
                this.columnReStateAllSheetOnOK = base.Columns["ReStateAllSheetOnOK"];
                // None of these three lookups depends on another, so a null result for one leaves
                // the others unaffected.
                this.columnIlluminantObserver = base.Columns["IlluminantObserver"];
                this.columnDefaultDeltaECalculation = base.Columns["DefaultDeltaECalculation"];
                this.columnDensityStatus = base.Columns["DensityStatus"];
                this.columnUseDensityOnlyDuringMakeReady = base.Columns["UseDensityOnlyDuringMakeReady"];
                this.columnMinusPaper = base.Columns["MinusPaper"];
                // The six delta lookups follow the declaration order, L, L, C, C for the CIE94 and
                // CIE2000 names. Each field still receives only the column whose name matches its
                // own suffix.
                this.columnLDeltaECMC = base.Columns["LDeltaECMC"];
                this.columnCDeltaECMC = base.Columns["CDeltaECMC"];
                this.columnLDeltaECIE94 = base.Columns["LDeltaECIE94"];
                this.columnLDeltaECIE2000 = base.Columns["LDeltaECIE2000"];
                this.columnCDeltaECIE94 = base.Columns["CDeltaECIE94"];
                this.columnCDeltaECIE2000 = base.Columns["CDeltaECIE2000"];
                this.columnVerbalColorType = base.Columns["VerbalColorType"];
                // Dot gain and the two wide tolerance factors are fetched separately; the front
                // and back factors are never derived from one another here.
                this.columnCompensationFactorForDotGain = base.Columns["CompensationFactorForDotGain"];
                this.columnFrontWideTolFactor = base.Columns["FrontWideTolFactor"];
                this.columnBackWideTolFactor = base.Columns["BackWideTolFactor"];
                // Profile lookups start with the target name and continue through the seven
                // ProfileOptions strings, in the same order as their fields.
                this.columnProfileTargetName = base.Columns["ProfileTargetName"];
                this.columnProfileOptionsBlackGenType = base.Columns["ProfileOptionsBlackGenType"];
                this.columnProfileOptionsBlackGenAmount = base.Columns["ProfileOptionsBlackGenAmount"];
                this.columnProfileOptionsBlackCurveType = base.Columns["ProfileOptionsBlackCurveType"];
                this.columnProfileOptionsBlackInkMax = base.Columns["ProfileOptionsBlackInkMax"];
                this.columnProfileOptionsTotalInkMax = base.Columns["ProfileOptionsTotalInkMax"];
                this.columnProfileOptionsRenderingIntent = base.Columns["ProfileOptionsRenderingIntent"];
                this.columnProfileOptionsTableResolution = base.Columns["ProfileOptionsTableResolution"];
                // ProfileEnv lookups, 13 in all, end with the three Dud entries. Every string
                // repeats its field's suffix exactly.
                this.columnProfileEnvProfileFolderName = base.Columns["ProfileEnvProfileFolderName"];
                this.columnProfileEnvMeasuredDataFolderName = base.Columns["ProfileEnvMeasuredDataFolderName"];
                this.columnProfileEnvProfileFileName = base.Columns["ProfileEnvProfileFileName"];
                // This literal has to stay identical to the field suffix and to the column's name.
                // The neighbouring folder lookup uses a different string, so neither can be
                // written from the other.
                this.columnProfileEnvMeasuedDataFileName = base.Columns["ProfileEnvMeasuedDataFileName"];
                this.columnProfileEnvSaveProfileFile = base.Columns["ProfileEnvSaveProfileFile"];
                this.columnProfileEnvSaveMeasuredData = base.Columns["ProfileEnvSaveMeasuredData"];
                this.columnProfileEnvFileFormat = base.Columns["ProfileEnvFileFormat"];
                this.columnProfileEnvDensityRangeTolerance = base.Columns["ProfileEnvDensityRangeTolerance"];
                this.columnProfileEnvDensityBtnDisabled = base.Columns["ProfileEnvDensityBtnDisabled"];
                this.columnProfileEnvDensityRangeWarning = base.Columns["ProfileEnvDensityRangeWarning"];
                // The Dud lookups are the last of the ProfileEnv group. A miss on any of them
                // leaves just that field null.
                this.columnProfileEnvDudMaxNumber = base.Columns["ProfileEnvDudMaxNumber"];
                this.columnProfileEnvDudFixReminder = base.Columns["ProfileEnvDudFixReminder"];
                this.columnProfileEnvDudShowViewer = base.Columns["ProfileEnvDudShowViewer"];
                // Next to last lookup; it follows the same by-name rule as all the lines before
                // it.
                this.columnTrackingGraytintG7NeutralDensity = base.Columns["TrackingGraytintG7NeutralDensity"];
                // Final lookup. When the method returns, each of the 135 fields refers either to
                // the column found under its name at that moment or to null.
                this.columnCalSpaceType = base.Columns["CalSpaceType"];
            }
        }
    }
}
#pragma warning restore 1591
