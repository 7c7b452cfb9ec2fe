/*
 * Writes edits of a print job to SQL Server through stored procedures, all on one connection that
 * is already open. Each public update method begins its own transaction on that connection and
 * passes it to the private helpers that do the work. It commits at the end, or rolls back and
 * rethrows on any exception, so a failed update leaves the stored job as it was. A perfecting job
 * has two sheet sides, whose IDs sit at index 0 (front) and 1 (back) of GetSheetSideIDs, and most
 * steps are repeated for each side. The larger updates clear stored sheets, rewrite color bars,
 * paper and ink wells, then regenerate targets and tolerances and store each side's standard type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using ATSIICore.Targets;
using ATSIICore.TargetTolerance;
using ColorBar;
using ColorBarEditor;
using AlraLio.ColorEnumerations;
using AlraLio.Utility;
using ApplicationOptions=ATSIICore.ApplicationOptions;

namespace ATSIICore.JobUpdater
{
    /// <summary>
    /// Keeps no per-job state: the fields are the connection and helpers created once in the
    /// constructor, and every public call builds its data sources, generators and uploaders anew
    /// from the job it is given.
    /// </summary>
    public class JobUpdaterToDB : IJobUpdater
    {
        #region Class Internal Components

        /// <summary>
        /// Every command and transaction in this class runs on this connection. A SqlConnection
        /// allows only one pending local transaction, so the public methods must not overlap or
        /// nest on the same instance.
        /// </summary>
        private readonly SqlConnection m_Connection;
        private readonly ColorBarDataSourceFactory m_colorBarFactory;
        private readonly ColorLibrary.ColorDataSourceFactory m_colorFactory;
        private readonly TargetTolerance.TarTolDataSourceFactory m_tarTolFactory;
        private readonly DefaultSettings.DefaultSettingsDataSourceFactory m_defaultSettingsFactory;
        /// <summary>
        /// Used by UpdatePressAndInks to sort the ink well change instructions in place, so they
        /// are processed in the comparer's order rather than the order the caller built them in.
        /// </summary>
        private readonly ComparerTInkWellChangeInstruction m_comparerInkWellChangeInstruction;
        private readonly TargetDataSourceFactory m_targetFactory;
        private readonly Jobs.JobDataSourceFactory m_dbJobDataSourceFactory;

        #endregion

        /// <summary>
        /// Internal, so only code in the same assembly can build an updater. The connection must be
        /// non-null and already in the Open state; the class never opens or closes it, so the
        /// caller owns its lifetime.
        /// </summary>
        internal JobUpdaterToDB(SqlConnection connection)
        {
            if(connection == null) throw new ArgumentNullException("connection");
            if (connection.State != ConnectionState.Open)
                throw new ArgumentException("A connection must be opened first before using the database.");
																	
            m_Connection = connection;

            // The factories and the comparer are created once here and reused by every call on
            // this instance.
            m_colorBarFactory = new ColorBarDataSourceFactory();
            m_colorFactory = new ColorLibrary.ColorDataSourceFactory();
            m_tarTolFactory = new TargetTolerance.TarTolDataSourceFactory();
            m_defaultSettingsFactory = new DefaultSettings.DefaultSettingsDataSourceFactory();
            m_targetFactory = new TargetDataSourceFactory();
            m_comparerInkWellChangeInstruction = new ComparerTInkWellChangeInstruction();

            m_dbJobDataSourceFactory = new Jobs.JobDataSourceFactory();
        }

        #region IJobUpdater Members

        ///<exception cref="ArgumentNullException">jobInfo is <see langword="null"/></exception>
        public void UpdateSheetLength(IJobInfo jobInfo, double dSheetLength)
        {              
            if (jobInfo == null) throw new ArgumentNullException("jobInfo");

            // The transaction wraps a single stored procedure call, so the rollback below only
            // matters if that call or the commit throws.
            SqlTransaction trans = m_Connection.BeginTransaction();

            try
            {
                SqlCommand sqlCmd = DBDataSourceHelper.CreateAndGetCommand(m_Connection, "sp_UpdateSheetLength");
                // The command is created on the connection and then enlisted. SqlCommand refuses
                // to execute on a connection with a pending local transaction unless its
                // Transaction property is set.
                sqlCmd.Transaction = trans;

                sqlCmd.Parameters.AddWithValue("@jbID", jobInfo.GetJobID());
                sqlCmd.Parameters.AddWithValue("@jbSheetLength", dSheetLength);

                sqlCmd.ExecuteNonQuery();
                trans.Commit();
            }
            catch
            {
                // Undoes whatever ran before the failure. The bare throw then rethrows the
                // original exception with its stack trace intact.
                trans.Rollback();
                throw;
            }
        }

        ///<exception cref="ArgumentNullException">jobInfo is <see langword="null"/></exception>
        public void UpdateIsActualMode(IJobInfo jobInfo, bool bIsActualMode)
        {
            if (jobInfo == null) throw new ArgumentNullException("jobInfo");
            

            SqlTransaction trans = m_Connection.BeginTransaction();

            try
            {
                SqlCommand sqlCmd = DBDataSourceHelper.CreateAndGetCommand(m_Connection, "sp_UpdateIsActualMode");
                sqlCmd.Transaction = trans;

                sqlCmd.Parameters.AddWithValue("@jbID", jobInfo.GetJobID());
                sqlCmd.Parameters.AddWithValue("@jbIsActualMode", bIsActualMode);

                sqlCmd.ExecuteNonQuery();
                trans.Commit();
            }
            catch
            {
                trans.Rollback();
                throw;
            }
        }

        public void UpdateLockPatch(IJobInfo jobInfo, IJobSheetSide jobSheetSide,
            int iLockPatchIndex, double dLockPatchXPos, double dLockPatchYPos, bool bIsBottomBar)
        {
            if (jobInfo == null) throw new ArgumentNullException("jobInfo");
            if (jobSheetSide == null) throw new ArgumentNullException("jobSheetSide");

            // Unlike the other methods, this one does not index GetSheetSideIDs by front or back;
            // ATSIIUtility.GetCurrentSheetSideID works out which side's ID to use.
            int iID = ATSIIUtility.GetCurrentSheetSideID(jobInfo, jobSheetSide);

            SqlTransaction trans = m_Connection.BeginTransaction();

            try
            {
                SqlCommand sqlCmd = DBDataSourceHelper.CreateAndGetCommand(m_Connection, "sp_UpdateColorBarWithNewLockPatch");
                sqlCmd.Transaction = trans;

                sqlCmd.Parameters.AddWithValue("@ssID", iID);
                sqlCmd.Parameters.AddWithValue("@cbLockPatchIndex", iLockPatchIndex);
                sqlCmd.Parameters.AddWithValue("@cbLockPatchXPos", dLockPatchXPos);
                sqlCmd.Parameters.AddWithValue("@cbLockPatchYPos", dLockPatchYPos);
                sqlCmd.Parameters.AddWithValue("@IsBottom", bIsBottomBar);

                sqlCmd.ExecuteNonQuery();

                trans.Commit();
            }
            catch
            {
                trans.Rollback();
                throw;
            }
        }

        public void UpdateInkKeyOnOffStatus(IJobInfo jobInfo, IJobSheetSide jobSheetSide,
            EPatchManagedStatus[][] arrInkKeyOnOffStatus)
        {
            if (jobInfo == null) throw new ArgumentNullException("jobInfo");
            if (jobSheetSide == null) throw new ArgumentNullException("jobSheetSide");
            if (arrInkKeyOnOffStatus == null) throw new ArgumentNullException("arrInkKeyOnOffStatus");

            int iSheetSideID;

            // Front maps to index 0 and back to index 1. For a back side, GetSheetSideIDs must
            // return at least two IDs.
            if (jobSheetSide.IsSheetFront())
            {
                iSheetSideID = jobInfo.GetSheetSideIDs()[0];
            }
            else
            {
                iSheetSideID = jobInfo.GetSheetSideIDs()[1];
            }

            SqlTransaction trans = m_Connection.BeginTransaction();

            try
            {
                // One prepared command, bound to trans, is reused for every cell of the array;
                // only its parameter values change between executions.
                SqlCommand sqlCmdKeysOnOff = PrepareKeysOnOff(trans);

                // The array is jagged, so each row is walked to its own length. For example, two
                // rows of four cells give eight executions of the prepared command.
                for (int iZone = 0; iZone < arrInkKeyOnOffStatus.Length; iZone++)
                {
                    for (int iInk = 0; iInk < arrInkKeyOnOffStatus[iZone].Length; iInk++)
                    {
                        // Only EPatchManagedStatus.Enabled is written as on; every other status
                        // value is stored as off.
                        UpdateInkKeyOnOffStatusPerSheetSide(sqlCmdKeysOnOff, iSheetSideID, iInk, iZone,
                            (arrInkKeyOnOffStatus[iZone][iInk] == EPatchManagedStatus.Enabled));
                    }
                }

                trans.Commit();
            }
            catch (Exception)
            {
                trans.Rollback();
                throw;
            }
        }

        public void UpdateWideToleranceFactor(Job job)
        {
            if (job == null) throw new ArgumentNullException("job");
            SqlTransaction trans = m_Connection.BeginTransaction();

            try
            {
                // A perfecting job keeps a separate factor per side. Both writes share one
                // transaction, so the two sides are saved together or not at all.
                if (job is JobPerfecting)
                {
                    JobPerfecting jobPerfecting = (JobPerfecting)job;

                    UpdateWideToleranceFactor(jobPerfecting.GetSheetSideIDs()[0], jobPerfecting.GetWideToleranceFactor(true).GetWideTolerance(), trans);
                    UpdateWideToleranceFactor(jobPerfecting.GetSheetSideIDs()[1], jobPerfecting.GetWideToleranceFactor(false).GetWideTolerance(), trans);
                } 
                else
                {
                    // Other jobs have a single factor, stored on the first sheet side only.
                    UpdateWideToleranceFactor(job.GetSheetSideIDs()[0], job.GetWideToleranceFactor().GetWideTolerance(), trans);
                }

                trans.Commit();
            }
            catch
            {
                trans.Rollback();
                throw;
            }
        }

        public void UpdateInkWellsForMakeOK(IJobInfo jobInfo, Inks.InkWellsInterface inkWellsInterface, bool bIsFront)
        {
            // Picks the side ID from bIsFront (index 0 or 1) and hands the work to the private
            // overload inside this method's own transaction.
            SqlTransaction trans = m_Connection.BeginTransaction();
            try
            {
                int iJobID = jobInfo.GetJobID();

                int iSheetSideID;
                if (bIsFront)
                    iSheetSideID = jobInfo.GetSheetSideIDs()[0];
                else
                    iSheetSideID = jobInfo.GetSheetSideIDs()[1];

                UpdateInkWellsForMakeOK(iJobID, iSheetSideID, inkWellsInterface, trans);

                trans.Commit();
            }
            catch
            {
                trans.Rollback();
                throw;
            }
        }

        /// <summary>
        /// For each ink well that has a used ink, looks up the color's ID by job ID, color name and
        /// group name, then writes the well with its make-OK flag. The database numbers wells from
        /// 1, so array index i is stored as well i + 1; index 0 becomes well 1. Null entries in
        /// usedInks are skipped, so those wells are not written. The loop runs to onInks.Length, so
        /// usedInks must have at least as many entries.
        /// </summary>
        private void UpdateInkWellsForMakeOK(int iJobID, int iSheetSideID, InkWellsInterface inkWellsInterface, SqlTransaction trans)
        {
            Ink[] usedInks = inkWellsInterface.GetAllUsedInksUpToNumberOfInkWells();
            bool[] onInks = inkWellsInterface.GetSelectedMakeOKInkStatuses();

            for (int i = 0; i < onInks.Length; i++)
            {
                if (usedInks[i] != null)
                {
                    // The helper takes parameter values as strings, so the job ID is passed
                    // through ToString.
                    int iColorID = DBDataSourceHelper.ExecuteCommandAndGetReturnValue(
                            m_Connection, trans, "sp_GetColorID",
                            new string[] { "@jbID", "@coName", "@cogrName" },
                            new string[] { iJobID.ToString(), usedInks[i].GetColorName(), usedInks[i].GetColorGroupName() });

                    UpdateInkWellsInDB(iSheetSideID, iColorID, i + 1, onInks[i], trans);
                }
            }
        }


        private void UpdateWideToleranceFactor(int iSheetSideID,
            double dWideFactor, SqlTransaction trans)
        {
            // Parameters go in as strings. The double is formatted with the invariant culture, so
            // it always uses a period as the decimal separator.
            DBDataSourceHelper.ExecuteCommand(
                m_Connection, trans,
                "sp_UpdateWideToleranceInSheetSide",
                new string[] {"@ssID", "@ssWideTolFactor"},
                new string[] { iSheetSideID.ToString(), dWideFactor.ToString(CultureInfo.InvariantCulture) });
        }

        /// <summary>
        /// Fills the four parameters declared in PrepareKeysOnOff and executes once. The parameters
        /// are looked up by name, so the command must come from PrepareKeysOnOff. The two
        /// zero-based index arguments are stored plus one; for example 0 becomes 1.
        /// </summary>
        private void UpdateInkKeyOnOffStatusPerSheetSide(SqlCommand cmdKeysOff,
            int iSheetSideID, int iZoneIndex, int iInkIndex, bool bIsInkOnInZone)
        {
            if (cmdKeysOff == null) throw new ArgumentNullException("cmdKeysOff");

            cmdKeysOff.Parameters["@iwksiwssID"].Value = iSheetSideID;
            cmdKeysOff.Parameters["@iwkszoNumber"].Value = iZoneIndex + 1;
            cmdKeysOff.Parameters["@iwksiwNumber"].Value = iInkIndex + 1;
            cmdKeysOff.Parameters["@iwksIsOn"].Value = bIsInkOnInZone;

            cmdKeysOff.ExecuteNonQuery();
        }

        /// <summary>
        /// Builds the command inside sqlTrans with typed parameters that have no values yet, then
        /// prepares it once. Callers set the values and execute it many times without rebuilding
        /// the command.
        /// </summary>
        protected SqlCommand PrepareKeysOnOff(SqlTransaction sqlTrans)
        {
            if (sqlTrans == null) throw new ArgumentNullException("sqlTrans");

            SqlCommand sqlCmd = DBDataSourceHelper.CreateAndGetCommandInATransaction(
                m_Connection, "sp_InkWellKeysOffStatusPerSheetSideUpdate", sqlTrans);

            sqlCmd.Parameters.Add("@iwksiwssID", SqlDbType.Int);
            sqlCmd.Parameters.Add("@iwkszoNumber", SqlDbType.Int);
            sqlCmd.Parameters.Add("@iwksiwNumber", SqlDbType.Int);
            sqlCmd.Parameters.Add("@iwksIsOn", SqlDbType.Bit);
            sqlCmd.Prepare();

            return sqlCmd;
        }

        /// <summary>
        /// Runs in order: sort the change instructions, clear each side's sheets, build the shared
        /// data sources, rewrite color bars, apply ink well actions per side, pick a tolerance
        /// generator, upload tolerances for the sides that changed, and store standard types. All
        /// of it runs in one transaction.
        /// </summary>
        public void UpdatePressAndInks(Job job,
            ArrayList alInkWellChangeInstructionsFront, ArrayList alInkWellChangeInstructionsBack, 
            ICollection coHandheldTargetColors)
        {
            if (job == null) throw new ArgumentNullException("job");
            if (coHandheldTargetColors == null) throw new ArgumentNullException("coHandheldTargetColors");
            if (alInkWellChangeInstructionsFront == null) throw new ArgumentNullException("alInkWellChangeInstructionsFront");

            // Both lists are sorted in place, so the caller's ArrayList objects are reordered.
            alInkWellChangeInstructionsFront.Sort(m_comparerInkWellChangeInstruction);

            // The front list is required, while the back list may be null; here null only skips
            // the sort.
            if (alInkWellChangeInstructionsBack != null)
            {
            	alInkWellChangeInstructionsBack.Sort(m_comparerInkWellChangeInstruction);                
            }
            
            SqlTransaction trans = m_Connection.BeginTransaction();
            JobPerfecting jobPerf = job as JobPerfecting;

            try
            {
                // Stored sheets are deleted first, inside the same transaction, so later steps
                // work on sides with no measured sheets. A rollback restores them.
                RemoveAllSheetsFromSide(job.GetJobID(), job.GetSheetSideIDs()[0], trans);
                if (jobPerf != null)
                {
                    RemoveAllSheetsFromSide(jobPerf.GetJobID(), jobPerf.GetSheetSideIDs()[1], trans);
                }

                // The current color and tolerance sources for this job are shared by both sides'
                // ink well processing below.
                ColorLibrary.DBColorDataSource currentColorDS =
                    m_colorFactory.CreateCurrentColorDataSource(job.JobID, job.GetIllumOBS(), job.GetDensityStatus(),
                                                                ApplicationOptions.ApplicationType);

                DBTarTolDataSource currentTarTolDS = m_tarTolFactory.CreateCurrentTarTolDataSource(job.JobID);

                DBTemplateTargetDataSource templateTargetDS;
                DBTemplateTargetDataSource templateTargetDSBack = null;

                // A perfecting job uses each side's own valid print contrast, so the front and
                // back template sources can differ. Otherwise templateTargetDSBack stays null, and
                // only the perfecting branch passes it on.
                if (jobPerf != null)
                {
                    templateTargetDS = m_targetFactory.CreateDBTemplateTargetDataSource(job.GetDefaultDeltaECalculation(),
                                                                                         job.GetIllumOBS(),
                                                                                         job.GetDensityStatus(),
                                                                                         jobPerf.GetValidPrintContrast(true),
                                                                                         ApplicationOptions.ApplicationType);

                    templateTargetDSBack = m_targetFactory.CreateDBTemplateTargetDataSource(job.GetDefaultDeltaECalculation(),
                                                                                         job.GetIllumOBS(),
                                                                                         job.GetDensityStatus(),
                                                                                         jobPerf.GetValidPrintContrast(false),
                                                                                         ApplicationOptions.ApplicationType);
                }
                else
                {
                    templateTargetDS = m_targetFactory.CreateDBTemplateTargetDataSource(job.GetDefaultDeltaECalculation(),
                                                                                         job.GetIllumOBS(),
                                                                                         job.GetDensityStatus(),
                                                                                         job.GetValidPrintContrast(),
                                                                                         ApplicationOptions.ApplicationType);
                }

                DefaultSettings.IDBDefaultSettingsDataSource defaultSettingsDS = m_defaultSettingsFactory.CreateDefaultSettingsDataSource();

                // The dot gain compensation factor feeds the calculator that ttGenUtility uses to
                // make default tolerances for handheld colors stored during inserts.
                TarTolTargetCalculator ttTargetCalc = new TarTolTargetCalculator(job.GetCompensationFactorForDotGain());

                DBTarTolGeneratorUtility ttGenUtility = new DBTarTolGeneratorUtility(defaultSettingsDS, ttTargetCalc);
                // The factory's result is cast to the concrete current type. If the cast fails, an
                // InvalidCastException reaches the catch and the transaction rolls back.
                DBCurrentColorBarDataSource currentColorBarDS = (DBCurrentColorBarDataSource) m_colorBarFactory.CreateCurrentColorBarDataSource(job.JobID);

                // Color bars are written before the ink wells are processed, all within the same
                // transaction.
                if (jobPerf == null)
                {
                    UpdateColorBars(job.GetSheetSideIDs()[0], currentColorBarDS, job.GetColorBarDefinitions(), trans);
                }
                else
                {
                    UpdateColorBars(jobPerf.GetSheetSideIDs()[0], currentColorBarDS, jobPerf.GetColorBarDefinitions(true), trans);
                    UpdateColorBars(jobPerf.GetSheetSideIDs()[1], currentColorBarDS, jobPerf.GetColorBarDefinitions(false), trans);
                }

                bool bIsAnInkWellUpdated;
                
                if (jobPerf == null)
                {
                    bIsAnInkWellUpdated = ProcessInkWellActions(job.JobID, job.GetSheetSideIDs()[0], 
                        job.GetInkWellsInterface().StartLocation, alInkWellChangeInstructionsFront, true, 
                        coHandheldTargetColors, templateTargetDS, currentColorDS, currentTarTolDS, ttGenUtility, 
                        job.GetPaper(), job.GetIllumOBS(), job.GetDensityStatus(),
                        job.GetValidPrintContrast(), job.CurrentSideStandardType, job.GetInkWellsInterface(), trans);
                }
                else
                {
                    bIsAnInkWellUpdated = ProcessInkWellActions(job.JobID, jobPerf.GetSheetSideIDs()[0],
                        jobPerf.GetInkWellsInterface(true).StartLocation,
                        alInkWellChangeInstructionsFront, true, 
                        coHandheldTargetColors, templateTargetDS, currentColorDS, currentTarTolDS, ttGenUtility,
                        jobPerf.GetPaper(true), job.GetIllumOBS(), job.GetDensityStatus(), 
                        jobPerf.GetValidPrintContrast(true), jobPerf.GetSideStandardType(true),
                        jobPerf.GetInkWellsInterface(true), trans);

                    // The |= keeps the front side's result. Because the method call is always
                    // evaluated, the back side is always processed, and the flag is true if either
                    // side reports an update.
                    bIsAnInkWellUpdated |= ProcessInkWellActions(job.JobID, jobPerf.GetSheetSideIDs()[1],
                        jobPerf.GetInkWellsInterface(false).StartLocation,
                        alInkWellChangeInstructionsBack, false, 
                        coHandheldTargetColors, templateTargetDSBack, currentColorDS, currentTarTolDS, ttGenUtility,
                        jobPerf.GetPaper(false), job.GetIllumOBS(), job.GetDensityStatus(), 
                        jobPerf.GetValidPrintContrast(false), jobPerf.GetSideStandardType(false),
                        jobPerf.GetInkWellsInterface(false), trans);
                }
                ITarTolGenerator ttGenerator;

                // If any ink well was updated or filled from a template, tolerances are
                // regenerated from template to current; otherwise from current to current. For
                // example, a list of DELETE instructions only leaves the flag false and selects
                // DBTarTolGeneratorCurrentToCurrent.
                if (bIsAnInkWellUpdated)
                {
                    ttGenerator = new DBTarTolGeneratorTemplateToCurrent(
                        job.JobID,
                        job.GetDensityStatus(),
                        job.GetIllumOBS(),
                        job.GetCompensationFactorForDotGain(),
                        false, job.GetCalibrationSpaceType());
                }
                else
                {
                    ttGenerator = new DBTarTolGeneratorCurrentToCurrent(
                        job.JobID,
                        job.GetDensityStatus(),
                        job.GetIllumOBS(),
                        job.GetCompensationFactorForDotGain(),
                        job.GetCalibrationSpaceType());
                }

                // The uploader is tied to this job's ID and to the generator chosen above.
                DBTarTolsUploader ttUploader = new DBTarTolsUploader(job.JobID, ttGenerator);

                if (jobPerf == null)
                {
                    // A side's tolerances are uploaded only when its instruction list has entries.
                    // An empty list leaves that side's stored tolerances as they were.
                    if (alInkWellChangeInstructionsFront.Count > 0)
                        ttUploader.UploadTarTols(job.GetColorBarDefinitions(), job.GetInkWellsInterface(), job.GetPaper(), job.GetDefaultDeltaECalculation(), job.GetValidPrintContrast(), 
                            job.CurrentSideStandardType, true, trans);
                }
                else
                {
                    if (alInkWellChangeInstructionsFront.Count > 0)
                        ttUploader.UploadTarTols(jobPerf.GetColorBarDefinitions(true), jobPerf.GetInkWellsInterface(true),
                                                 jobPerf.GetPaper(true), jobPerf.GetDefaultDeltaECalculation(),
                                                 jobPerf.GetValidPrintContrast(true), jobPerf.GetSideStandardType(true),
                                                 true, trans);
                    // A null back list is treated here the same as an empty one: no back-side
                    // upload.
                    if (alInkWellChangeInstructionsBack != null)
                    {
                        if (alInkWellChangeInstructionsBack.Count > 0)
                            ttUploader.UploadTarTols(jobPerf.GetColorBarDefinitions(false),
                                                     jobPerf.GetInkWellsInterface(false), jobPerf.GetPaper(false),
                                                     jobPerf.GetDefaultDeltaECalculation(),
                                                     jobPerf.GetValidPrintContrast(false),
                                                     jobPerf.GetSideStandardType(false), false, trans);
                    }
                }

                // Standard types are stored last, still inside the transaction, so they are rolled
                // back with everything else on failure.
                StoreJobSheetSideStandardTypes(job, trans);

                trans.Commit();
            }
            catch
            {
                trans.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Clears each side's sheets, stores each side's paper color if it is not stored yet,
        /// rewrites the press sheet alignment, and re-uploads tolerances when any paper was newly
        /// stored. All of this runs in one transaction.
        /// </summary>
        public void UpdateSheets(Job job)
        {
            if (job == null) throw new ArgumentNullException("job");

            SqlTransaction trans = m_Connection.BeginTransaction();
            JobPerfecting jobPerf = job as JobPerfecting;

            try
            {
                RemoveAllSheetsFromSide(job.GetJobID(), job.GetSheetSideIDs()[0], trans);
                if (jobPerf != null)
                {
                    RemoveAllSheetsFromSide(jobPerf.GetJobID(), jobPerf.GetSheetSideIDs()[1], trans);
                }

                ColorLibrary.DBColorDataSource currentColorDS =
                    m_colorFactory.CreateCurrentColorDataSource(job.GetJobID(), job.GetIllumOBS(), job.GetDensityStatus(), 
                                                                ApplicationOptions.ApplicationType);

                // The generator is always template to current here. It is created before it is
                // known whether any paper changed; UpdatePaper passes it on only when it stores a
                // paper.
                ITarTolGenerator ttGenerator = new DBTarTolGeneratorTemplateToCurrent(
                    job.JobID,
                    job.GetDensityStatus(),
                    job.GetIllumOBS(),
                    job.GetCompensationFactorForDotGain(),
                    false, job.GetCalibrationSpaceType());

                JobSideValidPrintContrast validPrintContrast;
                EStandardType jobStandardType;

                // For the front side, a perfecting job supplies side-specific contrast and
                // standard type; other jobs use their job-wide values.
                if (jobPerf != null)
                {
                    validPrintContrast = jobPerf.GetValidPrintContrast(true);
                    jobStandardType = jobPerf.GetSideStandardType(true);
                }
                else
                {
                    validPrintContrast = job.GetValidPrintContrast();
                    jobStandardType = job.CurrentSideStandardType;
                }

                // UpdatePaper returns true only when the paper color was not found and had to be
                // stored; otherwise it writes nothing.
                bool bIsFrontPaperUpdated = UpdatePaper(job.GetSheetSideIDs()[0], ttGenerator,
                    job.GetPaperFront(), currentColorDS, validPrintContrast, jobStandardType, trans);

                if (jobPerf != null)
                {                                       
                    bool bIsBackPaperUpdated = UpdatePaper(jobPerf.GetSheetSideIDs()[1], ttGenerator,
                        jobPerf.GetPaperBack(), currentColorDS, jobPerf.GetValidPrintContrast(false), jobPerf.GetSideStandardType(false), trans);

                	// From here the flag means that either side's paper was newly stored. In that
                	// case both sides' tolerances are uploaded below. For example, if the front
                	// paper was already stored but the back is new, both uploads still run.
                	if(bIsBackPaperUpdated)
                	{
                		bIsFrontPaperUpdated = true;                		
                	}
                }

                // The alignment is written on every call, whether or not any paper changed.
                UpdatePressSheetAlignment(job.GetJobID(), job.GetPressSheet(), trans);

                if (bIsFrontPaperUpdated)
                {
                    DBTarTolsUploader ttUploader = new DBTarTolsUploader(job.JobID, ttGenerator);

                    if (jobPerf == null)
                    {
                        ttUploader.UploadTarTols(job.GetColorBarDefinitions(), job.GetInkWellsInterface(), job.GetPaper(), job.GetDefaultDeltaECalculation(), job.GetValidPrintContrast(),
                            job.CurrentSideStandardType, true, trans);
                    }
                    else
                    {
                        ttUploader.UploadTarTols(jobPerf.GetColorBarDefinitions(true), jobPerf.GetInkWellsInterface(true),
                            jobPerf.GetPaper(true), jobPerf.GetDefaultDeltaECalculation(), jobPerf.GetValidPrintContrast(true), 
                            jobPerf.GetSideStandardType(true), true, trans);
                        ttUploader.UploadTarTols(jobPerf.GetColorBarDefinitions(false), jobPerf.GetInkWellsInterface(false),
                            jobPerf.GetPaper(false), jobPerf.GetDefaultDeltaECalculation(), jobPerf.GetValidPrintContrast(false), 
                            jobPerf.GetSideStandardType(false), false, trans);
                    }
                }
                StoreJobSheetSideStandardTypes(job, trans);

                trans.Commit();
            }
            catch
            {
                trans.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Writes the color bar definitions of one side, or of both sides for a perfecting job,
        /// through a single current color bar data source. The caller supplies the transaction and
        /// handles commit and rollback.
        /// </summary>
        private void UpdateColorBars(Job job, SqlTransaction sqlTrans)
        {
            JobPerfecting jobPerfecting = job as JobPerfecting;

            DBColorBarDataSource currentColorBarDS = m_colorBarFactory.CreateCurrentColorBarDataSource(job.JobID);

            if (jobPerfecting == null)
            {
                UpdateColorBars(job.GetSheetSideIDs()[0],
                                currentColorBarDS,
                                job.GetColorBarDefinitions(),
                                sqlTrans);
            }
            else
            {
                UpdateColorBars(jobPerfecting.GetSheetSideIDs()[0],
                                currentColorBarDS,
                                jobPerfecting.GetColorBarDefinitions(true),
                                sqlTrans);
                UpdateColorBars(jobPerfecting.GetSheetSideIDs()[1],
                                currentColorBarDS,
                                jobPerfecting.GetColorBarDefinitions(false),
                                sqlTrans);
            }
        }

        /// <summary>
        /// Clears each side's sheets, writes each side's color bar location, rewrites the bar
        /// definitions, and regenerates tolerances for every side. All of it runs in one
        /// transaction.
        /// </summary>
        public void UpdateColorBars(Job job)
        {
            if (job == null) throw new ArgumentNullException("job");

            SqlTransaction trans = m_Connection.BeginTransaction();
            JobPerfecting jobPerf = job as JobPerfecting;

            try
            {
                RemoveAllSheetsFromSide(job.GetJobID(), job.GetSheetSideIDs()[0], trans);
                if (jobPerf != null) RemoveAllSheetsFromSide(jobPerf.GetJobID(), jobPerf.GetSheetSideIDs()[1], trans);

                // The back location is written only for perfecting jobs, using the back side's ID
                // at index 1.
                UpdateColorBarLocation(job.GetSheetSideIDs()[0], job.GetFrontSideColorBarLocation(), trans);
                if (jobPerf != null) UpdateColorBarLocation(jobPerf.GetSheetSideIDs()[1], jobPerf.GetBackSideColorBarLocation(), trans);

                UpdateColorBars(job, trans);

                // Current to current is used here because this update changes the bars, not the
                // colors themselves.
                ITarTolGenerator ttGenerator = new DBTarTolGeneratorCurrentToCurrent(
                    job.JobID,
                    job.GetDensityStatus(),
                    job.GetIllumOBS(),
                    job.GetCompensationFactorForDotGain(), job.GetCalibrationSpaceType());
                DBTarTolsUploader ttUploader = new DBTarTolsUploader(job.JobID, ttGenerator);

                if (jobPerf == null)
                {
                    ttUploader.UploadTarTols(job.GetColorBarDefinitions(), job.GetInkWellsInterface(), job.GetPaper(), job.GetDefaultDeltaECalculation(), job.GetValidPrintContrast(), 
                        job.CurrentSideStandardType, true, trans);
                }
                else
                {
                    ttUploader.UploadTarTols(jobPerf.GetColorBarDefinitions(true), jobPerf.GetInkWellsInterface(true), jobPerf.GetPaper(true), jobPerf.GetDefaultDeltaECalculation(), jobPerf.GetValidPrintContrast(true), 
                        jobPerf.GetSideStandardType(true), true, trans);
                    ttUploader.UploadTarTols(jobPerf.GetColorBarDefinitions(false), jobPerf.GetInkWellsInterface(false), jobPerf.GetPaper(false), jobPerf.GetDefaultDeltaECalculation(), jobPerf.GetValidPrintContrast(false),
                        jobPerf.GetSideStandardType(false), false, trans);
                }

                StoreJobSheetSideStandardTypes(job, trans);

                trans.Commit();
            }
            catch
            {
                trans.Rollback();
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Stores a handheld-measured color as a current color first, because its tolerance rows
        /// need the returned ID. Then, for each attribute type valid under the given contrast and
        /// standard type, it generates a default tolerance against the paper and stores it under
        /// that ID.
        /// </summary>
        private void StoreHandheldTargetColor(TargetColor targetColor, ColorLibrary.DBColorDataSource currentColorDS, 
           DBTarTolDataSource currentTarTolDS, DBTarTolGeneratorUtility ttGenUtility, TargetColor paper, 
            IValidPrintContrast validPrintContrast, EStandardType jobStandardType, SqlTransaction trans)
        {
            int iColorID = currentColorDS.StoreTargetColor(targetColor, trans);

            TarTolData ttData;

            foreach (EAttributeType eAttrType in targetColor.GetValidAttributeTypes(validPrintContrast, jobStandardType))
            {
                ttData = ttGenUtility.GenerateDefaultTarTol(targetColor, eAttrType, paper, trans);

                currentTarTolDS.StoreTarTolData(ttData, iColorID, eAttrType, trans);
            }
        }

        private void UpdateColorBarLocation(int iSheetSideID, EColorbarLocation eColorBarlocation,
            SqlTransaction trans)
        {
            // Only COLORBAR_GRIPPER is stored as "1"; every other location writes "0".
            bool bIsOnGripper = (eColorBarlocation == EColorbarLocation.COLORBAR_GRIPPER);

            DBDataSourceHelper.ExecuteCommand(
                m_Connection, trans,
                "sp_UpdateColorBarLocationInSheetSide",
                new string[2] {"@ssIsGripper", "@ssID"},
                new string[2] {((bIsOnGripper) ? "1" : "0"), iSheetSideID.ToString()});
        }

        /// <summary>
        /// The first definition is stored with the bottom flag 1 and the second with 0. Null
        /// entries are skipped by UpdateColorBar, and an empty array writes nothing. Three or more
        /// definitions throw ArgumentException, but only after the first two are written, so the
        /// caller's rollback is what undoes them.
        /// </summary>
        void UpdateColorBars(int iSheetSideID, DBColorBarDataSource dataSource, ColorBarDefinition[] colorbars, SqlTransaction trans)
        {
            if (colorbars == null)
                throw new ArgumentNullException("colorbars");

            if (colorbars.Length >= 1)
                UpdateColorBar(colorbars[0], iSheetSideID, 1, dataSource, trans);

            if (colorbars.Length >= 2)
                UpdateColorBar(colorbars[1], iSheetSideID, 0, dataSource, trans);

            if (colorbars.Length >= 3)
                throw new ArgumentException("colorbarsFront");
        }

        /// <summary>
        /// Removes the spectral data of the side's OK sheet first, then deletes the side's sheets.
        /// Both calls run in the caller's transaction.
        /// </summary>
        void RemoveAllSheetsFromSide(int iJobID, int iSheetSideID, SqlTransaction trans)
        {
            DBDataSourceHelper.ExecuteCommand(
                m_Connection, trans, 
                "sp_ColorSpectralDataRemoveForOKSheet", 
                new string[] { "@ssID" }, 
                new string[] { iSheetSideID.ToString() },
                60);

            DBDataSourceHelper.ExecuteCommand(
                m_Connection, trans, 
                "sp_SheetsFromASideDelete", 
                new string[] { "@jbID", "@ssID" },
                new string[] { iJobID.ToString(), iSheetSideID.ToString() },
                60);
        }

		/// <summary>
		/// Stores the alignment enum as an int, together with the offset from GetAlignmentOffsetMM,
		/// on the job identified by iJobID.
		/// </summary>
		private void UpdatePressSheetAlignment(int iJobID, IPressSheetAlignment pressSheetAlignment,
			SqlTransaction trans)
		{
			SqlCommand sqlCmd = DBDataSourceHelper.CreateAndGetCommandInATransaction(
				m_Connection, "sp_UpdateSheetAlignment",
				trans);

			sqlCmd.Parameters.AddWithValue("@pjPaperAlignmentOnPress",
                (int) pressSheetAlignment.GetPressSheetAlignment());
			sqlCmd.Parameters.AddWithValue("@pjPaperAlignmentOffset",
                pressSheetAlignment.GetAlignmentOffsetMM());
			sqlCmd.Parameters.AddWithValue("@pjjbID", iJobID);

			sqlCmd.ExecuteNonQuery();
	    }

        /// <summary>
        /// If the paper color is not found, this stores it, links it to the sheet side as its
        /// paper, and generates tolerances for each valid attribute type; it then returns true. If
        /// the paper is found, nothing is written and it returns false.
        /// </summary>
        bool UpdatePaper(int iSheetSideID, ITarTolGenerator ttGenerator, TargetColor paper, ColorLibrary.DBColorDataSource colorDS, IValidPrintContrast validPrintContrast, EStandardType jobStandardType, SqlTransaction trans)
        {
            if (IsStoreNeeded(colorDS, paper.GetColorName(), paper.GetColorGroupName(), trans))
            {
                int iColorID = colorDS.StoreTargetColor(paper, trans);

                SqlCommand sqlCmd = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_Connection,
                                                                                         "sp_UpdatePaperSheetSideLinks",
                                                                                         trans);

                sqlCmd.Parameters.AddWithValue("@ssID", iSheetSideID);
                sqlCmd.Parameters.AddWithValue("@sscoPaperID", iColorID);
                sqlCmd.ExecuteNonQuery();

                // Tolerances are generated under the paper's name with the sheet-side part removed
                // by TargetColorNamer.
                string strTarTolColorName = TargetColorNamer.RemoveSheetSideFromPaperName(paper.GetColorName());

                // The paper is passed both as the color whose tolerances are generated and as the
                // paper color they are measured against.
                UploadTarTols(ttGenerator, iColorID, paper,
                    strTarTolColorName, paper.GetValidAttributeTypes(validPrintContrast, jobStandardType),  paper, trans);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Calls UpdateTarTol once per attribute type, all in the caller's transaction. An empty
        /// eAttrs writes nothing.
        /// </summary>
        private void UploadTarTols(ITarTolGenerator tarTolGenerator, int iColorID, TargetColor tc,
            string templateColorName, IEnumerable<EAttributeType> eAttrs, TargetColor paperColor, SqlTransaction trans)
        {
            foreach (EAttributeType eAttrType in eAttrs)
            {
                tarTolGenerator.UpdateTarTol(tc, iColorID, templateColorName, eAttrType,
                    paperColor, trans);
            }
        }

        private void UpdateColorBar(ColorBarDefinition cbd, int iSheetID, int iIsBottomCb,
            DBColorBarDataSource colorBarDS, SqlTransaction trans)
        {
            // A null definition is skipped silently, so a missing bar is not an error. The
            // transaction is required for everything else.
            if (cbd == null) return;

            if (trans == null) throw new ArgumentNullException("trans");

            // The definition is stored first to get a new ID, then sp_UpdateColorBar links that ID
            // to the side. The bottom flag goes in as the string "1" or "0".
            int iCBDefinitionID = colorBarDS.StoreColorBarDefinition(cbd, trans);

            DBDataSourceHelper.ExecuteCommand(
                m_Connection, trans,
                "sp_UpdateColorBar",
                new string[] { "@iSheetSideID", "@IsBottomCB", "@iNewCBID" },
                new string[] { iSheetID.ToString(), iIsBottomCb.ToString(), iCBDefinitionID.ToString() });
        }

        /// <summary>
        /// Tests whether the color exists by trying to load it. If LoadTargetColor throws, whatever
        /// the exception, the color counts as missing and true is returned; if it returns normally,
        /// false is returned.
        /// </summary>
        private bool IsStoreNeeded(ColorLibrary.DBColorDataSource colorDS, string strName, string strGroupName, SqlTransaction trans)
        {
            try
            {
                colorDS.LoadTargetColor(strName, strGroupName, trans);
            }
            catch //not found
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies each instruction in list order according to its InkWellAction; any other action
        /// value is ignored by the switch. The result is true if any UPDATE ran or any INSERT took
        /// its color from the template. After all instructions, the make-OK flags for the whole
        /// side are rewritten from inkWells.
        /// </summary>
        private bool ProcessInkWellActions(int iJobID, int iSheetSideID, int iInkWellStartLocation, IList alInkWellChangeInstructions, bool bIsFront,
            IEnumerable coHandheldColors, DBTemplateTargetDataSource templateTargetDS, ColorLibrary.DBColorDataSource currentColorDS, 
            DBTarTolDataSource currentTarTolDS, DBTarTolGeneratorUtility ttGenUtility, TargetColor tcPaper, EIllumObs eIllumObs, 
            EDensityStatus eDensityStatus, IValidPrintContrast validPrintContrast, EStandardType jobStandardType, 
            InkWellsInterface inkWells, SqlTransaction trans)
        {
            bool bIsAnInkWellUpdated = false;
	            
            for (int iInstructionIndex = 0; iInstructionIndex < alInkWellChangeInstructions.Count; iInstructionIndex++)
            {
                TInkWellChangeInstruction iwci = (TInkWellChangeInstruction) alInkWellChangeInstructions[iInstructionIndex];

                switch (iwci.InkWellAction)
                {
                    case EInkWellAction.DELETE:
                        // DELETE works on OriginalInkWellNumber, while UPDATE and INSERT use
                        // FinalInkWellNumber.
                        DeleteColorAndUpdateInkWell(iSheetSideID, iInkWellStartLocation, iwci.OriginalInkWellNumber, trans);
                        break;
                    case EInkWellAction.UPDATE:
                        UpdateColorAndUpdateInkWell(iJobID, iSheetSideID, iInkWellStartLocation,
                            iwci.FinalInkWellNumber, iwci.OriginalColorKey, bIsFront, trans);
                        bIsAnInkWellUpdated = true;
                        break;
                    case EInkWellAction.INSERT:
                        bIsAnInkWellUpdated |=
                            InsertColorAndUpdateInkWell(iJobID, iSheetSideID, iInkWellStartLocation,
                                iwci.FinalInkWellNumber, iwci.OriginalColorKey, bIsFront, coHandheldColors, templateTargetDS, 
                                currentColorDS, currentTarTolDS, ttGenUtility, tcPaper, eIllumObs, eDensityStatus,
                                validPrintContrast, jobStandardType, trans);
                        break;
                }
            }

            UpdateInkWellsForMakeOK(iJobID, iSheetSideID, inkWells, trans);

            return bIsAnInkWellUpdated;
        }

        /// <summary>
        /// Fills a well from one of two sources. If a handheld color has the same base name, the
        /// first match is stored with default tolerances and false is returned. Otherwise the
        /// template target's color and tolerances are copied into the job and true is returned.
        /// Either way the well then points at a color named for this side and well.
        /// </summary>
        private bool InsertColorAndUpdateInkWell(int iJobID, int iSheetSideID, int iInkWellStartLocation, int iInkWellNumber, ColorKey ckUpdateColor, bool bIsFront,
            IEnumerable coHandheldColors, DBTemplateTargetDataSource templateTargetDS, ColorLibrary.DBColorDataSource currentColorDS, 
            DBTarTolDataSource currentTarTolDS, DBTarTolGeneratorUtility ttGenUtility, TargetColor tcPaper, EIllumObs eIllumObs, 
            EDensityStatus eDensityStatus, IValidPrintContrast validPrintContrast, EStandardType jobStandardType, SqlTransaction trans)
        {
            // The well index is 1-based relative to the start location. With a start of 1 and well
            // 4 the index is 4; with a start of 5 and well 6 it is 2.
            string strInkWellColorSheet = TargetColorNamer.CreateSheetSideInkWellSolidColorName(ckUpdateColor.ColorName, bIsFront, iInkWellNumber - iInkWellStartLocation + 1);
            IEnumerator handheldColorsEnum = coHandheldColors.GetEnumerator();

            while (handheldColorsEnum.MoveNext())
            {
                TargetColor handheldTargetColor = (TargetColor)handheldColorsEnum.Current;
                string strHandheldColorWithoutSheetInkWell = TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(
                    handheldTargetColor.ColorName);

                // String.Equals here is an ordinal, case-sensitive comparison against the handheld
                // name with its sheet-side ink-well part removed.
                if (ckUpdateColor.ColorName.Equals(strHandheldColorWithoutSheetInkWell))
                {
                    // Renames the caller's TargetColor object in place, so the new name is visible
                    // in coHandheldColors after this call.
                    handheldTargetColor.ColorName = strInkWellColorSheet;

                    StoreHandheldTargetColor(handheldTargetColor, currentColorDS, currentTarTolDS, ttGenUtility, 
                        tcPaper, validPrintContrast, jobStandardType, trans);

                    UpdateColorAndUpdateInkWell(iJobID, iSheetSideID, iInkWellStartLocation, iInkWellNumber, new ColorKey(strInkWellColorSheet, ckUpdateColor.GroupName), bIsFront, trans);

                    return false;
                }
            }

            // Template path: the target is loaded by the instruction's original name and group.
            // The job's illuminant/observer and density status are applied to its color before
            // attribute types and tolerances are read.
            Target tgtFromTemplate = templateTargetDS.LoadTarget(ckUpdateColor.ColorName, ckUpdateColor.GroupName, trans);
            
            TargetColor tempColor = tgtFromTemplate.TargetColor;
            tempColor.ColorData.SetIllumOBS(eIllumObs);
            tempColor.ColorData.SetDensityStatus(eDensityStatus);

            EAttributeType[] arrAttrTypes = tgtFromTemplate.GetAttributeTypes(tempColor);

			// Tolerance data is collected per attribute type while tempColor still has its
			// template name; the rename follows afterwards.
			Hashtable htAttrTypeToTolData = new Hashtable();

            foreach (EAttributeType eAttrType in arrAttrTypes)
            {
                htAttrTypeToTolData[eAttrType] = tgtFromTemplate.GetTarTolData(tempColor, eAttrType);
            }

            tempColor.ColorName = strInkWellColorSheet;

            // The template color is stored under the sheet-side ink-well name. The returned ID is
            // what each copied tolerance is stored against below.
            int iInKWellColorByTemplateID = currentColorDS.StoreTargetColor(tempColor, trans);

            ICollection attrTypes = htAttrTypeToTolData.Keys;

            foreach (EAttributeType et in attrTypes)
            {               
                currentTarTolDS.StoreTarTolData((TarTolData)htAttrTypeToTolData[et], iInKWellColorByTemplateID, et, trans);
            }
  
            UpdateColorAndUpdateInkWell(iJobID, iSheetSideID, iInkWellStartLocation, iInkWellNumber, new ColorKey(strInkWellColorSheet, ckUpdateColor.GroupName), bIsFront, trans);

            return true;
        }

        private void DeleteColorAndUpdateInkWell(int iSheetSideID, int iInkWellStartLocation, int iInkWellNumber, SqlTransaction trans)
        {
            // Marks the well as empty with IsOn "1" and make-OK "0", converting the well number to
            // a 1-based position the same way as the other helpers.
            DBDataSourceHelper.ExecuteCommand(
                m_Connection, trans,
                "sp_UpdateInkWellsWithEmptyInkWell",
                new string[] {"@iwssID", "@iwNumber", "@iwIsOn", "@iwIsSelectedForMakeOK"},
                new string[] { iSheetSideID.ToString(), (iInkWellNumber - iInkWellStartLocation + 1) + "", "1", "0" });
        }

        /// <summary>
        /// Sets make-OK to false. ProcessInkWellActions rewrites the make-OK flags for the whole
        /// side once all instructions have run.
        /// </summary>
        private void UpdateColorAndUpdateInkWell(int iJobID, int iSheetSideID, int iInkWellStartLocation, int iInkWellNumber, ColorKey ckUpdateColor, bool bIsFront, SqlTransaction trans)
        {
            UpdateColorAndUpdateInkWell(iJobID, iSheetSideID, iInkWellStartLocation, iInkWellNumber, ckUpdateColor, bIsFront, false, trans);
        }

        /// <summary>
        /// Looks up the color's ID by its current name, writes the ink well row, then renames the
        /// color. The name is stripped by RemoveSheetSideInkWellStringFromColorName and rebuilt for
        /// bIsFront and the converted well number, so the stored color is named for the well it now
        /// occupies.
        /// </summary>
        private void UpdateColorAndUpdateInkWell(int iJobID, int iSheetSideID, int iInkWellStartLocation, int iInkWellNumber, ColorKey ckUpdateColor, bool bIsFront, bool bIsSelectedForMakeOK, SqlTransaction trans)
        {
            int iConvertedInkWellNumber = iInkWellNumber - iInkWellStartLocation + 1;

            int iColorID = DBDataSourceHelper.ExecuteCommandAndGetReturnValue(
                m_Connection, trans,
                "sp_GetColorID",
                new string[] { "@jbID", "@coName", "@cogrName" }, 
                new string[] { iJobID.ToString(), ckUpdateColor.ColorName, ckUpdateColor.GroupName });

            UpdateInkWellsInDB(iSheetSideID, iColorID, iConvertedInkWellNumber, bIsSelectedForMakeOK, trans);

            string strColorNameWithoutSheetSideString = 
                TargetColorNamer.RemoveSheetSideInkWellStringFromColorName(ckUpdateColor.ColorName);

            string strNewColorName = TargetColorNamer.CreateSheetSideInkWellSolidColorName(strColorNameWithoutSheetSideString,
                bIsFront, iConvertedInkWellNumber);

            DBDataSourceHelper.ExecuteCommand(
                m_Connection, trans,
                "sp_RenameColor",
                new string[] { "@coID", "@coName", "@cogrName" },
                new string[] { iColorID.ToString(), strNewColorName, ckUpdateColor.GroupName });
        }

        /// <summary>
        /// Writes one ink well row linking the side, the 1-based well number and the color. IsOn is
        /// always "1"; only the make-OK flag varies.
        /// </summary>
        private void UpdateInkWellsInDB(int iSheetSideID, int iColorID, int iConvertedInkWellNumber, bool bIsSelectedForMakeOK, SqlTransaction trans)
        {
            DBDataSourceHelper.ExecuteCommand(
                m_Connection, trans,
                "sp_UpdateInkWells",
                new string[] { "@iwssID", "@iwNumber", "@coID", "@iwIsOn", "@iwIsSelectedForMakeOK" },
                new string[] { iSheetSideID.ToString(), iConvertedInkWellNumber.ToString(), iColorID.ToString(), "1", bIsSelectedForMakeOK ? "1" : "0" });

        }

        /// <summary>
        /// Creates a job data source and writes one standard type per sheet side, front at index 0
        /// and the perfecting back side at index 1, in the caller's transaction.
        /// </summary>
        private void StoreJobSheetSideStandardTypes(Job job, SqlTransaction sqlTrans)
        {
            Jobs.DBJobDataSource dbJobDataSource = m_dbJobDataSourceFactory.CreateDBJobDataSource();

            int[] arrSheetSideIDs = job.GetSheetSideIDs();

            JobPerfecting jobPerfecting = job as JobPerfecting;

            if (jobPerfecting != null)
            {
                dbJobDataSource.SetStandardType(arrSheetSideIDs[0], jobPerfecting.GetSideStandardType(true), sqlTrans);
                dbJobDataSource.SetStandardType(arrSheetSideIDs[1], jobPerfecting.GetSideStandardType(false), sqlTrans);
            }
            else
            {
                dbJobDataSource.SetStandardType(arrSheetSideIDs[0], job.CurrentSideStandardType, sqlTrans);
            }
        }
    }
}
