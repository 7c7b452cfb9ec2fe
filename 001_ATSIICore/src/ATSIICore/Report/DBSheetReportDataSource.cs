using System;
using System.Text;
using System.Xml;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using ATSIICore.Sheets;
using ATSIICore.Util;
using ATSIICore.TargetTolerance;

using AlraLio.Utility;
using AlraLio.Utility.DB;
using AlraLio.Collections;
using AlraLio.Utility.Calculators;
using AlraLio.Localization;

using CIELABCOORD = AlraLio.ColorEnumerations.ColorStructs.CIELABCOORD;

namespace ATSIICore.Report
{
    /// <summary>
    /// Builds the SheetReport XML for one side of one sheet: a header, then one Color element per
    /// ink, each holding one Computation per reported attribute, with one Zone element per zone
    /// number.
    /// </summary>
    public class DBSheetReportDataSource
    {
        private readonly XmlDocument _xmlDocument;
        private readonly SqlConnection _connection;
        protected RetargetContext RetargetContext;
        private readonly ReportDBHelper _reportDBHelper;
        private readonly DBJobInformationDataSource _dbJobInformationDataSource;
        private IDeltaEParameters _deParams;
        private readonly ColorCalculator _colorCalculator;
        private readonly ToleranceStatusEvaluator _toleranceStatusEvaluator;
        private readonly IResourceBundle _resources;

        /// <summary>
        /// The connection must already be open, because readers are executed on it directly.
        /// resources is not null-checked, so a null bundle only fails later, at the first
        /// translated label.
        /// </summary>
        public DBSheetReportDataSource(SqlConnection connection, XmlDocument xmlDocument, RetargetContext retargetContext, IResourceBundle resources)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (xmlDocument == null)
            {
                throw new ArgumentNullException("xmlDocument");
            }

            if (retargetContext == null)
            {
                throw new ArgumentNullException("retargetContext");
            }

            if (connection.State != ConnectionState.Open)
            {
                throw new ArgumentException("A connection must be opened first before using the database.");
            }

            _connection = connection;
            _xmlDocument = xmlDocument;
            RetargetContext = retargetContext;
            _resources = resources;

            // These helpers share this instance's connection and retarget context, so they live
            // exactly as long as this object.
            _dbJobInformationDataSource = new DBJobInformationDataSource(_connection);
            _colorCalculator = new ColorCalculator();
            _toleranceStatusEvaluator = new ToleranceStatusEvaluator();

            _reportDBHelper = new ReportDBHelper(RetargetContext);
        }

        // This is here so that most of the tests can be run without StrongNaming tricks to make a mock.
        protected DBSheetReportDataSource()
        {
        }

