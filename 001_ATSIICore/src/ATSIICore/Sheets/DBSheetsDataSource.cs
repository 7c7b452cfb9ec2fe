/*
 * Stores print-sheet measurements and sheet state in SQL Server through stored procedures, all run
 * on the one connection this instance holds. Most public operations come in pairs: one begins its
 * own transaction on that connection, calls the overload that takes a SqlTransaction, then
 * commits, or rolls back and rethrows on any exception; the other overload joins a transaction the
 * caller already owns. Sheet side IDs come from ATSIIUtility.GetCurrentSheetSideID, using the job
 * info and either a front/back flag or a sheet side object. Inserting a sheet writes the sheet row
 * and then, for each zone present, a zone row, its measured patches and per-color zone averages.
 * Each patch first gets a color-data row, whose ID links it. Those commands are prepared once per
 * sheet and rebound for every row, and generated IDs are read back from the @RetVal parameter
 * after each command runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;

using AlraLio.ColorEnumerations;
using AlraLio.Help;
using AlraLio.Utility.Calculators;
using ColorBar;

using ATSIICore.Jobs;

namespace ATSIICore.Sheets
{
    /// <summary>
    /// Implements the three sheet data-source interfaces over a single SqlConnection. The virtual
    /// members (sheet modes, deleting by number, zone averages, OK sheet updates) are the points a
    /// derived class can override.
    /// </summary>
    public class DBSheetsDataSource : IDBSheetsDataSource, ISheetsDataSource, IOKSheetDataSource
    {
        /// <summary>
        /// Timeout handed to DBDataSourceHelper for the heavier commands: sheet, zone, patch,
        /// color-data and average inserts, and the spectral-data removal. Commands built without it
        /// get whatever the helper uses by default.
        /// </summary>
        const int SHEETS_COMMAND_TIMEOUT = 300;

        /// <summary>
        /// Every command in this class runs on this connection. It must be open before the
        /// transaction-owning overloads call BeginTransaction, and SqlClient allows only one
        /// pending transaction on it at a time.
        /// </summary>
        readonly SqlConnection m_connection;

        internal DBSheetsDataSource(SqlConnection connection)
        {
            // A null connection is rejected here, so no other member needs to check m_connection.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            m_connection = connection;
        }

        /// <summary>
        /// Resolves the sheet side from the front/back flag and sends the new sheet number to
        /// sp_SheetNumberUpdate inside the caller's transaction. Nothing is committed here.
        /// </summary>
        public void UpdateSheetNumbers(SqlTransaction trans, IJobInfo jobInfo, bool bIsFront, int iSheetNumber)
        {
            int iSheetSideID = ATSIIUtility.GetCurrentSheetSideID(jobInfo, bIsFront);

            SqlCommand sqlCmd = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_SheetNumberUpdate");
            sqlCmd.Transaction = trans;

            sqlCmd.Parameters.AddWithValue("@ssID", iSheetSideID);
            sqlCmd.Parameters.AddWithValue("@snNumber", iSheetNumber);

            sqlCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Wraps the transactional overload in its own transaction. The bare throw after Rollback
        /// rethrows the original exception with its stack unchanged.
        /// </summary>
        public void UpdateSheetNumbers(IJobInfo jobInfo, bool bIsFront, int iSheetNumber)
        {
            SqlTransaction transaction = m_connection.BeginTransaction();

            try
            {
                UpdateSheetNumbers(transaction, jobInfo, bIsFront, iSheetNumber);
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Same begin, delegate, commit-or-rollback pattern as UpdateSheetNumbers, for the side's
        /// make-ready flag.
        /// </summary>
        public void UpdateIsMakeReadyMode(IJobInfo jobInfo, bool bIsInMakeReadyMode, IJobSheetSide sheetSide)
        {
            SqlTransaction transaction = m_connection.BeginTransaction();

            try
            {
                UpdateIsMakeReadyMode(jobInfo, bIsInMakeReadyMode, sheetSide, transaction);
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Checks both arguments before any lookup, so a null throws ArgumentNullException naming
        /// it and no command is created.
        /// </summary>
        public void UpdateIsMakeReadyMode(IJobInfo jobInfo, bool bIsInMakeReadyMode, IJobSheetSide sheetSide, SqlTransaction trans)
        {
            if (jobInfo == null)
            {
                throw new ArgumentNullException("jobInfo");
            }
            if (sheetSide == null)
            {
                throw new ArgumentNullException("sheetSide");
            }

            int iSheetSideID = ATSIIUtility.GetCurrentSheetSideID(jobInfo, sheetSide);

            UpdateIsMakeReadyMode(iSheetSideID, bIsInMakeReadyMode, trans);
        }

        /// <summary>
        /// Worker that takes an already resolved side ID. AddImportedOKSheet also calls it
        /// directly, passing true.
        /// </summary>
        void UpdateIsMakeReadyMode(int iSheetSideID, bool bIsInMakeReadyMode, SqlTransaction trans)
        {
            SqlCommand sqlCmd = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_SetCurrentMode");
            sqlCmd.Transaction = trans;

            sqlCmd.Parameters.AddWithValue("@ssID", iSheetSideID);
            sqlCmd.Parameters.AddWithValue("@ssIsInMakeReadyMode", bIsInMakeReadyMode);

            sqlCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Resolves the side ID once, then rewrites the stored state of every sheet in the list
        /// within the caller's transaction.
        /// </summary>
        public void SetSheetModes(SqlTransaction trans, IJobInfo jobInfo, IJobSheetSide sheetSide, ArrayList sheets)
        {
            int iSheetSideID = ATSIIUtility.GetCurrentSheetSideID(jobInfo, sheetSide);
            SetSheetModesInDB(trans, iSheetSideID, sheets);
        }

        public void SetSheetModes(IJobInfo jobInfo, IJobSheetSide sheetSide, ArrayList sheets)
        {
            SqlTransaction transaction = m_connection.BeginTransaction();
            try
            {
                SetSheetModes(transaction, jobInfo, sheetSide, sheets);
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Sheet numbers are 1-based list positions: sheets[0] is written as sheet 1, and sheets[2]
        /// as sheet 3. Every element must be a Sheet or the cast throws InvalidCastException. An
        /// empty list sends no command.
        /// </summary>
        protected virtual void SetSheetModesInDB(SqlTransaction sqlTrans, int iSheetSideID, ArrayList sheets)
        {
            for (int i = 0; i < sheets.Count; i++)
            {
                SetSheetModeInDB(sqlTrans, iSheetSideID, ((Sheet)sheets[i]).GetState(), i + 1);
            }
        }

        /// <summary>
        /// One sp_SetSheetMode call per sheet. The state enum is sent as its integer value.
        /// </summary>
        public virtual void SetSheetModeInDB(SqlTransaction sqlTrans, int iSheetSideID, ESheetState sheetState, int iSheetNumber)
        {
            SqlCommand cmd = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_SetSheetMode");
            cmd.Transaction = sqlTrans;

            cmd.Parameters.AddWithValue("@ssID", iSheetSideID);
            cmd.Parameters.AddWithValue("@snNumber", iSheetNumber);
            cmd.Parameters.AddWithValue("@shState", (int)sheetState);

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes a single sheet row by its database ID through sp_SheetDeleteByID, rather than by
        /// side and sheet number.
        /// </summary>
        public void DeleteSheet(SqlTransaction trans, int iJobID, int iSheetID)
        {
            SqlCommand cmd;
            cmd = PrepareDeleteSheetByID(trans, iJobID, iSheetID);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Resolves the side ID, then calls the protected overload that deletes by job ID, side ID
        /// and sheet number.
        /// </summary>
        public void DeleteSheet(SqlTransaction trans, IJobInfo jobInfo, IJobSheetSide sheetSide, int iSheetNumber)
        {
            int iSheetSideID = ATSIIUtility.GetCurrentSheetSideID(jobInfo, sheetSide);
            DeleteSheet(trans, jobInfo.GetJobID(), iSheetSideID, iSheetNumber);
        }

        public void DeleteSheet(IJobInfo jobInfo, IJobSheetSide sheetSide, int iSheetNumber)
        {
            SqlTransaction transaction = m_connection.BeginTransaction();

            try
            {
                DeleteSheet(transaction, jobInfo, sheetSide, iSheetNumber);
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Virtual step that runs the prepared sp_SheetDelete command in the given transaction.
        /// </summary>
        protected virtual void DeleteSheet(SqlTransaction sqlTrans, int iJobID, int iSheetSideID, int iSheetNumber)
        {
            SqlCommand cmd = PrepareDeleteSheet(sqlTrans, iJobID, iSheetSideID, iSheetNumber);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Binds job ID, side ID and sheet number, then prepares the command. The caller executes
        /// it exactly once.
        /// </summary>
        SqlCommand PrepareDeleteSheet(SqlTransaction sqlTrans, int iJobID, int iSheetSideID, int iSheetNumber)
        {
            SqlCommand cmd = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_SheetDelete");
            cmd.Transaction = sqlTrans;

            cmd.Parameters.AddWithValue("@jbID", iJobID);
            cmd.Parameters.AddWithValue("@ssID", iSheetSideID);
            cmd.Parameters.AddWithValue("@snNumber", iSheetNumber);

            cmd.Prepare();

            return cmd;
        }

        /// <summary>
        /// Checks all three arguments, then, in one transaction, inserts the sheet row, all its
        /// zone data and the job's current sheet number. It returns the new sheet ID. Zones are
        /// stored with the reflectance flag false, so no reflectance parameters are built or bound
        /// for this sheet.
        /// </summary>
        public int AddSheet(IJobInfo jobInfo, IJobSheetSide sheetSide, Sheet sheet, int iSheetNumber)
        {
            if (sheet == null)
            {
                throw new ArgumentNullException("sheet");
            }

            if (jobInfo == null)
            {
                throw new ArgumentNullException("jobInfo");
            }

            if (sheetSide == null)
            {
                throw new ArgumentNullException("sheetSide");
            }

            // Job and side IDs are resolved before BeginTransaction, so an exception here leaves
            // no transaction pending on the connection.
            int jobId = jobInfo.GetJobID();
            int sheetSideId = ATSIIUtility.GetCurrentSheetSideID(jobInfo, sheetSide);

            SqlTransaction sqlTrans = m_connection.BeginTransaction();

            int result;

            try
            {
                // This helper receives the transaction directly, so the command needs no separate
                // Transaction assignment.
                SqlCommand cmd = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_connection, "sp_SheetsInsert", sqlTrans, SHEETS_COMMAND_TIMEOUT);

                cmd.Parameters.AddWithValue("@ssID", sheetSideId);
                cmd.Parameters.AddWithValue("@snNumber", iSheetNumber);
                cmd.Parameters.AddWithValue("@shState", sheet.GetState());
                cmd.Parameters.AddWithValue("@shScanningDateTime", sheet.CreationTime);
                cmd.Parameters.AddWithValue("@shIsEmpty", sheet.IsEmpty());

                DBDataSourceHelper.AddRetValParamToCommand(cmd);

                cmd.ExecuteNonQuery();

                // The new sheet's ID becomes the parent key for every zone and patch row below,
                // and it is also the value returned.
                result = (int)cmd.Parameters["@RetVal"].Value;

                // Each inserted patch's color-data row also receives the job's calibration space
                // type.
                AddZones(sqlTrans, jobId, sheet, result, false, jobInfo.GetCalibrationSpaceType());

                // The job's current sheet number becomes the number just inserted, in the same
                // transaction, so the sheet row and the counter commit or roll back together.
                UpdateCurrentSheetNum(sqlTrans, jobId, iSheetNumber);

                sqlTrans.Commit();
            }
            catch (Exception ex)
            {
                // The exception is written to the console before the rollback. The bare throw then
                // passes the original on to the caller.
                Console.WriteLine(ex);
                sqlTrans.Rollback();

                throw;
            }

            return result;
        }

        /// <summary>
        /// Records iCurrentSheetNum as the job's current sheet through sp_UpdateCurrentSheetNum,
        /// within the given transaction.
        /// </summary>
        protected void UpdateCurrentSheetNum(SqlTransaction sqlTrans, int iJobID, int iCurrentSheetNum)
        {
            SqlCommand sqlJobLastSheetInsert;
            sqlJobLastSheetInsert = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_connection, "sp_UpdateCurrentSheetNum", sqlTrans, SHEETS_COMMAND_TIMEOUT);
            sqlJobLastSheetInsert.Parameters.AddWithValue("@jbID", iJobID);
            sqlJobLastSheetInsert.Parameters.AddWithValue("@jbCurrentSheetNum", iCurrentSheetNum);
            sqlJobLastSheetInsert.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes every present zone of the sheet under iSheetID, together with its patches, color
        /// data and averages. The four commands are built and prepared once here and reused for
        /// every row.
        /// </summary>
        protected void AddZones(SqlTransaction sqlTrans, int iJobID, Sheet sheet, int iSheetID, bool bStoreRefls, ECalSpaceType jobCalSpaceType)
        {
            // Reflectances are stored only when requested and the sheet reports them available.
            // Clearing the flag means PrepareColorData adds no reflectance parameters and
            // AddColorData binds none.
            if (bStoreRefls && !sheet.IsReflsAvailable())
            {
                bStoreRefls = false;
            }
            
            SqlCommand cmdZone = PrepareZone(sqlTrans, true);
            SqlCommand cmdZoneAvg = PrepareAddZoneAverages(sqlTrans);
            SqlCommand cmdMeasuredPatches = PrepareAddMeasuredPatches(sqlTrans);
            SqlCommand cmdColorData = PrepareColorData(sqlTrans, bStoreRefls);

            // Zone numbers run from 1 up to GetMaxPrintedZone inclusive, and absent zones are
            // skipped. For example, a maximum of 4 with zone 3 missing writes zones 1, 2 and 4.
            for (int iZoneNum = 1; iZoneNum <= sheet.GetMaxPrintedZone(); iZoneNum++)
            {
                if (sheet.ZoneExists(iZoneNum))
                {
                    ColorBar.MeasuredColorBarSegment[] mCGSegment = sheet.GetZone(iZoneNum);
                    // A zone that exists but yields a null segment array is skipped too, so it
                    // gets no zone row and no averages.
                    if (mCGSegment != null)
                    {
                        int iZoneID = AddZone(cmdZone, cmdMeasuredPatches, cmdColorData, mCGSegment, iSheetID, iZoneNum, bStoreRefls);
                        // Averages are looked up by zone number but stored under the zone ID just
                        // returned. sheet.ZoneAverages must not be null, or AddZoneAverages throws
                        // after the zone row has already been inserted.
                        AddZoneAverages(cmdZoneAvg, iJobID, iZoneID, iZoneNum, sheet.ZoneAverages, jobCalSpaceType);
                    }
                }
            }
        }

        protected SqlCommand PrepareZone(SqlTransaction sqlTrans, bool bInsertZone)
        {
            SqlCommand cmdZone;
            if (bInsertZone)
            {
                cmdZone = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_connection, "sp_ZonesInsert", sqlTrans, SHEETS_COMMAND_TIMEOUT);
            }
            else
            {
                cmdZone = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_connection, "sp_GetZoneIDBySheetIDZoneNumber", sqlTrans, SHEETS_COMMAND_TIMEOUT);
            }

            // Types are declared without values so the command can be prepared now and rebound for
            // each zone.
            cmdZone.Parameters.Add("@zoshID", System.Data.SqlDbType.Int);
            cmdZone.Parameters.Add("@zoNumber", System.Data.SqlDbType.Int);
            DBDataSourceHelper.AddRetValParamToCommand(cmdZone);
            cmdZone.Prepare();

            return cmdZone;
        }

        /// <summary>
        /// Inserts the zone row and then the patches of each non-null segment. The segment's array
        /// index is stored as its color bar location: for segments [A, null, B], A's patches get
        /// location 0 and B's get 2, because the null is skipped without shifting indices.
        /// </summary>
        protected int AddZone(SqlCommand cmdZone, SqlCommand cmdMeasuredPatches, SqlCommand cmdColorData,
                              ColorBar.MeasuredColorBarSegment[] cgSegment, int iSheetID, int iZoneNumber, bool bStoreRefls)
        {
            cmdZone.Parameters["@zoshID"].Value = iSheetID;
            cmdZone.Parameters["@zoNumber"].Value = iZoneNumber;
            cmdZone.ExecuteNonQuery();
            int iZoneID = (int)cmdZone.Parameters["@RetVal"].Value;

            for (int iPos = 0; iPos < cgSegment.Length; iPos++)
            {
                if (cgSegment[iPos] != null)
                {
                    AddMeasuredPatches(cmdMeasuredPatches, cmdColorData, cgSegment[iPos], iSheetID, iPos, iZoneID, bStoreRefls);
                }
            }

            return iZoneID;
        }

        /// <summary>
        /// Builds the patch insert once, with typed, unbound parameters. AddMeasuredPatches fills
        /// all eight of them for every patch.
        /// </summary>
        protected SqlCommand PrepareAddMeasuredPatches(SqlTransaction sqlTrans)
        {
            SqlCommand cmd;
            cmd = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_connection, "sp_MeasuredPatchesInsert", sqlTrans, SHEETS_COMMAND_TIMEOUT);

            cmd.Parameters.Add("@shID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@mpchZoID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@mpchWidth", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@mpchLocationFromBeginSheet", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@mpchIsDud", System.Data.SqlDbType.Bit);
            cmd.Parameters.Add("@mpchcodID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@mpchNumber", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@cbLocation", System.Data.SqlDbType.Int);

            DBDataSourceHelper.AddRetValParamToCommand(cmd);

            cmd.Prepare();
            return cmd;
        }

        void AddMeasuredPatches(SqlCommand cmdMP, SqlCommand cmdColorData,
            ColorBar.IMeasuredColorBarSegment cbSeg, int iSheetID, int iCBLocation, int iZoneID, bool bStoreRefls)
        {
            for (int index = 0; index < cbSeg.Count; index++)
            {
                ColorBar.PatchMeasured cg;
                cg = (ColorBar.PatchMeasured)cbSeg[index];

                int iColorDataID = AddColorData(cg.MeasuredColorData, cmdColorData, bStoreRefls);

                cmdMP.Parameters["@shID"].Value = iSheetID;
                cmdMP.Parameters["@mpchZoID"].Value = iZoneID;
                // Width and start position are doubles converted to decimal. Convert.ToDecimal
                // throws OverflowException for NaN, infinity or values beyond decimal's range.
                cmdMP.Parameters["@mpchWidth"].Value = Convert.ToDecimal(cg.MeasuredWidth);
                cmdMP.Parameters["@mpchLocationFromBeginSheet"].Value = Convert.ToDecimal(cg.MeasuredLeftmostStartPos);
                cmdMP.Parameters["@mpchIsDud"].Value = cg.IsDud;
                cmdMP.Parameters["@mpchcodID"].Value = iColorDataID;
                cmdMP.Parameters["@mpchNumber"].Value = cg.PatchNumber;
                // Every parameter is reassigned on each pass, so no value from the previous patch
                // carries into this row.
                cmdMP.Parameters["@cbLocation"].Value = iCBLocation;

                cmdMP.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The reflectance parameters exist only when bStoreRefls is true. AddZones passes the same
        /// flag here and to AddColorData, so parameters that exist are also the ones that get
        /// bound.
        /// </summary>
        protected SqlCommand PrepareColorData(SqlTransaction sqlTrans, bool bStoreRefls)
        {
            SqlCommand cmd;
            cmd = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_connection, "sp_ColorDataInsert", sqlTrans, SHEETS_COMMAND_TIMEOUT);

            cmd.Parameters.Add("@codIllumObs", System.Data.SqlDbType.TinyInt);
            cmd.Parameters.Add("@codL", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@codA", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@codB", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@codDensityStatus", System.Data.SqlDbType.TinyInt);
            cmd.Parameters.Add("@codDensityV", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@codDensityC", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@codDensityM", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@codDensityY", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@codCalSpaceType", System.Data.SqlDbType.TinyInt);

            if (bStoreRefls)
            {
                DBDataSourceHelper.InitReflsParamsToParams(cmd.Parameters);
            }

            DBDataSourceHelper.AddRetValParamToCommand(cmd);

            cmd.Prepare();
            return cmd;
        }

        static int AddColorData(ColorData cdMeasured, SqlCommand cmdColorData, bool bStoreRefls)
        {
            if (ApplicationOptions.IsDensityOnly())
            {
                cmdColorData.Parameters["@codIllumObs"].Value = DBNull.Value;
                cmdColorData.Parameters["@codL"].Value = DBNull.Value;
                cmdColorData.Parameters["@codA"].Value = DBNull.Value;
                cmdColorData.Parameters["@codB"].Value = DBNull.Value;
            }
            else
            {
                if (bStoreRefls)
                {
                    DBDataSourceHelper.UpdateReflsParamToParams(cmdColorData.Parameters, cdMeasured.GetRefls());
                }
                cmdColorData.Parameters["@codIllumObs"].Value = cdMeasured.GetIllumOBS();
                cmdColorData.Parameters["@codL"].Value = GetTruncatedValue(cdMeasured.GetLab().L);
                cmdColorData.Parameters["@codA"].Value = GetTruncatedValue(cdMeasured.GetLab().a);
                cmdColorData.Parameters["@codB"].Value = GetTruncatedValue(cdMeasured.GetLab().b);
            }
            cmdColorData.Parameters["@codDensityStatus"].Value = cdMeasured.GetDensityStatus();
            cmdColorData.Parameters["@codDensityV"].Value = GetTruncatedValue(cdMeasured.GetDensity().v);
            cmdColorData.Parameters["@codDensityC"].Value = GetTruncatedValue(cdMeasured.GetDensity().c);
            cmdColorData.Parameters["@codDensityM"].Value = GetTruncatedValue(cdMeasured.GetDensity().m);
            cmdColorData.Parameters["@codDensityY"].Value = GetTruncatedValue(cdMeasured.GetDensity().y);
            cmdColorData.Parameters["@codCalSpaceType"].Value = cdMeasured.GetCalibrationSpaceType();
            cmdColorData.ExecuteNonQuery();

            return (int)cmdColorData.Parameters["@RetVal"].Value;
        }

        /// <summary>
        /// Passes the value through MathEx.TruncateWithMultiplier with multiplier 10000, then
        /// converts it to decimal for the Decimal parameters. Convert.ToDecimal throws
        /// OverflowException on NaN or infinity.
        /// </summary>
        static decimal GetTruncatedValue(double dValue)
        {
            double newDValue = MathEx.TruncateWithMultiplier(dValue, 10000);
            return Convert.ToDecimal(newDValue);
        }

        /// <summary>
        /// Prepares the zone-average insert: one row per color per zone, with one column per
        /// attribute. The transaction is assigned after creation, since this helper overload does
        /// not take one.
        /// </summary>
        protected SqlCommand PrepareAddZoneAverages(SqlTransaction sqlTrans)
        {
            SqlCommand cmd;
            cmd = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_ZoneAveragesInsert", SHEETS_COMMAND_TIMEOUT);
            cmd.Transaction = sqlTrans;

            cmd.Parameters.Add("@jbID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@coName", System.Data.SqlDbType.NVarChar);
            cmd.Parameters.Add("@cogrName", System.Data.SqlDbType.NVarChar);
            cmd.Parameters.Add("@zazoID", System.Data.SqlDbType.Int);
            cmd.Parameters.Add("@zaDensity", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@zaDotGain", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@zaTrapping", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@zaPrintContrast", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@zaHueError", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@zaGrayBalance", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@zaGrayness", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@zaBrightness", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@zaL", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@zaA", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@zaB", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@zaG7NeutralDensity", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@zaG7DeltaEAB", System.Data.SqlDbType.Decimal);
            cmd.Parameters.Add("@zaG7NeutralTintDensity", System.Data.SqlDbType.Decimal);
			cmd.Parameters.Add("@zaCalSpaceType", System.Data.SqlDbType.TinyInt);

            cmd.Prepare();
            return cmd;
        }

        /// <summary>
        /// Writes one average row per color for a zone. If ZoneAverages has no entry for the zone
        /// number, it writes nothing. Attribute keys are first grouped by color. For keys (Cyan,
        /// Density), (Cyan, DotGain) and (Magenta, Density), it sends two rows: Cyan with density
        /// and dot gain set, and Magenta with only density set.
        /// </summary>
        protected virtual void AddZoneAverages(SqlCommand cmdZoneAvg, int iJobID, int iZoneID, int iZoneNumber, ZoneAverages zoneAverages, ECalSpaceType calSpaceType)
        {
            if (zoneAverages == null)
            {
                throw new ArgumentNullException("zoneAverages");
            }
            if (!zoneAverages.HasZoneNumber(iZoneNumber))
            {
                return;
            }
            IDictionary<TColorKeyAndEAttribute, AverageCalculatedValue> zoneAveragesOfZone = zoneAverages.GetHashtableForZoneNumber(iZoneNumber);

            // Groups the zone's (color, attribute) keys by color. Each color's list keeps
            // attributes in the order the keys were enumerated.
            IDictionary<ColorKey, ICollection<EAttributeType>> dictZoneAvgs = new Dictionary<ColorKey, ICollection<EAttributeType>>();
            foreach (TColorKeyAndEAttribute zoneAverageKey in zoneAveragesOfZone.Keys)
            {
                ColorKey ck = zoneAverageKey.ColorKey;
                if (!dictZoneAvgs.ContainsKey(ck))
                {
                    dictZoneAvgs[ck] = new List<EAttributeType>();
                }
                (dictZoneAvgs[ck]).Add(zoneAverageKey.AttrType);
            }

            foreach (ColorKey ck in dictZoneAvgs.Keys)
            {
                cmdZoneAvg.Parameters["@jbID"].Value = iJobID;
                cmdZoneAvg.Parameters["@coName"].Value = ck.ColorName;
                cmdZoneAvg.Parameters["@cogrName"].Value = ck.GroupName;
                cmdZoneAvg.Parameters["@zazoID"].Value = iZoneID;

                // All attribute columns are reset to NULL for each color. The command is reused
                // across colors and zones, so without this reset a value from the previous row
                // would be written again.
                cmdZoneAvg.Parameters["@zaDensity"].Value = DBNull.Value;
                cmdZoneAvg.Parameters["@zaDotGain"].Value = DBNull.Value;
                cmdZoneAvg.Parameters["@zaTrapping"].Value = DBNull.Value;
                cmdZoneAvg.Parameters["@zaPrintContrast"].Value = DBNull.Value;
                cmdZoneAvg.Parameters["@zaHueError"].Value = DBNull.Value;
                cmdZoneAvg.Parameters["@zaGrayBalance"].Value = DBNull.Value;
                cmdZoneAvg.Parameters["@zaGrayness"].Value = DBNull.Value;
                cmdZoneAvg.Parameters["@zaBrightness"].Value = DBNull.Value;
                cmdZoneAvg.Parameters["@zaL"].Value = DBNull.Value;
                cmdZoneAvg.Parameters["@zaA"].Value = DBNull.Value;
                cmdZoneAvg.Parameters["@zaB"].Value = DBNull.Value;
                cmdZoneAvg.Parameters["@zaG7NeutralDensity"].Value = DBNull.Value;
                cmdZoneAvg.Parameters["@zaG7DeltaEAB"].Value = DBNull.Value;
                cmdZoneAvg.Parameters["@zaG7NeutralTintDensity"].Value = DBNull.Value;
                // The calibration space column takes the job-level value passed in, the same for
                // every color.
                cmdZoneAvg.Parameters["@zaCalSpaceType"].Value = calSpaceType;

                foreach (EAttributeType eAttr in dictZoneAvgs[ck])
                {
                    // Rebuilds the composite key from color and attribute to fetch the value. A
                    // null value leaves that attribute's column NULL.
                    TColorKeyAndEAttribute zoneAvgKey = new TColorKeyAndEAttribute(ck, eAttr);
                    AverageCalculatedValue att = zoneAveragesOfZone[zoneAvgKey];
                    if (att != null)
                    {
                        switch (eAttr)
                        {
                        // Color at equivalent density is accepted but sets no column, so it avoids
                        // the default case's exception.
                        case EAttributeType.ATTRIBUTE_COLOR_AT_EQUIVALENT_DENSITY:
                            break;
                        case EAttributeType.ATTRIBUTE_DENSITY:
                            cmdZoneAvg.Parameters["@zaDensity"].Value = Convert.ToDecimal(att.ActualValue.DValue1);
                            break;
                        case EAttributeType.ATTRIBUTE_DOT_GAIN:
                            cmdZoneAvg.Parameters["@zaDotGain"].Value = Convert.ToDecimal(att.ActualValue.DValue1);
                            break;
                        case EAttributeType.ATTRIBUTE_TRAPPING:
                            cmdZoneAvg.Parameters["@zaTrapping"].Value = Convert.ToDecimal(att.ActualValue.DValue1);
                            break;
                        case EAttributeType.ATTRIBUTE_PRINT_CONTRAST:
                            cmdZoneAvg.Parameters["@zaPrintContrast"].Value = Convert.ToDecimal(att.ActualValue.DValue1);
                            break;
                        case EAttributeType.ATTRIBUTE_HUE_ERROR:
                            cmdZoneAvg.Parameters["@zaHueError"].Value = Convert.ToDecimal(att.ActualValue.DValue1);
                            break;
                        case EAttributeType.ATTRIBUTE_GRAY_BALANCE:
                            cmdZoneAvg.Parameters["@zaGrayBalance"].Value = Convert.ToDecimal(att.ActualValue.DValue1);
                            break;
                        // All four delta-E kinds write the L, a and b columns. ATTRIBUTE_L,
                        // ATTRIBUTE_A and ATTRIBUTE_B write the same columns, so whichever is
                        // handled later in this color's list decides the stored values.
                        case EAttributeType.ATTRIBUTE_DELTAE_LAB:
                        case EAttributeType.ATTRIBUTE_DELTAE_CMC:
                        case EAttributeType.ATTRIBUTE_DELTAE_CIE94:
                        case EAttributeType.ATTRIBUTE_DELTAE_CIE2000:
                            AddDeltaEValueToZoneAverage(att, cmdZoneAvg);
                            break;
                        case EAttributeType.ATTRIBUTE_GRAYNESS:
                            cmdZoneAvg.Parameters["@zaGrayness"].Value = Convert.ToDecimal(att.ActualValue.DValue1);
                            break;
                        case EAttributeType.ATTRIBUTE_BRIGHTNESS:
                            cmdZoneAvg.Parameters["@zaBrightness"].Value = Convert.ToDecimal(att.ActualValue.DValue1);
                            break;
                        case EAttributeType.ATTRIBUTE_L:
                            cmdZoneAvg.Parameters["@zaL"].Value = Convert.ToDecimal(att.ActualValue.DValue1);
                            break;
                        case EAttributeType.ATTRIBUTE_A:
                            cmdZoneAvg.Parameters["@zaA"].Value = Convert.ToDecimal(att.ActualValue.DValue1);
                            break;
                        case EAttributeType.ATTRIBUTE_B:
                            cmdZoneAvg.Parameters["@zaB"].Value = Convert.ToDecimal(att.ActualValue.DValue1);
                            break;
                        // G7 neutral density carries two values. The second goes into the G7
                        // delta-E-ab column, so a separate ATTRIBUTE_G7_DELTAE_AB for the same
                        // color wins or loses by list order.
                        case EAttributeType.ATTRIBUTE_G7_NEUTRAL_DENSITY:
                            cmdZoneAvg.Parameters["@zaG7NeutralDensity"].Value = Convert.ToDecimal(att.ActualValue.DValue1);
                            cmdZoneAvg.Parameters["@zaG7DeltaEAB"].Value = Convert.ToDecimal(att.ActualValue.DValue2);
                            break;
                        case EAttributeType.ATTRIBUTE_G7_DELTAE_AB:
                            cmdZoneAvg.Parameters["@zaG7DeltaEAB"].Value = Convert.ToDecimal(att.ActualValue.DValue1);
                            break;
                        case EAttributeType.ATTRIBUTE_G7_NEUTRAL_TINT_DENSITY:
                            cmdZoneAvg.Parameters["@zaG7NeutralTintDensity"].Value = Convert.ToDecimal(att.ActualValue.DValue1);
                            break;
                        // Any other attribute throws ApplicationException before this color's row
                        // is sent. When a caller rolls back, the rest of the sheet's writes are
                        // undone.
                        default:
                            throw new ApplicationException(string.Format("Invalid attribute: {0}", eAttr));
                        }
                    }
                }
                // One insert per color, sent after all of that color's attributes are bound.
                cmdZoneAvg.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Delta-E averages must be MULTI_VALUE. DValue1 to DValue3 go to the L, a and b columns,
        /// and any other value type throws ApplicationException.
        /// </summary>
        static void AddDeltaEValueToZoneAverage(AverageCalculatedValue values, SqlCommand cmdZoneAvg)
        {
            if (values.ActualValue.EValueType == EAverageCalculatedValueType.MULTI_VALUE)
            {
                cmdZoneAvg.Parameters["@zaL"].Value = Convert.ToDecimal(values.ActualValue.DValue1);
                cmdZoneAvg.Parameters["@zaA"].Value = Convert.ToDecimal(values.ActualValue.DValue2);
                cmdZoneAvg.Parameters["@zaB"].Value = Convert.ToDecimal(values.ActualValue.DValue3);
            }
            else
            {
                throw new ApplicationException("Attribute is not multi value type");
            }
        }

        /// <summary>
        /// When the flag is true, it deletes the zone's stored averages and then inserts the
        /// current ones. A false flag does nothing. The one caller in this class always passes
        /// true.
        /// </summary>
        void UpdateZoneAverages(SqlCommand cmdZoneAvgDelete, SqlCommand cmdZoneAvgAdd, int iJobID, int iZoneID, int iZoneNumber, ZoneAverages zoneAverages, bool bAddZoneAverages, ECalSpaceType calSpaceType)
        {
            if (bAddZoneAverages)
            {
                DeleteExistingZoneAverages(cmdZoneAvgDelete, iZoneID);
                AddZoneAverages(cmdZoneAvgAdd, iJobID, iZoneID, iZoneNumber, zoneAverages, calSpaceType);
            }
        }

        /// <summary>
        /// Prepares sp_ZoneAveragesDelete with only the zone ID parameter, attached to the given
        /// transaction.
        /// </summary>
        protected SqlCommand PrepareDeleteZoneAverages(SqlTransaction sqlTrans)
        {
            SqlCommand cmdZoneAvg;
            cmdZoneAvg = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_ZoneAveragesDelete");
            cmdZoneAvg.Transaction = sqlTrans;

            cmdZoneAvg.Parameters.Add("@zazoID", System.Data.SqlDbType.Int);
            cmdZoneAvg.Prepare();
            return cmdZoneAvg;
        }

        /// <summary>
        /// Removes all average rows stored for one zone ID through the prepared delete command.
        /// </summary>
        protected static void DeleteExistingZoneAverages(SqlCommand cmdZoneAvgDelete, int iZoneID)
        {
            cmdZoneAvgDelete.Parameters["@zazoID"].Value = iZoneID;
            cmdZoneAvgDelete.ExecuteNonQuery();
        }

        /// <summary>
        /// In one transaction, it finds the stored sheet by job, side and sheet number, removes the
        /// patches and zones the sheet marks for deletion, and replaces the averages of the zones
        /// it still has. Any exception rolls all of it back and is rethrown.
        /// </summary>
        public void UpdateSheetOnKeysOnOffStatusChange(int iJobID, int iSheetSideID, Sheet sheet,
                                                       int iCurrentSheetNumber, ECalSpaceType jobCalSpaceType)
        {
            if (sheet == null)
            {
                throw new ArgumentNullException("sheet");
            }

            SqlTransaction sqlTrans = m_connection.BeginTransaction();
            try
            {
                int iSheetID = GetCurrentSheetIDFromJobIDSheetSideIDSheetNumber(sqlTrans, iJobID, iSheetSideID, iCurrentSheetNumber);

                // False selects the lookup procedure, so resolving zone IDs here never inserts
                // zones.
                SqlCommand cmdZone = PrepareZone(sqlTrans, false);
                SqlCommand cmdMeasuredPatchDelete = PrepareDeleteMeasuredPatch(sqlTrans);
                SqlCommand cmdZoneDelete = PrepareDeleteZone(sqlTrans);
                SqlCommand cmdZoneAvgAdd = PrepareAddZoneAverages(sqlTrans);
                SqlCommand cmdZoneAvgDelete = PrepareDeleteZoneAverages(sqlTrans);

                UpdateZoneOnKeysOnOffStatusChange(cmdZone, cmdZoneDelete, cmdZoneAvgDelete,
                                                  cmdZoneAvgAdd, cmdMeasuredPatchDelete,
                                                  sheet, iJobID, iSheetID, jobCalSpaceType);

                sqlTrans.Commit();
            }
            catch (Exception)
            {
                sqlTrans.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Patch deletions and average replacement both resolve zone IDs through the lookup
        /// command, so they run while all zones are still stored. The zone rows are deleted last.
        /// </summary>
        void UpdateZoneOnKeysOnOffStatusChange(SqlCommand cmdZoneSelect, SqlCommand cmdZoneDelete, SqlCommand cmdZoneAvgDelete,
                                               SqlCommand cmdZoneAvgAdd, SqlCommand cmdMeasuredPatchDelete,
                                               Sheet sheet, int iJobID, int iSheetID, ECalSpaceType jobCalSpaceType)
        {
            if (sheet == null)
            {
                throw new ArgumentNullException("sheet");
            }

            DeleteUnwantedMeasuredPatches(sheet.ToBeDeletedPatchNumbersPerZone, cmdZoneSelect, iSheetID, cmdMeasuredPatchDelete);
            DeleteExistingZoneAveragesAddNewZoneAverages(sheet, cmdZoneSelect, iSheetID, cmdZoneAvgDelete, cmdZoneAvgAdd, iJobID, jobCalSpaceType);
            DeleteUnwantedZones(sheet.ToBeDeletedZones, cmdZoneSelect, iSheetID, cmdZoneDelete);
        }

        /// <summary>
        /// Each element is unboxed to int, and the zone number is resolved to its stored ID. A zone
        /// is deleted only when the lookup returns an ID above zero, so a number with no stored
        /// zone is skipped. A null list throws ArgumentNullException.
        /// </summary>
        private static void DeleteUnwantedZones(ArrayList arrToBeDeletedZones, SqlCommand cmdZoneSelect, int iSheetID, SqlCommand cmdZoneDelete)
        {
            if (arrToBeDeletedZones == null)
            {
                throw new ArgumentNullException("arrToBeDeletedZones");
            }
            foreach (int iZoneNumber in arrToBeDeletedZones)
            {
                int iZoneID = GetZoneIDFromSheetIDAndZoneNumber(cmdZoneSelect, iSheetID, iZoneNumber);

                if (iZoneID > 0)
                {
                    DeleteZone(cmdZoneDelete, iZoneID);
                }
            }
        }

        /// <summary>
        /// The dictionary maps a zone number to an ArrayList of ArrayLists of patch numbers. Every
        /// number in every inner list is deleted from that zone. For example, {2: [[5, 6], [9]]}
        /// deletes patches 5, 6 and 9 under zone 2's ID. An empty dictionary sends nothing.
        /// </summary>
        static void DeleteUnwantedMeasuredPatches(IDictionary hashToBeDeletedPatchNumbersPerZone, SqlCommand cmdZoneSelect, int iSheetID, SqlCommand cmdMeasuredPatchDelete)
        {
            if (hashToBeDeletedPatchNumbersPerZone == null)
            {
                throw new ArgumentNullException("hashToBeDeletedPatchNumbersPerZone");
            }
            if (hashToBeDeletedPatchNumbersPerZone.Count > 0)
            {
                foreach (int iZoneNumber in hashToBeDeletedPatchNumbersPerZone.Keys)
                {
                    // The zone ID is passed to the deletes exactly as the lookup returns it.
                    int iZoID = GetZoneIDFromSheetIDAndZoneNumber(cmdZoneSelect, iSheetID, iZoneNumber);

                    ArrayList arrPatchNumberRanges = (ArrayList)hashToBeDeletedPatchNumbersPerZone[iZoneNumber];

                    foreach (ArrayList arrSinglePatchNumbers in arrPatchNumberRanges)
                    {
                        foreach (int iPatchNumber in arrSinglePatchNumbers)
                        {
                            DeleteMeasuredPatch(cmdMeasuredPatchDelete, iZoID, iPatchNumber);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks the same 1..GetMaxPrintedZone range that AddZones uses. For each zone still
        /// present on the sheet, it replaces the stored averages with the sheet's current ones.
        /// </summary>
        void DeleteExistingZoneAveragesAddNewZoneAverages(Sheet sheet, SqlCommand cmdZoneSelect, int iSheetID, SqlCommand cmdZoneAvgDelete, SqlCommand cmdZoneAvgAdd, int iJobID, ECalSpaceType jobCalSpaceType)
        {
            for (int iZoneNumber = 1; iZoneNumber <= sheet.GetMaxPrintedZone(); iZoneNumber++)
            {
                if (sheet.ZoneExists(iZoneNumber))
                {
                    int iZoneID = GetZoneIDFromSheetIDAndZoneNumber(cmdZoneSelect, iSheetID, iZoneNumber);
                    UpdateZoneAverages(cmdZoneAvgDelete, cmdZoneAvgAdd, iJobID, iZoneID, iZoneNumber, sheet.ZoneAverages, true, jobCalSpaceType);
                }
            }
        }

        int GetCurrentSheetIDFromJobIDSheetSideIDSheetNumber(SqlTransaction sqlTrans, int iJobID, int iSheetSideID, int iCurrentSheetNumber)
        {
            SqlCommand cmdSheet;
            cmdSheet = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_connection, "sp_GetCurrentSheetIDByJobIDSheetSideIDSheetNumber", sqlTrans);
            cmdSheet.Parameters.AddWithValue("@jbID", iJobID);
            cmdSheet.Parameters.AddWithValue("@ssID", iSheetSideID);
            cmdSheet.Parameters.AddWithValue("@snNumber", iCurrentSheetNumber);
            DBDataSourceHelper.AddRetValParamToCommand(cmdSheet);
            cmdSheet.ExecuteNonQuery();
            return (int)cmdSheet.Parameters["@RetVal"].Value;
        }

        /// <summary>
        /// Runs whichever procedure cmdZone was prepared for. All callers here pass the lookup
        /// variant from PrepareZone(false), so this only reads a zone ID.
        /// </summary>
        static int GetZoneIDFromSheetIDAndZoneNumber(SqlCommand cmdZone, int iSheetID, int iZoneNumber)
        {
            cmdZone.Parameters["@zoshID"].Value = iSheetID;
            cmdZone.Parameters["@zoNumber"].Value = iZoneNumber;
            cmdZone.ExecuteNonQuery();
            return (int)cmdZone.Parameters["@RetVal"].Value;
        }

        /// <summary>
        /// Prepares the delete of one measured patch, identified by zone ID and patch number.
        /// </summary>
        SqlCommand PrepareDeleteMeasuredPatch(SqlTransaction sqlTrans)
        {
            SqlCommand cmdMeasuredPatchDelete;
            cmdMeasuredPatchDelete = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_connection, "sp_DeleteMeasuredPatchesByZoneIDAndPatchNumber", sqlTrans);
            cmdMeasuredPatchDelete.Parameters.Add("@mpchzoID", System.Data.SqlDbType.Int);
            cmdMeasuredPatchDelete.Parameters.Add("@pchNumber", System.Data.SqlDbType.Int);
            cmdMeasuredPatchDelete.Prepare();
            return cmdMeasuredPatchDelete;
        }

        /// <summary>
        /// Binds zone ID and patch number and deletes that one patch.
        /// </summary>
        static void DeleteMeasuredPatch(SqlCommand cmdMeasuredPatchDelete, int iZoID, int iPatchNumber)
        {
            cmdMeasuredPatchDelete.Parameters["@mpchzoID"].Value = iZoID;
            cmdMeasuredPatchDelete.Parameters["@pchNumber"].Value = iPatchNumber;
            cmdMeasuredPatchDelete.ExecuteNonQuery();
        }

        /// <summary>
        /// Prepares sp_ZonesDelete, keyed by zone ID, inside the given transaction.
        /// </summary>
        SqlCommand PrepareDeleteZone(SqlTransaction sqlTrans)
        {
            SqlCommand cmdZoneDelete;
            cmdZoneDelete = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_connection, "sp_ZonesDelete", sqlTrans);
            cmdZoneDelete.Parameters.Add("@zoID", System.Data.SqlDbType.Int);
            cmdZoneDelete.Prepare();
            return cmdZoneDelete;
        }

        /// <summary>
        /// Binds the zone ID and deletes that zone row.
        /// </summary>
        static void DeleteZone(SqlCommand cmdZoneDelete, int iZoID)
        {
            cmdZoneDelete.Parameters["@zoID"].Value = iZoID;
            cmdZoneDelete.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs the import in its own transaction and returns the new OK sheet's ID once it is
        /// committed.
        /// </summary>
        public int AddImportedOKSheet(IJobInfo jobInfo, IJobSheetSide sheetSide, Sheet sheet)
        {
            SqlTransaction sqlTrans = m_connection.BeginTransaction();

            int result;

            try
            {
                result = AddImportedOKSheet(sqlTrans, jobInfo, sheetSide, sheet);

                sqlTrans.Commit();
            }
            catch (Exception)
            {
                sqlTrans.Rollback();
                throw;
            }

            return result;
        }

        /// <summary>
        /// Converts the side object to a front/back flag and then imports as below.
        /// </summary>
        public int AddImportedOKSheet(SqlTransaction sqlTrans, IJobInfo jobInfo, IJobSheetSide sheetSide, Sheet sheet)
        {
            return AddImportedOKSheet(sqlTrans, jobInfo, sheetSide.IsSheetFront(), sheet);
        }

        /// <summary>
        /// Accepts only a sheet whose state is EOKSheet. The insert sends no side or sheet number,
        /// only state, time and the empty flag. It then puts the side into make-ready mode, records
        /// the new row as the side's OK sheet, and stores zones with reflectances requested.
        /// Nothing is committed here.
        /// </summary>
        public int AddImportedOKSheet(SqlTransaction sqlTrans, IJobInfo jobInfo, bool bIsFront, Sheet sheet)
        {
            if (sheet == null)
            {
                throw new ArgumentNullException("sheet");
            }
            if (sheet.GetState() != ESheetState.EOKSheet)
            {
                throw new ApplicationException(string.Format("Invalid sheet type [{0}]", sheet.GetState()));
            }

            int jobId = jobInfo.GetJobID();
            int sheetSideId = ATSIIUtility.GetCurrentSheetSideID(jobInfo, bIsFront);
            SqlCommand cmd = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_connection, "sp_SheetInsertImportedOK", sqlTrans);

            cmd.Parameters.AddWithValue("@shState", sheet.GetState());
            cmd.Parameters.AddWithValue("@shScanningDateTime", sheet.CreationTime);
            cmd.Parameters.AddWithValue("@shIsEmpty", sheet.IsEmpty());
            DBDataSourceHelper.AddRetValParamToCommand(cmd);

            cmd.ExecuteNonQuery();

            int result = (int)cmd.Parameters["@RetVal"].Value;

            // These follow the insert because SetOKSheetInDB needs the new sheet ID. AddZones
            // still drops reflectances if the sheet reports none available.
            UpdateIsMakeReadyMode(sheetSideId, true, sqlTrans);

            SetOKSheetInDB(sqlTrans, sheetSideId, result);

            AddZones(sqlTrans, jobId, sheet, result, true, jobInfo.GetCalibrationSpaceType());

            return result;
        }

        /// <summary>
        /// Wraps the read in a transaction of its own, committed after the value is fetched.
        /// </summary>
        public bool IsOKSheetImported(IJobInfo jobInfo, bool bIsFront)
        {
            SqlTransaction sqlTrans = m_connection.BeginTransaction();

            bool bIsOKSheetImported;
            try
            {
                bIsOKSheetImported = IsOKSheetImported(sqlTrans, jobInfo, bIsFront);
                sqlTrans.Commit();
            }
            catch
            {
                sqlTrans.Rollback();
                throw;
            }

            return bIsOKSheetImported;
        }

        public bool IsOKSheetImported(IJobInfo jobInfo, IJobSheetSide sheetSide)
        {
            return IsOKSheetImported(jobInfo, sheetSide.IsSheetFront());
        }

        public bool IsOKSheetImported(SqlTransaction sqlTrans, IJobInfo jobInfo, IJobSheetSide sheetSide)
        {
            return IsOKSheetImported(sqlTrans, jobInfo, sheetSide.IsSheetFront());
        }

        public bool IsOKSheetImported(SqlTransaction sqlTrans, IJobInfo jobInfo, bool bIsFront)
        {
            int iSheetSideID = ATSIIUtility.GetCurrentSheetSideID(jobInfo, bIsFront);

            SqlCommand sqlCmd = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_SelectIsOKSheetImported");
            sqlCmd.Transaction = sqlTrans;
            sqlCmd.Parameters.AddWithValue("@ssID", iSheetSideID);
            DBDataSourceHelper.AddRetValParamToCommand(sqlCmd);

            sqlCmd.ExecuteNonQuery();

            return Convert.ToBoolean((int)sqlCmd.Parameters["@RetVal"].Value);
        }

        /// <summary>
        /// Fetches the side's OK sheet ID inside a transaction of its own.
        /// </summary>
        public int GetOKSheetID(IJobInfo jobInfo, bool bIsFront)
        {
            SqlTransaction sqlTrans = m_connection.BeginTransaction();

            int iOKSheetID;
            try
            {
                iOKSheetID = GetOKSheetID(sqlTrans, jobInfo, bIsFront);
                sqlTrans.Commit();
            }
            catch
            {
                sqlTrans.Rollback();
                throw;
            }

            return iOKSheetID;
        }

        public int GetOKSheetID(IJobInfo jobInfo, IJobSheetSide sheetSide)
        {
            return GetOKSheetID(jobInfo, sheetSide.IsSheetFront());
        }

        public int GetOKSheetID(SqlTransaction trans, IJobInfo jobInfo, bool bIsFront)
        {
            int iSheetSideID = ATSIIUtility.GetCurrentSheetSideID(jobInfo, bIsFront);

            SqlCommand sqlCmd = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_SelectOKSheetID");
            sqlCmd.Transaction = trans;

            sqlCmd.Parameters.AddWithValue("@ssID", iSheetSideID);
            DBDataSourceHelper.AddRetValParamToCommand(sqlCmd);

            sqlCmd.ExecuteNonQuery();

            return (int)sqlCmd.Parameters["@RetVal"].Value;
        }

        public int GetOKSheetID(SqlTransaction trans, IJobInfo jobInfo, IJobSheetSide sheetSide)
        {
            return GetOKSheetID(trans, jobInfo, sheetSide.IsSheetFront());
        }

        /// <summary>
        /// Sets the OK sheet number and all sheet modes in one transaction of its own.
        /// </summary>
        public void SetOKSheetNumber(IJobInfo jobInfo, IJobSheetSide sheetSide, int iOKSheetNumber, ArrayList sheets)
        {
            SqlTransaction transaction = m_connection.BeginTransaction();

            try
            {
                SetOKSheetNumber(transaction, jobInfo, sheetSide, iOKSheetNumber, sheets);
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Records which sheet number is the OK sheet, then rewrites every sheet's mode, numbering
        /// sheets by list position as SetSheetModesInDB does.
        /// </summary>
        public void SetOKSheetNumber(SqlTransaction sqlTrans, IJobInfo jobInfo, IJobSheetSide sheetSide, int iOKSheetNumber, ArrayList sheets)
        {
            int iSheetSideId = ATSIIUtility.GetCurrentSheetSideID(jobInfo, sheetSide);

            SetOKSheetNumberInDB(sqlTrans, iSheetSideId, iOKSheetNumber);
            SetSheetModesInDB(sqlTrans, iSheetSideId, sheets);
        }

        /// <summary>
        /// If the side's OK sheet already has stored reflectances, it returns without writing, so a
        /// second call after one that wrote data adds nothing. Otherwise, every patch of every zone
        /// from GetAllZones gets a spectral-data row keyed by sheet ID and patch number.
        /// </summary>
        public void StoreOKSheetRefls(SqlTransaction sqlTrans, IJobInfo jobInfo, IJobSheetSide sheetSide, int iOKSheetNumber, Sheet okSheet)
        {
            int iSheetID = GetOKSheetID(sqlTrans, jobInfo, sheetSide);

            if (GetSheetHasStoredReflectances(sqlTrans, iSheetID))
            {
                return;
            }

            MeasuredColorBarSegment[] zones = okSheet.GetAllZones();
            foreach (ColorBar.MeasuredColorBarSegment currentZone in zones)
            {
                for (int currentPatch = 0; currentPatch < currentZone.Count; currentPatch++)
                {
                    ColorBar.PatchMeasured mp = currentZone[currentPatch];
                    int iPatchNumber = mp.PatchNumber;

                    // A new command is built for each patch, unlike the prepared commands used for
                    // zone inserts.
                    InsertColorSpectalData(sqlTrans, iSheetID, iPatchNumber, mp.MeasuredColorData.GetRefls());
                }
            }
        }

        /// <summary>
        /// Marks the given sheet row as the side's OK sheet.
        /// </summary>
        protected virtual void SetOKSheetInDB(SqlTransaction sqlTrans, int iSheetSideID, int iOkSheetID)
        {
            SqlCommand cmd = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_SetOKSheet");
            cmd.Transaction = sqlTrans;

            cmd.Parameters.AddWithValue("@ssID", iSheetSideID);
            cmd.Parameters.AddWithValue("@shID", iOkSheetID);

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Stores the OK sheet by number for the side.
        /// </summary>
        protected virtual void SetOKSheetNumberInDB(SqlTransaction sqlTrans, int iSheetSideID, int iOKSheetNumber)
        {
            SqlCommand cmd = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_SetOKSheetNumber");
            cmd.Transaction = sqlTrans;

            cmd.Parameters.AddWithValue("@ssID", iSheetSideID);
            cmd.Parameters.AddWithValue("@snNumber", iOKSheetNumber);

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Binds job ID and sheet row ID for sp_SheetDeleteByID and prepares the command.
        /// DeleteSheet executes it.
        /// </summary>
        SqlCommand PrepareDeleteSheetByID(SqlTransaction trans, int iJobID, int iSheetID)
        {
            SqlCommand cmd = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_SheetDeleteByID");
            cmd.Transaction = trans;
            cmd.Parameters.AddWithValue("@jbID", iJobID);
            cmd.Parameters.AddWithValue("@shID", iSheetID);
            cmd.Prepare();
            return cmd;
        }

        /// <summary>
        /// Runs with no transaction assigned, so it cannot be called while a transaction from this
        /// connection is pending, because SqlClient rejects such a command. The front flag is sent
        /// as 1 or 0. If ExecuteScalar returns null or DBNull, the cast to int throws.
        /// </summary>
        public int GetOKSheetNumber(int iJobId, bool bIsFront)
        {
            SqlCommand cmd = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_SelectOKSheetNumber");
            cmd.Parameters.AddWithValue("@jbID", iJobId);
            cmd.Parameters.AddWithValue("@isFront", bIsFront ? 1 : 0);

            return (int)cmd.ExecuteScalar();
        }

        /// <summary>
        /// Returns true when the count of reflectance rows that sp_SelectNumberOfReflsForSheet
        /// reports for the sheet is above zero.
        /// </summary>
        bool GetSheetHasStoredReflectances(SqlTransaction sqlTrans, int iSheetID)
        {
            SqlCommand cmdReadRefls = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_SelectNumberOfReflsForSheet");
            cmdReadRefls.Transaction = sqlTrans;
            DBDataSourceHelper.AddRetValParamToCommand(cmdReadRefls);

            cmdReadRefls.Parameters.AddWithValue("@sheetID", iSheetID);

            cmdReadRefls.ExecuteNonQuery();

            int iRetVal = (int)cmdReadRefls.Parameters["@RetVal"].Value;
            return (iRetVal > 0);
        }

        /// <summary>
        /// Creates the reflectance parameters and then fills them from dRefls before inserting a
        /// single patch's spectral data.
        /// </summary>
        void InsertColorSpectalData(SqlTransaction sqlTrans, int iSheetID, int iPatchNumber, double[] dRefls)
        {
            SqlCommand cmdAddRefls = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_MeasuredPatchInsertColorSpectalData");
            cmdAddRefls.Transaction = sqlTrans;

            cmdAddRefls.Parameters.AddWithValue("@sheetID", iSheetID);
            cmdAddRefls.Parameters.AddWithValue("@patchNumber", iPatchNumber);
            DBDataSourceHelper.InitReflsParamsToParams(cmdAddRefls.Parameters);
            DBDataSourceHelper.UpdateReflsParamToParams(cmdAddRefls.Parameters, dRefls);

            cmdAddRefls.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes spectral data for the side's OK sheet, using the longer sheet timeout inside the
        /// caller's transaction.
        /// </summary>
        public void DeleteColorSpectralDataForOKSheet(SqlTransaction sqlTrans, IJobInfo jobInfo, IJobSheetSide sheetSide)
        {
            int iSheetSideID = ATSIIUtility.GetCurrentSheetSideID(jobInfo, sheetSide);
            
            SqlCommand cmd = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_ColorSpectralDataRemoveForOKSheet", SHEETS_COMMAND_TIMEOUT);
            cmd.Transaction = sqlTrans;

            cmd.Parameters.AddWithValue("@ssID", iSheetSideID);

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Saves a memo for the sheet identified by side ID and sheet number, within the caller's
        /// transaction.
        /// </summary>
        public void SetSheetMemoInDB(SqlTransaction sqlTransaction, int iSheetSideID, string sheetMemo, int sheetNumber)
        {
            SqlCommand cmd = DBDataSourceHelper.CreateAndGetCommand(m_connection, "sp_SetSheetMemo");
            cmd.Transaction = sqlTransaction;

            cmd.Parameters.AddWithValue("@ssID", iSheetSideID);
            cmd.Parameters.AddWithValue("@snNumber", sheetNumber);
            cmd.Parameters.AddWithValue("@shMemo", sheetMemo);

            cmd.ExecuteNonQuery();
        }
    }
}