        /// <summary>
        /// This routine assumes the SqlConnection passed in is open.
        /// </summary>
        /// <param name="iJobID">Job object</param>
        /// <param name="bIsFront">Which side of the jobto view (Top = true, Bottom = false)</param>
        /// <param name="iSheetNumber">The sheet number of the selected Job to view.</param>
        /// <param name="setAttTypes">List of Attributes that need to be reported</param>
        /// <param name="bActualMode">true - show actual values; false - show differences</param>
        /// <returns>XmlElement with a Root of SheetReport</returns>
        public virtual XmlElement Generate(int iJobID, bool bIsFront, int iSheetNumber, Set setAttTypes, bool bActualMode)
        {
            // The job's delta E parameters drive both which delta E attribute counts as the
            // default and how it is recalculated below. They must be loaded before any row is
            // read.
            IJobInformationRow jobInformation = _dbJobInformationDataSource.ReadJobInformationRow(iJobID, bIsFront);
            _deParams = jobInformation.IDEParams;

            // first row is the SheetReport
            XmlElement xmlRoot = CreateAndPopulateRootElement(bIsFront, jobInformation.IsPolarized, iSheetNumber, setAttTypes);

            // The zone range is read with its own reader, which is closed before the main report
            // reader is opened, so only one reader is open on the connection at a time.
            int iMinPrintedZone;
            int iMaxPrintedZone;
            GetMinMaxPrintedZones(iJobID, bIsFront, iSheetNumber, out iMinPrintedZone, out iMaxPrintedZone);

            SqlDataReader reader = null;

            try
            {
                AttributeToFieldMapper attributeToFieldMapper = new AttributeToFieldMapper();
                reader = GetDataFromDatabase(iJobID, bIsFront, iSheetNumber, setAttTypes, attributeToFieldMapper);

                // Rows are grouped by color name as they stream in. A color's block is complete
                // only when the name changes, so rows of one color must arrive next to each other.
                // If a name shows up again later, it gets a second Color element.
                string strLastColor = "";
                string strLastColorGroupName = "";

                bool bFirstRow = true;
                XmlElement xmlColorsRoot = null;

                int iColorNameOrdinal = reader.GetOrdinal("coName");
                int iColorGroupNameOrdinal = reader.GetOrdinal("cogrName");
                int iZoneNumberOrdinal = reader.GetOrdinal("zoNumber");
                int iCotTypeNameOrdinal = reader.GetOrdinal("cotType");
                int iIwOnTargetOrdinal = reader.GetOrdinal("iwIsSelectedForMakeOK");

                // Get a list of all database columns that exist
                Hashtable hashDbFieldOrdinals = attributeToFieldMapper.CreateFieldOrdinalHash(setAttTypes, reader);

                // for each color we will have a hash with key of EAttributeType, value of ZoneData
                Hashtable hashColorEAttributeToData = new Hashtable();

                // Only this one delta E type is reported. Every other delta E attribute in the
                // requested set is skipped further down.
                EAttributeType eEAttributeTypeDefault = AttributeTracker.GetAttributeTypeForDeltaECalculation(_deParams.GetDefaultDeltaECalculation());

                // This stays false until the first row has been seen. It lets the first name
                // change record the color without writing an empty Color element for the initial
                // "".
                bool bPrimedForNewColor = false;

                // This moves the reader onto the first row, or throws the localized message when
                // there is none. That is why the loop below is a do/while: the first row is
                // already current.
                SqlDataReaderHelper.AttemptToReadData(reader, ResourceBundleATSIICore.GetResourceBundle().GetString("Cannot generate report because the selected sheet does not exist or has no scan data."));

                do
                {
                    // The header fields (job, project, date, state, memo) are taken from the first
                    // row only. The stored procedure is expected to repeat them on every row.
                    if (bFirstRow)
                    {
                        xmlColorsRoot = ExtractSheetReportInformationAndColorsRoot(xmlRoot, reader, bActualMode, iMinPrintedZone, iMaxPrintedZone);
                        bFirstRow = false;
                    }

                    // First check to see if we have a new color
                    string strNewColor = reader.GetString(iColorNameOrdinal);
                    string strNewColorGroupName = reader.GetString(iColorGroupNameOrdinal);

                    // This makes sure we're not going to create a color element if this is the first row of data
                    if (strLastColor != strNewColor)
                    {
                        if (!bPrimedForNewColor)
                        {
                            bPrimedForNewColor = true;
                            strLastColor = strNewColor;
                            strLastColorGroupName = strNewColorGroupName;
                        }
                        else
                        {
                            // The previous color is finished, so its gathered zone data is written
                            // out before the table is cleared for the new color.
                            CreateColorElement(strLastColor, strLastColorGroupName, xmlColorsRoot, hashColorEAttributeToData, iMinPrintedZone);

                            // Now wipe out the old color data
                            hashColorEAttributeToData.Clear();

                            // Now set the new color to the last one
                            strLastColor = strNewColor;
                            strLastColorGroupName = strNewColorGroupName;
                        }
                    }

                    // At this point, strLastColor is set to the color we want to extract data for

                    foreach (EAttributeType eType in setAttTypes)
                    {
                        switch (eType)
                        {
                            // The individual L*, a* and b* columns are only inputs to the delta E
                            // recalculation and never get their own Computation.
                            case EAttributeType.ATTRIBUTE_L:
                            case EAttributeType.ATTRIBUTE_A:
                            case EAttributeType.ATTRIBUTE_B:
                                // Some L*a*b* reports will include columns for the
                                // default das L, a, and b, instead of da. These columns should
                                // be ignored.
                                break;

                            default:
                                {
                                    // Skip over Da attributes that are not the default Da.  ("da" is the
                                    // "FALLBACK" attribute that the database code knows.)
                                    // The Attribute table in the database contains a row for every type of da that is possible.
                                    // The reporting code should only report on the default Da.
                                    // The problem is that reporting doesn't know whatever the default is so we need to identify the selected
                                    // da and than SKIP over those attributes which are also das but are not the default
                                    if (AttributeTracker.IsDeltaEAttributeType(eType) && (eType != eEAttributeTypeDefault))
                                        continue;

                                    // If the current Attribute does not exist within the database table, move on
                                    // Make sure that the table does in fact have data if they are requesting to see a delta E report (Issue 3264)
                                    if ((eType == eEAttributeTypeDefault) || reader.GetValue((int)hashDbFieldOrdinals[attributeToFieldMapper.GetActualFieldName(eType)]) != DBNull.Value)
                                    {
                                        double dActualRow;
                                        double dTarget;

                                        // We are specifically looking for the default DA here and using the delta calculations from Issue 4356. (The delta 
                                        // E is calculated here, not in the database.)
                                        if (eType == eEAttributeTypeDefault)
                                        {
                                            // A zone with no L* value produces no delta E entry.
                                            // That zone then appears with only its number in the
                                            // output.
                                            if (reader.GetValue((int)hashDbFieldOrdinals[attributeToFieldMapper.GetActualFieldName(EAttributeType.ATTRIBUTE_L)]) == DBNull.Value)
                                                continue; // we just ignore this if the data is not there.  Issue 3453

                                            // Recompute the delta on the fly for the report.
                                            CIELABCOORD coordStatus = new CIELABCOORD(Convert.ToDouble(reader.GetValue((int)hashDbFieldOrdinals[attributeToFieldMapper.GetActualFieldName(EAttributeType.ATTRIBUTE_L)])),
                                                        Convert.ToDouble(reader.GetValue((int)hashDbFieldOrdinals[attributeToFieldMapper.GetActualFieldName(EAttributeType.ATTRIBUTE_A)])),
                                                        Convert.ToDouble(reader.GetValue((int)hashDbFieldOrdinals[attributeToFieldMapper.GetActualFieldName(EAttributeType.ATTRIBUTE_B)])));
                                            // Each target channel comes from the helper, which
                                            // picks between the OK-target and plain-target columns
                                            // using the type and selection columns. All six target
                                            // columns, and the L/a/b actual columns, must be among
                                            // the mapped ordinals, or the unboxing cast throws.
                                            CIELABCOORD coordTarget = new CIELABCOORD(_reportDBHelper.GetTarget(reader, (int)hashDbFieldOrdinals[attributeToFieldMapper.GetOkTargetFieldName(EAttributeType.ATTRIBUTE_L)],
                                                        (int)hashDbFieldOrdinals[attributeToFieldMapper.GetTargetFieldName(EAttributeType.ATTRIBUTE_L)], iCotTypeNameOrdinal, iIwOnTargetOrdinal),
                                                        _reportDBHelper.GetTarget(reader, (int)hashDbFieldOrdinals[attributeToFieldMapper.GetOkTargetFieldName(EAttributeType.ATTRIBUTE_A)],
                                                        (int)hashDbFieldOrdinals[attributeToFieldMapper.GetTargetFieldName(EAttributeType.ATTRIBUTE_A)], iCotTypeNameOrdinal, iIwOnTargetOrdinal),
                                                        _reportDBHelper.GetTarget(reader, (int)hashDbFieldOrdinals[attributeToFieldMapper.GetOkTargetFieldName(EAttributeType.ATTRIBUTE_B)],
                                                        (int)hashDbFieldOrdinals[attributeToFieldMapper.GetTargetFieldName(EAttributeType.ATTRIBUTE_B)], iCotTypeNameOrdinal, iIwOnTargetOrdinal));

                                            // The target is 0, so Difference equals the delta E
                                            // itself. For example, a delta E of 2.346 is shown as
                                            // Actual 2.35 and Difference 2.35.
                                            dTarget = 0;
                                            dActualRow = _colorCalculator.GetDeltaE(coordStatus, coordTarget, _deParams);
                                        }
                                        else
                                        {
                                            Object data = reader.GetValue((int)hashDbFieldOrdinals[attributeToFieldMapper.GetActualFieldName(eType)]);

                                            // DBNulls should be converted to NaN values
                                            dActualRow = double.NaN;

                                            if (!(data is DBNull))
                                            {
                                                dActualRow = Convert.ToDouble(data);
                                            }

                                            // Look to see if there is an o/k target column.
                                            dTarget = _reportDBHelper.GetTarget(reader, (int)hashDbFieldOrdinals[attributeToFieldMapper.GetOkTargetFieldName(eType)],
                                                                                 (int)hashDbFieldOrdinals[attributeToFieldMapper.GetTargetFieldName(eType)], iCotTypeNameOrdinal, iIwOnTargetOrdinal);
                                        }
                                        // The tolerance columns are converted without a null
                                        // check, so every reported attribute needs non-null
                                        // control and action tolerance columns.
                                        double dControlTolerance = Convert.ToDouble(reader.GetValue((int)hashDbFieldOrdinals[attributeToFieldMapper.GetControlToleranceFieldName(eType)]));
                                        double dActionTolerance = Convert.ToDouble(reader.GetValue((int)hashDbFieldOrdinals[attributeToFieldMapper.GetActionToleranceFieldName(eType)]));
                                        // Each row covers the zones up to and including this zone
                                        // number. Zones between the previous row's zone and this
                                        // one are filled in as blank Zone elements when the color
                                        // is written.
                                        int iZoneRow = reader.GetInt32(iZoneNumberOrdinal); // this is the end of the Print Zone
                                        ZoneData currentZoneData = new ZoneData(iZoneRow, dActualRow, dTarget, dControlTolerance, dActionTolerance);
                                        // Entries are added in row order, so each attribute's list
                                        // is only ascending by zone if the rows arrive sorted by
                                        // zone within a color.
                                        if (!hashColorEAttributeToData.Contains(eType))
                                        {
                                            hashColorEAttributeToData.Add(eType, new ArrayList());
                                        }
                                        ArrayList zoneData = (ArrayList)hashColorEAttributeToData[eType];
                                        zoneData.Add(currentZoneData);
                                    }
                                }

                                break;
                        }
                    }
                }
                    // We got our last row
                while (reader.Read());

                // Call the function to publish the last data
                CreateColorElement(strLastColor, strLastColorGroupName, xmlColorsRoot, hashColorEAttributeToData, iMinPrintedZone);

                // Clean it up for the final time.
                hashColorEAttributeToData.Clear();
            }
            finally
            {
                CloseReader(reader);
            }

            return xmlRoot;
        }

        /// <summary>
        /// Both values stay -1 when the procedure returns no row. If it returns several rows, the
        /// last row wins.
        /// </summary>
        private void GetMinMaxPrintedZones(int iJobId, bool bIsFront, int iSheetNumber, out int iMinPrintedZone, out int iMaxPrintedZone)
        {
            iMinPrintedZone = -1;
            iMaxPrintedZone = -1;

            SqlDataReader minMaxReader = null;

            try
            {
                minMaxReader = GetMinMaxPrintedZonesReader(iJobId, bIsFront, iSheetNumber);

                while (minMaxReader.Read())
                {
                    iMinPrintedZone = minMaxReader.GetInt32(minMaxReader.GetOrdinal("MinZoneNumber"));
                    iMaxPrintedZone = minMaxReader.GetInt32(minMaxReader.GetOrdinal("MaxZoneNumber"));
                }
            }
            finally
            {
                CloseReader(minMaxReader);
            }
        }

        private SqlDataReader GetMinMaxPrintedZonesReader(int iJobId, bool bIsFront, int iSheetNumber)
        {
            SqlCommand query = new SqlCommand("sp_ZoneSelectMinMax", _connection);
            query.CommandType = CommandType.StoredProcedure;
            query.Parameters.AddWithValue("@jbID", iJobId);
            // The flag is sent as 0 or 1.
            query.Parameters.AddWithValue("@pssIsFront", Convert.ToInt32(bIsFront));
            query.Parameters.AddWithValue("@snNumber", iSheetNumber);
            return query.ExecuteReader();
        }

        private static void CloseReader(IDataReader reader)
        {
            if (reader != null)
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Adds the current color's data to the XmlDocument
        /// </summary>
        /// <param name="strLastColor">Name of the color we are reporting about</param>
        /// <param name="strLastColorGroupName">Color library in which the color was found, if it was from a library at print-time</param>
        /// <param name="xmlColorsRoot">Root of the Xml element</param>
        /// <param name="hashEAttributeToZoneData">A hash with key of EAttributeType with value of ZoneData.
        /// The ZoneData has the information gathered for each zone, about the attribute, for each row of data.</param>
        /// <param name="iMinPrintedZone">The left most zone printed (the far left zone)</param>
        private void CreateColorElement(string strLastColor, string strLastColorGroupName, XmlNode xmlColorsRoot, IDictionary hashEAttributeToZoneData, int iMinPrintedZone)
        {
            // At this point we have filled our structures with the color
            // data and optionally the lib data
            XmlElement xmlColor = _xmlDocument.CreateElement("Color");
            xmlColor.AppendChild(MakeTextElement("Name", strLastColor)); // Color Name
            xmlColor.AppendChild(MakeTextElement("LibraryName", strLastColorGroupName));
            xmlColor.AppendChild(CreateValueElement("Key_text", _resources.GetTranslatedString("Key")));

            xmlColorsRoot.AppendChild(xmlColor);

            // Now we need to loop through all the computations and create an element for each one
            // Now create a Collection of the keys (we need to sort them)
            ICollection keys = hashEAttributeToZoneData.Keys;
            ArrayList sortedKeys = new ArrayList(keys);
            // Computations are ordered by the enum value of EAttributeType, not by the order in
            // the request or in the table.
            sortedKeys.Sort();
            foreach (EAttributeType eType in sortedKeys)
            {
                // first create a Computation element for this color
                XmlElement xmlComputation = _xmlDocument.CreateElement("Computation");
                xmlComputation.AppendChild(MakeTextElement("AttributeName", ResourceBundleEAttributeType.GetResourceBundle().GetString(eType)));
                xmlColor.AppendChild(xmlComputation);
                ArrayList arrayZoneData = (ArrayList)hashEAttributeToZoneData[eType];

                // Zone numbering starts at the first printed zone. For example, with a first zone
                // of 1 and data rows for zones 3 and 5, this emits zones 1, 2 and 3, with data on
                // 3, then 4 and 5, with data on 5.
                int lastZoneRow = iMinPrintedZone - 1;

                for (int i = 0; i < arrayZoneData.Count; i++)
                {
                    ZoneData zoneData = (ZoneData)arrayZoneData[i];
                    int iZoneRow = zoneData.ZoneRow;
                    double dTarget = zoneData.Target;
                    double dActualRow = zoneData.ActualRow;
                    double dControlTolerance = zoneData.ControlTolerance;
                    double dActionTolerance = zoneData.ActionTolerance;

                    // A zone number not greater than the previous one produces no elements, so
                    // out-of-order or duplicate zones are dropped.
                    for (int iColumn = lastZoneRow + 1; iColumn <= iZoneRow; iColumn++)
                    {
                        PublishZoneInformation(xmlComputation, iZoneRow, dTarget, iColumn, dActualRow, dControlTolerance, dActionTolerance);
                    }

                    lastZoneRow = iZoneRow;
                }
            }
        }

        private void PublishZoneInformation(XmlNode xmlComputation, int iZoneRow, double dTarget, int i, double dActualRow, double dControlTolerance, double dActionTolerance)
        {
            XmlElement xmlZone = _xmlDocument.CreateElement("Zone");
            xmlComputation.AppendChild(xmlZone);

            // Add the zone number
            xmlZone.AppendChild(MakeTextElement("Number", (i).ToString()));

            // Only the zone the row actually belongs to gets values. The earlier filler zones
            // carry just their number.
            if (i == iZoneRow) // This was just added when we switched from h2o to .Net stored procs and data readers.
            {
                PublishZoneInformation(dTarget, xmlZone, dActualRow, dControlTolerance, dActionTolerance);
            }
        }

        private void PublishZoneInformation(double dTarget, XmlNode xmlZone, double dActualRow, double dControlTolerance, double dActionTolerance)
        {
            // Add the target value
            xmlZone.AppendChild(MakeTextElement("Target", dTarget.ToString()));

            // Add the actual and difference between that and the target if it's not a NaN
            if (!double.IsNaN(dActualRow)) // Otherwise, we won't try to access it.
            {
                xmlZone.AppendChild(MakeTextElement("Actual", string.Format("{0:f2}", dActualRow)));

                // Add the difference, too...
                double dDifference = MathEx.Round(dActualRow - dTarget, 2);
                // XMLize it.
                xmlZone.AppendChild(MakeTextElement("Difference", string.Format("{0:f2}", dDifference)));

                // Only the control tolerance decides this flag. The action tolerance is written
                // out but not evaluated.
                xmlZone.AppendChild(MakeTextElement("IsOutOfTolerance", _toleranceStatusEvaluator.IsStatusControlExceeded(dDifference, dControlTolerance).ToString()));
            }

            // Add the control and action tolerances
            xmlZone.AppendChild(MakeTextElement("ControlTolerance", dControlTolerance.ToString()));
            xmlZone.AppendChild(MakeTextElement("ActionTolerance", dActionTolerance.ToString()));
        }

        private static string GetSheetTypeString(IDataRecord dataReader)
        {
            return ResourceBundleATSIICore.GetResourceBundle().GetString(((ESheetState)dataReader.GetInt32(dataReader.GetOrdinal("shState"))).ToString());
        }

        private static string GetSheetMemo(IDataRecord dataReader)
        {
            int memoOrd = dataReader.GetOrdinal("shMemo");
            if (!dataReader.IsDBNull(memoOrd))
            {
                return dataReader.GetString(memoOrd);
            }
            else
            {
                return string.Empty;
            }
        }

        private static string GetCalibrationStandardString(IDataRecord reader)
        {
            int ordinal = reader.GetOrdinal("pjCalSpaceType");
            // A null calibration column is reported as the legacy calibration space.
            AlraLio.ColorEnumerations.ECalSpaceType type = AlraLio.ColorEnumerations.CalSpaceTypeUtility.GetLegacyCalSpace();
            if (!reader.IsDBNull(ordinal))
            {
                type = (AlraLio.ColorEnumerations.ECalSpaceType)reader.GetByte(ordinal);
            }
            return CalibrationSpaceTypeStrings.GetCalSpaceDescription(type);
        }

        /// <summary>
        /// This is called once, with the first data row. It also creates the Colors container that
        /// every later color is appended to.
        /// </summary>
        private XmlElement ExtractSheetReportInformationAndColorsRoot(XmlNode xmlRoot, IDataRecord dataReader, bool bActualMode, int iMinPrintedZone, int iMaxPrintedZone)
        {
            xmlRoot.AppendChild(CreateValueElement("JobName_text", _resources.GetTranslatedString("JobName")));
            xmlRoot.AppendChild(MakeTextElement("JobName", dataReader.GetString(dataReader.GetOrdinal("jbName"))));
            xmlRoot.AppendChild(CreateValueElement("ProjectName_text", _resources.GetTranslatedString("ProjectName")));
            xmlRoot.AppendChild(MakeTextElement("Project", dataReader.GetString(dataReader.GetOrdinal("pjName"))));
            xmlRoot.AppendChild(CreateValueElement("CalibrationStandard_text", _resources.GetTranslatedString("CalibrationStandard")));
            xmlRoot.AppendChild(MakeTextElement("CalibrationStandard", GetCalibrationStandardString(dataReader)));
            xmlRoot.AppendChild(MakeTextElement("MinPrintedZone", iMinPrintedZone.ToString()));
            xmlRoot.AppendChild(MakeTextElement("MaxPrintedZone", iMaxPrintedZone.ToString()));
            xmlRoot.AppendChild(CreateValueElement("SheetDateTime_text", _resources.GetTranslatedString("SheetDateTime")));
            xmlRoot.AppendChild(MakeTextElement("DateTime", dataReader.GetDateTime(dataReader.GetOrdinal("shScanningDateTime")).ToString()));
            xmlRoot.AppendChild(CreateValueElement("SheetState_text", _resources.GetTranslatedString("SheetState")));
            xmlRoot.AppendChild(MakeTextElement("State", GetSheetTypeString(dataReader)));
            xmlRoot.AppendChild(CreateValueElement("SheetMemo_text", _resources.GetTranslatedString("SheetMemo")));
            xmlRoot.AppendChild(MakeTextElement("Memo", GetSheetMemo(dataReader)));
            xmlRoot.AppendChild(CreateValueElement("DataDisplayed_text", _resources.GetTranslatedString("DataDisplayed")));
            xmlRoot.AppendChild(CreateValueElement("Actual_text", _resources.GetTranslatedString("Actual")));
            xmlRoot.AppendChild(CreateValueElement("Difference_text", _resources.GetTranslatedString("Difference")));
            xmlRoot.AppendChild(MakeTextElement("ActualMode", bActualMode.ToString()));

            // create the colors root element while we are here
            XmlElement xmlColorsRoot = _xmlDocument.CreateElement("Colors");
            xmlRoot.AppendChild(xmlColorsRoot);
            return xmlColorsRoot;
        }

        private XmlElement CreateAndPopulateRootElement(bool bIsFront, bool bIsPolarized, int iSheetNumber, ICollection setAttTypes)
        {
            XmlElement xmlRoot = _xmlDocument.CreateElement("SheetReport");
            xmlRoot.AppendChild(CreateValueElement("SheetReport_text", _resources.GetTranslatedString("SheetReport")));
            xmlRoot.AppendChild(CreateValueElement("SheetSummaryReport_text", _resources.GetTranslatedString("SheetSummaryReport")));
            xmlRoot.AppendChild(CreateValueElement("JobSide_text", _resources.GetTranslatedString("JobSide")));
            xmlRoot.AppendChild(MakeTextElement("IsFront", GetJobSideString(bIsFront)));
            xmlRoot.AppendChild(CreateValueElement("PolarizedDensity_text", _resources.GetTranslatedString("PolarizedDensity")));
            xmlRoot.AppendChild(MakeTextElement("PolarizationStatus", GetPolarizedString(bIsPolarized)));
            xmlRoot.AppendChild(CreateValueElement("SheetNumber_text", _resources.GetTranslatedString("SheetNumber")));
            xmlRoot.AppendChild(MakeTextElement("SheetNumber", iSheetNumber.ToString()));
            // This is the comma-separated, localized list of every requested attribute, including
            // ones later skipped per row.
            xmlRoot.AppendChild(MakeTextElement("Computation", GetComputation(setAttTypes)));
            return xmlRoot;
        }

        private static string GetPolarizedString(bool bIsPolarized)
        {
            if (bIsPolarized)
            {
                return ResourceBundleATSIICore.GetResourceBundle().GetString("Yes");
            }
            else
            {
                return ResourceBundleATSIICore.GetResourceBundle().GetString("No");
            }
        }

        private static string GetJobSideString(bool bIsFront)
        {
            if (bIsFront)
            {
                return ResourceBundleATSIICore.GetResourceBundle().GetString("Top");
            }
            else
            {
                return ResourceBundleATSIICore.GetResourceBundle().GetString("Bottom");
            }
        }

        private static string GetComputation(ICollection setAttTypes)
        {
            IEnumerator enumerator = setAttTypes.GetEnumerator();
            StringBuilder sbComputations = new StringBuilder();

            int i = 0;
            while (enumerator.MoveNext())
            {
                // Null entries are skipped, but the separator check counts against the whole
                // collection's size. When nulls are present, the text can end with ", ".
                if (enumerator.Current != null)
                {
                    sbComputations.Append(ResourceBundleEAttributeType.GetResourceBundle().GetString((EAttributeType)enumerator.Current));
                    if (i + 1 < setAttTypes.Count)
                    {
                        sbComputations.Append(", ");
                    }
                    i++;
                }
            }

            return sbComputations.ToString();
        }

        private XmlElement MakeTextElement(string strElementName, string strElementValue)
        {
            XmlElement xmlElement = _xmlDocument.CreateElement(strElementName);
            xmlElement.AppendChild(_xmlDocument.CreateTextNode(strElementValue));
            return xmlElement;
        }

        private SqlDataReader GetDataFromDatabase(int ijbID, bool bIsFront, int iSheetNumber, Set setAttTypes, AttributeToFieldMapper attributeToFieldMapper)
        {
            SqlCommand query = new SqlCommand("sp_SheetReport", _connection);
            query.CommandType = CommandType.StoredProcedure;
            // The timeout is in seconds.
            query.CommandTimeout = 600; // 10 minutes
            query.Parameters.Add("@jbID", SqlDbType.Int).Value = ijbID;
            query.Parameters.Add("@pssISFront", SqlDbType.Bit).Value = bIsFront ? 1 : 0;
            query.Parameters.Add("@snNumber", SqlDbType.Int).Value = iSheetNumber;
            ReportHelper reportHelper = new ReportHelper(attributeToFieldMapper);
            string strSelectAttributes = reportHelper.GetSelectQueryByAttributeType(setAttTypes);
            // The select and where fragments are built from the attribute set by the same mapper
            // whose field names are used to look up ordinals, so the two must stay in step.
            query.Parameters.Add("@strSelectAttributes", SqlDbType.NVarChar).Value = strSelectAttributes;
            string strWhereAttributes = reportHelper.GetWhereQueryByAttributeType(setAttTypes);
            query.Parameters.Add("@strWhereAttributes", SqlDbType.NVarChar).Value = strWhereAttributes;
            return query.ExecuteReader();
        }

        private XmlElement CreateValueElement(string elementName, string value)
        {
            XmlElement element = _xmlDocument.CreateElement(elementName);
            element.AppendChild(_xmlDocument.CreateTextNode(value));
            return element;
        }

        /// <summary>
        /// This class holds the information we need to process for each attribute so we
        /// can write it to the XmlDoc for the report.
        /// </summary>
        private class ZoneData
        {
            // These are const
            private readonly int _zoneRow;
            private readonly double _actualRow;
            private readonly double _target;
            private readonly double _controlTolerance;
            private readonly double _actionTolerance;

            // The accessors do not change the const values.
            public int ZoneRow
            {
                get { return _zoneRow; }
            }

            public double ActualRow
            {
                get { return _actualRow; }
            }

            public double Target
            {
                get { return _target; }
            }

            public double ControlTolerance
            {
                get { return _controlTolerance; }
            }

            public double ActionTolerance
            {
                get { return _actionTolerance; }
            }

            public ZoneData(int iZoneRow, double dActualRow, double dTarget, double dControlTolerance, double dActionTolerance)
            {
                _zoneRow = iZoneRow;
                _actualRow = dActualRow;
                _target = dTarget;
                _controlTolerance = dControlTolerance;
                _actionTolerance = dActionTolerance;
            }
        }
    }
}
