using System;
using System.Data;
using System.Data.SqlClient;

using ATSIICore;
using ATSIICore.ColorLibrary;
using ATSIICore.Jobs;
using ATSIICore.Profiling;
using ATSIICore.Util;

using JobData;

using ResourceBundleATSIICore = ATSIICore.ResourceBundleATSIICore;

using AlraLio.ColorEnumerations;

namespace ProjectLibrary
{
    /// <summary>
    /// Base class for implementing a data source used to store and load projects from the database.
    /// </summary>
    public abstract class DBProjectDataSource : ProjectDataSource
    {
        #region Protected variables

        /// <summary>
        /// Sql connection to the database.
        /// </summary>
        protected SqlConnection Connection;

        #endregion

        #region Private variables
        
        /// <summary>
        /// Held separately from the base class so that LoadProject can ask it for the system
        /// default cal space once the profiling targets are known.
        /// </summary>
        private readonly IDefaultSystemCalSpaceType _defaultSystemCalSpaceType;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connection">Connection to the database.</param>
        /// <param name="configurationSettings">Interface to the configuration settings.</param>
        /// <param name="pressToolIniFile">Interface to press tool ini file</param>
        /// <param name="ats2INIFile">Interface to the ats2 ini file.</param>
        /// <param name="defaultSystemCalSpaceType">Used to determine the default calspace of a project</param>
        /// <exception cref="ArgumentNullException"><paramref name="connection" /> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException">Connection is not open.</exception>
        protected DBProjectDataSource(SqlConnection connection, IConfigurationSettings configurationSettings,
                                      PressToolOptionsFromIniFile pressToolIniFile, ATS2IniFile ats2INIFile,
                                      IDefaultSystemCalSpaceType defaultSystemCalSpaceType)
            : base(configurationSettings, pressToolIniFile, ats2INIFile, defaultSystemCalSpaceType)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            // The connection is stored before the state check, but the constructor still throws
            // when it is not open, so no instance ever exists over a closed connection.
            Connection = connection;
            _defaultSystemCalSpaceType = defaultSystemCalSpaceType;
            // Every command built here runs on this connection without opening it, so it has to be
            // open already; the base constructor has run by this point.
            if (Connection.State != ConnectionState.Open)
            {
                throw new ArgumentException("A connection must be opened first before using the database.");
            }
        }

        #endregion

        #region ProjectDataSource Implementation

        #region Load Routines

        /// <summary>
        /// Loads a project from the database
        /// </summary>
        /// <param name="strProject">Project name</param>
        /// <returns>A project object with the project information contained in it</returns>
        /// <exception cref="ArgumentNullException"><paramref name="strProject"/> is <c>null</c>.</exception>
        /// <exception cref="DataException">Project template was not found in the database.</exception>
        public override Project LoadProject(string strProject)
        {
            if (strProject == null)
            {
                throw new ArgumentNullException("strProject");
            }

            // Declared outside the try so that the finally block can close it even when
            // ExecuteReader or a field read throws.
            SqlDataReader reader = null;
            int iProjectID;
            // The project is built before the query runs, so the name and press tool options are
            // in place even for a project whose rows turn out to be missing.
            Project project = new Project(new PressToolGraphOptions(PressToolINIFile));
            try
            {
                // The procedure name is built from the table type, so a derived class picks its
                // own family of procedures, for example "sp_" + "PL" + "ProjectsSelect" gives
                // "sp_PLProjectsSelect".
                SqlCommand cmdProject = DBDataSourceHelper.CreateAndGetCommand(Connection, "sp_" + GetTableTypeForSProc() + "ProjectsSelect");

                AddParamsForProjectLoad(cmdProject.Parameters, strProject);

                // Get project table info
                reader = cmdProject.ExecuteReader();

                project.StrName = strProject;

                // Now get Front inkwell info
                ExtractInks(reader, out project.ArrStrFrontInkColorNames, out project.ArrStrFrontColorLibraryNames,
                    out project.ArrSelectedForMakeOKStatusesFront);

                // The stored procedure returns five result sets in a fixed order: front inks, back
                // inks, front sheet side, back sheet side, then the project row. Each NextResult
                // moves on one set, so the extraction calls must keep this order.
                reader.NextResult();
                // Get back inkwell info
                ExtractInks(reader, out project.ArrStrBackInkColorNames, out project.ArrStrBackColorLibraryNames,
                    out project.ArrSelectedForMakeOKStatusesBack);

                // Get appearace table info: front
                reader.NextResult();
                // A missing sheet side row does not fail the load; ExtractSheetSideInfo leaves
                // nulls, a wide tolerance factor of 1 and a sheet side ID of -1.
                ExtractSheetSideInfo(reader, out project.StrPaperReflLibName, out project.StrPaperReflColName, out project.StrColorBarFrontTop, out project.StrColorBarFrontBottom,
                    out project.EColorBarLocationFront, out project.EColorBarAlignmentFront, out project.dWideToleranceFactorFront, out project.iSheetSideIDFront);

                // Get appearace table info : back
                reader.NextResult();
                ExtractSheetSideInfo(reader, out project.StrBackPaperReflLibName, out project.StrBackPaperReflColName, out project.StrColorBarBackTop, out project.StrColorBarBackBottom,
                    out project.EColorBarLocationBack, out project.EColorBarAlignmentBack, out project.dWideToleranceFactorBack, out project.iSheetSideIDBack);

                // Get the project row
                reader.NextResult();

                // Only a missing project row is an error; empty ink or sheet side sets earlier on
                // still load.
                if (!reader.Read())
                {
                    throw new DataException(ResourceBundleATSIICore.GetResourceBundle().GetString("Project template not found"));
                }

                project.StrPress = reader.GetValue(reader.GetOrdinal("prName")).ToString().Trim();
                // These direct casts throw InvalidCastException on a DBNull or on a column of
                // another type, so the columns read here must be non-null and of exactly these
                // types.
                project.bMinusPaper = (bool)reader.GetValue(reader.GetOrdinal("pjUseMinusPaper"));
                project.EDensityStatus = (EDensityStatus)reader.GetValue(reader.GetOrdinal("pjDensityStatus"));
                project.EIllObs = (EIllumObs)reader.GetValue(reader.GetOrdinal("pjIllumObs"));
                project.BReStateAllSheetOnOk = (bool)reader.GetValue(reader.GetOrdinal("pjReStateAllSheetOnOK"));

                project.BUseDensityOnlyDuringMakeReady = (bool)reader.GetValue(reader.GetOrdinal("pjUseDensityOnlyDuringMakeReady"));

                project.bAssumePaperBeforeFirstPatch = (bool)reader.GetValue(reader.GetOrdinal("pjAssumePaperBeforeFirstPatch"));  

                project.EDeltaECalculation = (EDeltaECalculation)reader.GetValue(reader.GetOrdinal("pjDefaultDeltaECalc"));						

                project.dLDeltaECMC = (double)reader.GetValue(reader.GetOrdinal("pjLDeltaECMC"));
                project.dCDeltaECMC = (double)reader.GetValue(reader.GetOrdinal("pjCDeltaECMC"));
                project.dKLDeltaECIE94 = (double)reader.GetValue(reader.GetOrdinal("pjKLDeltaECIE94"));
                project.dKCDeltaECIE94 = (double)reader.GetValue(reader.GetOrdinal("pjKCDeltaECIE94"));
                project.dKLDeltaECIE2000 = (double)reader.GetValue(reader.GetOrdinal("pjKLDeltaECIE2000"));
                project.dKCDeltaECIE2000 = (double)reader.GetValue(reader.GetOrdinal("pjKCDeltaECIE2000"));
                project.dCompensationFactorForDotGain = (double)reader.GetValue(reader.GetOrdinal("pjCompensationFactorForDotGain"));
                project.iProfilingTargetID = (int)reader.GetValue(reader.GetOrdinal("pjProfilingTargetID"));
                

                // A null sheet length is stored on the project as -1.
                if (!reader.IsDBNull(reader.GetOrdinal("pjSheetLength")))
                    project.DSheetLength = (double)reader.GetValue(reader.GetOrdinal("pjSheetLength"));
                else
                    project.DSheetLength = -1;
                project.dAlignmentOffsetMM = reader.GetDouble(reader.GetOrdinal("pjPaperAlignmentOffset"));
                project.eSheetAlignment =
                    (ESheetAlignment) reader.GetInt32(reader.GetOrdinal("pjPaperAlignmentOnPress"));


                // Must be called while the reader is still on the project row, because derived
                // classes read job columns from it.
                project.iJobID = GetJobID(reader);

                // The ID has to be read before the reader is closed, because the notes and
                // profiling data are loaded by ID after the finally block.
                iProjectID = reader.GetInt32(reader.GetOrdinal("pjID")); // Get project ID for getting project notes

                project.iProjectID = iProjectID;
            }
            finally
            {
                // Reader is null only when command creation or ExecuteReader threw before it was
                // assigned.
                if (reader != null)
                {
                    reader.Close();
                }
            }

            // Load project notes.
            LoadProjectNotes(project, iProjectID);

            project.rProfilingEnvironment = ExtractProfilingEnvironment(project.iProjectID);
            project.rProfilingOptions = ExtractProfilingOptions(project.iProjectID);

            // The cal space needs the targets, illuminant/observer and density status that were
            // loaded above, so this must come last.
            project.CalSpaceType = ProjectCalSpaceDeterminer.DetermineCalSpaceTypeFromProjectTargets(project, CreateColorDataSource(project.EIllObs, project.EDensityStatus, GetApplicationType()), _defaultSystemCalSpaceType.GetDefaultSystemCalSpaceType());
            
            return project;
        }

        /// <summary>
        /// Adds parameters to command used in loading the project from the database.
        /// <remarks>This routine is called just before the project is loaded from the database. The default implementation
        /// adds the project name.</remarks>
        /// </summary>
        /// <param name="collection">Parameter collection in the command.</param>
        /// <param name="strProject">Project name</param>
        protected virtual void AddParamsForProjectLoad(SqlParameterCollection collection, string strProject)
        {
            collection.AddWithValue("@pjName", strProject);
        }

        /// <summary>
        /// Returns the ID of the Job for the project.
        /// </summary>
        /// <remarks>The default implementation simply returns -1.</remarks>
        /// <param name="reader">The reader positioned on the project row.</param>
        /// <returns>The ID of the Job or -1 if the project does not belong to a job.</returns>
        protected virtual int GetJobID(SqlDataReader reader)
        {
            // A derived class that stores jobs must override this to read the job column from the
            // current row.
            return -1;
        }

        /// <summary>
        /// Extracts the ink information (ink color name, color library name, whether inkwell is selected for Make OK)
        /// from the database when a project is being loaded.
        /// </summary>
        /// <remarks><paramref name="inkNames"/>, <paramref name="inkGroups"/> and <paramref name="selectedForMakeOKStatuses"/>
        /// arrays have a length of 16 at the end of this method.
        /// </remarks>
        /// <param name="reader">
        /// Reader used to read the ink information from the database. Do not call
        /// <see cref="SqlDataReader.Close"/> in the implementation.
        /// </param>
        /// <param name="inkNames">
        /// A length 16 array where each element is the ink color name (null for the switched off inks).
        /// </param>
        /// <param name="inkGroups">
        /// A length 16 array where each element is the ink color library name (null for the switched off inks).
        /// </param>
        /// <param name="selectedForMakeOKStatuses">
        /// A length 16 array where each element indicates whether the given inkwell is selected for Make OK.
        /// </param>
        protected virtual void ExtractInks(SqlDataReader reader, out string[] inkNames, out string[] inkGroups, out bool[] selectedForMakeOKStatuses)
        {
            int iOrdinalColorName = reader.GetOrdinal("coName");
            int iOrdinalColorLibraryName = reader.GetOrdinal("cogrName");
            int iOrdinalIWNumber = reader.GetOrdinal("iwNumber");

            // There are always exactly 16 slots. Wells with no row stay null (or false) and mean
            // switched-off inks.
            inkNames = new string[16];
            inkGroups = new string[16];
            selectedForMakeOKStatuses = new bool[16];

            while (reader.Read())
            {
                // iwNumber is 1-based: well 1 goes to index 0 and well 16 to index 15. A number
                // outside 1..16 throws IndexOutOfRangeException. If a well number repeats, the
                // later row overwrites the earlier one.
                inkNames[reader.GetInt32(iOrdinalIWNumber) - 1] = reader.GetValue(iOrdinalColorName).ToString().Trim();
                inkGroups[reader.GetInt32(iOrdinalIWNumber) - 1] = reader.GetValue(iOrdinalColorLibraryName).ToString().Trim();
                ExtractInksByTableType(reader, iOrdinalIWNumber, selectedForMakeOKStatuses);
            }
        }

        /// <summary>
        /// Extracts the sheet side information (paper reflectance target, color bar info) from the database
        /// when a project is being loaded.
        /// </summary>
        /// <remarks>
        /// If it is not possible to extract some information, null should be used in the method's
        /// "out" parameters.
        /// </remarks>
        /// <param name="reader">
        /// Reader used to read the sheet side information from the database. Do not call
        /// <see cref="SqlDataReader.Read"/> or <see cref="SqlDataReader.Close"/> in the implementation.
        /// </param>
        /// <param name="paperColorGroup">Paper color group name for this sheetside.</param>
        /// <param name="paperColorName">Paper color target name for this sheetside.</param>
        /// <param name="colorBarNameTop">Top part of the colorbar.</param>
        /// <param name="colorBarNameBottom">Bottom part of the colorbar.</param>
        /// <param name="colorBarLocation">Whether the colorbar was on top or bottom of the sheetside.</param>
        /// <param name="alignment">Colorbar alignment.</param>
        /// <param name="dWideTolFactor">Wide Tol factor.</param>
        /// <param name="sheetSideId">The ID of sheet side.</param>
        private void ExtractSheetSideInfo(SqlDataReader reader, out string paperColorGroup, out string paperColorName,
                                          out string colorBarNameTop, out string colorBarNameBottom, out EColorbarLocation colorBarLocation, out ColorBar.EAlignment alignment, out double dWideTolFactor, out int sheetSideId)
        {
            // set defaults
            paperColorGroup = null;
            paperColorName = null;
            colorBarNameTop = null;
            colorBarNameBottom = null;
            dWideTolFactor = 1;
            alignment = ColorBar.EAlignment.AutoAlignment;
            sheetSideId = -1;
            colorBarLocation = EColorbarLocation.COLORBAR_INVALID;

            // At most one row is read per sheet side, and any further rows in the set are ignored.
            // The caller's NextResult then skips past them.
            if (reader.Read())
            {
                paperColorGroup = reader.GetValue(reader.GetOrdinal("cogrName")).ToString().Trim();
                paperColorName = reader.GetValue(reader.GetOrdinal("coName")).ToString().Trim();
                object objTop = reader.GetValue(reader.GetOrdinal("cbNameTop"));
                // Only the top colour bar name maps DBNull to null. For the other string columns,
                // DBNull.ToString() gives an empty string instead.
                colorBarNameTop = objTop is DBNull ? null : objTop.ToString().Trim();
                colorBarNameBottom = reader.GetValue(reader.GetOrdinal("cbNameBottom")).ToString().Trim();
                // Only a true flag means gripper. False means tail, and COLORBAR_INVALID remains
                // only when there is no row.
                colorBarLocation = ((bool)reader.GetValue(reader.GetOrdinal("ssIsGripper")))
                                       ? EColorbarLocation.COLORBAR_GRIPPER
                                       : EColorbarLocation.COLORBAR_TRAILING;
                dWideTolFactor = (double)reader.GetValue(reader.GetOrdinal("ssWideTolFactor"));
                alignment = (ColorBar.EAlignment)reader.GetInt32(reader.GetOrdinal("ssCBAlignment"));
                sheetSideId = reader.GetInt32(reader.GetOrdinal("ssID"));
            }
        }

        /// <summary>
        /// Loads the notes of a project from the database into the project.
        /// </summary>
        /// <param name="project">The project receiving the notes.</param>
        /// <param name="iProjectID">The ID of the project.</param>
        /// <exception cref="ArgumentNullException"><paramref name="project" /> is <c>null</c>.</exception>
        protected virtual void LoadProjectNotes(Project project, int iProjectID)
        {
            if (project == null)
            {
                throw new ArgumentNullException("project");
            }

            SqlDataReader reader = null;
            try
            {
                reader = DBDataSourceHelper.ExecuteCommandAndGetReader(Connection, "sp_" + GetTableTypeForSProc() + "ProjectNotesSelect",
                    new string[] { "@pnpjID" }, new string[] { iProjectID + "" });

                // Notes are placed in result order from index 0 onwards. More rows than ArrStrTags
                // has slots throw IndexOutOfRangeException.
                int iNoteIndex = 0;
                while (reader.Read())
                {
                    project.ArrStrTags[iNoteIndex] = reader.GetString(reader.GetOrdinal("notText"));
                    iNoteIndex++;
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Extracts the ink information specific to a given table type from the database
        /// when a project is being loaded.
        /// </summary>
        /// <param name="reader">
        /// Reader used to read the ink information from the database. Do not call
        /// <see cref="SqlDataReader.Read"/> or <see cref="SqlDataReader.Close"/> in the implementation.
        /// </param>
        /// <param name="iOrdinalInkNumber">ink number in the database.</param>
        /// <param name="selectedForMakeOKStatuses">
        /// The array that will hold whether the inkwell should be turned on
        /// when performing a make OK.
        /// </param>
        protected abstract void ExtractInksByTableType(SqlDataReader reader, int iOrdinalInkNumber, bool[] selectedForMakeOKStatuses);

        #endregion

        #region Store Routines

        /// <summary>
        /// Stores a project into the database.
        /// </summary>
        /// <param name="project">Project to store.</param>
        /// <exception cref="ArgumentNullException"><paramref name="project" /> is <c>null</c>.</exception>
        public override void StoreProject(Project project)
        {
            if (project == null)
            {
                throw new ArgumentNullException("project");
            }

            // One transaction covers every insert in StoreProjectDetails, so a failure anywhere
            // leaves none of the project's rows behind.
            SqlTransaction myTrans = Connection.BeginTransaction();
            try
            {
                StoreProjectDetails(project, myTrans);
                myTrans.Commit();
            }
            catch (Exception)
            {
                // If Rollback itself throws, that exception replaces the original one.
                myTrans.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Private method that stores the project. 
        /// </summary>
        /// <param name="project">The project to be stored.</param>
        /// <param name="myTrans">Instance to the transaction object.</param>
        /// <returns>The database id of the project</returns>
        private int StoreProjectDetails(Project project, SqlTransaction myTrans)
        {
            // Derived-class work runs first, before any sheet side, ink well or project row is
            // written.
            StoreProjectDetailsImpl(project, myTrans);

            // The front sheet side is always stored, because its ID is a required parameter of the
            // project insert.
            int issIDFront = StoreSheetSideInfo(myTrans, project, true);
            project.iSheetSideIDFront = issIDFront;

            StoreInkWell(myTrans, issIDFront, project.ArrStrFrontInkColorNames, project.ArrStrFrontColorLibraryNames,
                project.ArrSelectedForMakeOKStatusesFront);

            int issIDBack = -1;
            // The back side is stored only when a bottom colour bar name is set. Otherwise
            // issIDBack stays -1 and becomes NULL in the project row.
            if (project.StrColorBarBackBottom != null &&
                project.StrColorBarBackBottom.Length != 0)
            {
                issIDBack = StoreSheetSideInfo(myTrans, project, false);
                project.iSheetSideIDBack = issIDBack;

                StoreInkWell(myTrans, issIDBack, project.ArrStrBackInkColorNames, project.ArrStrBackColorLibraryNames,
                    project.ArrSelectedForMakeOKStatusesBack);
            }

            SqlCommand cmdRemainingInfo = DBDataSourceHelper.CreateAndGetCommandInATransaction(Connection, "sp_" + GetTableTypeForSProc() + "ProjectsInsert", myTrans);

            AddParamsForRemainingInfoInStoreProject(cmdRemainingInfo, project, issIDFront, issIDBack);

            DBDataSourceHelper.AddRetValParamToCommand(cmdRemainingInfo);

            // The profiling target must be stored before the project insert runs, because its ID
            // is passed in as @pjProfilingTargetID.
            int myProfilingTargetID = StoreProfilingTarget(project, myTrans);

            SqlParameter prm = new SqlParameter();
            prm.ParameterName = "@pjProfilingTargetID";
            prm.SqlDbType = SqlDbType.Int;
            prm.Value = myProfilingTargetID;

            cmdRemainingInfo.Parameters.Add(prm);

            cmdRemainingInfo.ExecuteNonQuery();

            // @RetVal was added by AddRetValParamToCommand, and the procedure's return value is
            // used as the new project ID.
            int projectID = (int)cmdRemainingInfo.Parameters["@RetVal"].Value;

            // Notes, environment and options are keyed by the project ID, so they can only be
            // stored after the project insert.
            StoreProjectNotes(project, projectID, myTrans);

            // Set before the profiling calls, which read project.iProjectID rather than take the
            // ID as a parameter.
            project.iProjectID = projectID;

            StoreProfilingEnvironment(project, myTrans);
            StoreProfilingOptions(project, myTrans);

            return projectID;
        }

        /// <summary>
        /// Stores the project details in a project (to be implemented by derived classes).
        /// </summary>
        /// <param name="project">The project to be stored.</param>
        /// <param name="myTrans">Instance to the transaction object.</param>
        protected abstract void StoreProjectDetailsImpl(Project project, SqlTransaction myTrans);

        /// <summary>
        /// Stores the project notes.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="iProjectID">The ID of the project.</param>
        /// <param name="myTrans">Instance to the transaction object.</param>
        /// <exception cref="ArgumentNullException"><paramref name="project" /> is <c>null</c>.</exception>
        protected virtual void StoreProjectNotes(Project project, int iProjectID, SqlTransaction myTrans)
        {
            if (project == null)
            {
                throw new ArgumentNullException("project");
            }

            // First delete all project notes in the database.
            SqlCommand cmdDelete = DBDataSourceHelper.CreateAndGetCommandInATransaction(Connection, "sp_" + GetTableTypeForSProc() + "ProjectNotesDelete", myTrans);
            // Notes are replaced rather than merged: all existing notes are deleted first, so a
            // rerun with the same ID does not create duplicates.
            cmdDelete.Parameters.AddWithValue("@pnpjID", iProjectID);
            cmdDelete.ExecuteNonQuery();

            // Now insert new ones.
            foreach (string strNoteText in project.ArrStrTags)
            {
                // Null entries are skipped, so unused note slots are not stored.
                if (strNoteText == null)
                {
                    continue;
                }

                // Each note needs a fresh command, because the parameters are added to a new
                // collection every time.
                SqlCommand cmdInsert = DBDataSourceHelper.CreateAndGetCommandInATransaction(Connection, "sp_" + GetTableTypeForSProc() + "ProjectNotesInsert", myTrans);

                SetInsertProjectNoteInputParameters(strNoteText, iProjectID, cmdInsert.Parameters);

                cmdInsert.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Set the input parameters for storing a project notes.
        /// <remarks>The default implementation sets fields for the ProjectPLNotes database table.</remarks>
        /// </summary>
        /// <param name="strNoteText">Note text.</param>
        /// <param name="iProjectID">Project ID.</param>
        /// <param name="parameters">Command object for inserting a project note.</param>
        protected virtual void SetInsertProjectNoteInputParameters(string strNoteText, int iProjectID, SqlParameterCollection parameters)
        {
            parameters.AddWithValue("@notText", strNoteText);
            // In the default implementation every note is written with type 0.
            parameters.AddWithValue("@notType", 0);
            parameters.AddWithValue("@pnpjID", iProjectID);
        }

        /// <summary>
        /// Stores a project but takes in a <see cref="SqlTransaction"/> as a parameter.
        /// <remarks>This method should only be called if you are controlling your own transaction and commits.</remarks>
        /// </summary>
        /// <param name="project">The project to be stored.</param>
        /// <param name="myTrans">Instance to the transaction object.</param>
        /// <returns>The ID of the project</returns>
        public virtual int StoreProject(Project project, SqlTransaction myTrans)
        {
            // This overload neither commits nor rolls back. The caller owns the transaction, and
            // the connection must be the one the transaction was started on.
            return StoreProjectDetails(project, myTrans);
        }

        /// <summary>
        /// Adds parameters to the command used in StoreProject.
        /// <remarks>This routine is called just before the project is inserted in the database. The default implementation
        /// is fill in the columns in the project table of the database.</remarks>
        /// </summary>
        /// <param name="cmdRemainingInfo">The command used to call the sproc for storing a project.</param>
        /// <param name="project">The project being stored.</param>
        /// <param name="issIDFront">
        /// The ID of the sheetside for the front in the database.
        /// <remarks>The database column that this will be inserted into is specific to the project type.</remarks>
        /// </param>
        /// <param name="issIDBack">
        /// The ID of the sheetside for the back in the database.
        /// <remarks>The database column that this will be inserted into is specific to the project type.</remarks>
        /// </param>
        protected virtual void AddParamsForRemainingInfoInStoreProject(SqlCommand cmdRemainingInfo,
                                                                       Project project,
                                                                       int issIDFront,
                                                                       int issIDBack)
        {
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjName", new System.Data.SqlTypes.SqlString(project.StrName)));

            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjUseMinusPaper", project.bMinusPaper));
            // Tracking info is always stored as 50 zero bytes; no project field feeds it.
            byte[] trackinfo = new byte[50];
            {
                cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjTrackingInfo", trackinfo));
            }

            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjDensityStatus", (int)project.EDensityStatus));
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjIllumObs", (int)project.EIllObs));
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjReStateAllSheetOnOK", project.BReStateAllSheetOnOk));

            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjDefaultDeltaECalc", (int)project.EDeltaECalculation));
            
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjUseDensityOnlyDuringMakeReady", project.BUseDensityOnlyDuringMakeReady));
            
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjAssumePaperBeforeFirstPatch", project.bAssumePaperBeforeFirstPatch));
            
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjssIDFront", issIDFront));
            // -1 is the marker for "no back side" and is written as a database NULL.
            if (issIDBack == -1)
                cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjssIDBack", DBNull.Value));
            else
                cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjssIDBack", issIDBack));
            
            // The base class always writes the job tag as NULL.
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjjbtgID", DBNull.Value));
            
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjLDeltaECMC", project.dLDeltaECMC));
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjCDeltaECMC", project.dCDeltaECMC));
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjKLDeltaECIE94", project.dKLDeltaECIE94));
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjKCDeltaECIE94", project.dKCDeltaECIE94));
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjKLDeltaECIE2000", project.dKLDeltaECIE2000));
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjKCDeltaECIE2000", project.dKCDeltaECIE2000));
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjCompensationFactorForDotGain", project.dCompensationFactorForDotGain));
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjVerbalColorType", (int)project.eVerbalColor));
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjSheetLength", project.DSheetLength));
            // The offset is stored as the full double, and read back with GetDouble on load.
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjPaperAlignmentOffset", project.dAlignmentOffsetMM));
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjPaperAlignmentOnPress", (int)project.eSheetAlignment));


            // The cal space is narrowed to a byte, so only values from 0 to 255 survive the round
            // trip.
            cmdRemainingInfo.Parameters.Add(new SqlParameter("@pjCalSpaceType", (byte) (int) project.CalSpaceType));
        }

        /// <summary>
        /// Stores the sheet side information (paper reflectance target, colorbar) into the database.
        /// </summary>
        /// <param name="myTrans">Instance to the transaction object.</param>
        /// <param name="project">Project containing the information to store.</param>
        /// <param name="bIsSheetFront">Whether the sheet side being stored is the one on the front of the sheet or the one on the back.</param>
        /// <returns>The id of the stored sheet side info.</returns>
        protected virtual int StoreSheetSideInfo(SqlTransaction myTrans, Project project, bool bIsSheetFront)
        {
            SqlCommand cmd = DBDataSourceHelper.CreateAndGetCommandInATransaction(Connection, "sp_" + GetTableTypeForSProc() + "SheetSidesInsert", myTrans);

            int id;
            if (bIsSheetFront)
            {
                id = StoreSheetSide(cmd, project.StrPaperReflLibName, project.StrPaperReflColName, project.StrColorBarFrontTop, project.StrColorBarFrontBottom, project.EColorBarLocationFront,
                    project.EColorBarAlignmentFront, project.dWideToleranceFactorFront, true);
            }
            else
            {
                id = StoreSheetSide(cmd, project.StrBackPaperReflLibName, project.StrBackPaperReflColName, project.StrColorBarBackTop, project.StrColorBarBackBottom, project.EColorBarLocationBack,
                    project.EColorBarAlignmentBack, project.dWideToleranceFactorBack, false);
            }

            return id;
        }

        /// <summary>
        /// Stores the sheet side information (paper reflectance target, colorbar) into the database
        /// for a given sheet side (front or back side of the sheet).
        /// </summary>
        /// <param name="cmd">Command used to store the sheet side (call ExecuteNonQuery to actually store).</param>
        /// <param name="strPaperColorGroup">Paper color group name for this sheetside.</param>
        /// <param name="strPaperColorName">Paper color target name for this sheetside.</param>
        /// <param name="strColorBarNameTop">Top part of the colorbar.</param>
        /// <param name="strColorBarNameBottom">Bottom part of the colorbar.</param>
        /// <param name="eColorBarLocation">Whether the colorbar is located on the top or bottom of the sheet.</param>
        /// <param name="eAlignment">Colorbar alignment.</param>
        /// <param name="dWideTolFactor">Wide Tol factor.</param>
        /// <param name="bIsFront">Is this the front side of the sheet?</param>
        /// <returns>The id of the created ISS.</returns>
        protected virtual int StoreSheetSide(SqlCommand cmd, string strPaperColorGroup, string strPaperColorName,
                                             string strColorBarNameTop, string strColorBarNameBottom, EColorbarLocation eColorBarLocation, 
                                             ColorBar.EAlignment eAlignment, double dWideTolFactor, bool bIsFront)
        {
            AddParamsForStoreSheetSide(cmd, strPaperColorGroup, strPaperColorName, strColorBarNameTop, strColorBarNameBottom, eColorBarLocation, eAlignment, dWideTolFactor, bIsFront);
            cmd.ExecuteNonQuery();
            // This reads the @RetVal parameter added in AddParamsForStoreSheetSide, so an override
            // of that method has to add it as well.
            return (int)cmd.Parameters["@RetVal"].Value;
        }

        /// <summary>
        /// Adds the params for store sheet side.
        /// </summary>
        /// <param name="cmd">Command being used to insert information.</param>
        /// <param name="strPaperColorGroup">Paper color library.</param>
        /// <param name="strPaperColorName">Paper color target.</param>
        /// <param name="strColorBarNameTop">Top part of colorbar.</param>
        /// <param name="strColorBarNameBottom">Bottom part of colorbar.</param>
        /// <param name="eColorBarLocation">Whether the colorbar is located on the gripper or tail of the sheet.</param>
        /// <param name="eAlignment">Colorbar alignment.</param>
        /// <param name="dWideTolFactor">Wide Tol alignment.</param>
        /// <param name="bIsFront">Is this the front side of the sheet?</param>
        protected virtual void AddParamsForStoreSheetSide(SqlCommand cmd, string strPaperColorGroup, string strPaperColorName, string strColorBarNameTop, string strColorBarNameBottom, EColorbarLocation eColorBarLocation, ColorBar.EAlignment eAlignment, double dWideTolFactor, bool bIsFront)
        {
            // Only gripper maps to true. Both tail and invalid are stored as false, and therefore
            // load back as tail.
            cmd.Parameters.Add(new SqlParameter("@ssIsGripper", eColorBarLocation == EColorbarLocation.COLORBAR_GRIPPER));
            cmd.Parameters.Add(new SqlParameter("@ssCBAlignment", (int)eAlignment));
            cmd.Parameters.Add(new SqlParameter("@ssWideTolFactor", dWideTolFactor));

            // This must be added here, because StoreSheetSide reads @RetVal after the command
            // executes.
            DBDataSourceHelper.AddRetValParamToCommand(cmd);
        }

        /// <summary>
        /// Stores the inkwell information into the database.
        /// </summary>
        /// <param name="tran">The instance to the transaction object.</param>
        /// <param name="issID">The id of the sheetside that this inkwell is associated with.</param>
        /// <param name="strArrColorNames">An array of color names for each inkwell.</param>
        /// <param name="strArrColorGroupNames">An array of color group names for each color.</param>
        /// <param name="selectedForMakeOKStatuses">The array that contains whether the inkwell should be turned on
        /// when performing a make OK.</param>
        public void StoreInkWell(SqlTransaction tran, int issID, string[] strArrColorNames,
                                 string[] strArrColorGroupNames, bool[] selectedForMakeOKStatuses)
        {
            // One insert is made per allowed slot. The ink well number is the array index plus 1,
            // matching the 1-based iwNumber read by ExtractInks. The group and Make OK arrays must
            // be at least as long as the names array.
            for (int i = 0; i < strArrColorNames.Length; i++)
            {
                if (!IsInkWellStoreAllowed(strArrColorNames[i])) continue;

                SqlCommand cmdInsert = DBDataSourceHelper.CreateAndGetCommandInATransaction(Connection, "sp_" + GetTableTypeForSProc() + "InkWellsInsert", tran);

                // A null colour name always forces the Make OK flag to false. This matters only
                // when an override of IsInkWellStoreAllowed lets null names through.
                AddParamsForStoreInkWell(cmdInsert, issID, strArrColorNames[i], strArrColorGroupNames[i], i + 1, strArrColorNames[i] != null ? selectedForMakeOKStatuses[i] : false);

                cmdInsert.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// <para>
        /// This method determines if a ink color should be stored into the database by the
        /// <see cref="StoreInkWell"/> routine.
        /// </para>
        /// <para>
        /// The default implementation returns true if the color name (<paramref name="strColorName"/>) is not
        /// null.
        /// </para>
        /// </summary>
        /// <param name="strColorName">The name of the color.</param>
        protected virtual bool IsInkWellStoreAllowed(string strColorName)
        {
            return strColorName != null;
        }

        /// <summary>
        /// Adds the params for the stored procedure that is called to store an inkwell.
        /// </summary>
        /// <param name="cmd">Command object for the stored procedure.</param>
        /// <param name="issID">Sheetside ID for this ink well.</param>
        /// <param name="strColorName">Color name for the ink well.</param>
        /// <param name="strColorGroupName">Color group name for the ink well.</param>
        /// <param name="iInkWellNumber">Ink well number for the ink well.</param>
        /// <param name="bIwIsSelectedForMakeOK">Whether the given inkwell is selected for Make OK.</param>
        protected virtual void AddParamsForStoreInkWell(SqlCommand cmd, int issID, string strColorName, string strColorGroupName, int iInkWellNumber, bool bIwIsSelectedForMakeOK)
        {
            cmd.Parameters.Add(new SqlParameter("@iwssID", issID));
            cmd.Parameters.Add(new SqlParameter("@iwNumber", iInkWellNumber));
            // Every stored ink well is written as on; the wells that are off are simply the ones
            // without a row.
            cmd.Parameters.Add(new SqlParameter("@iwIsOn", true));
        }

        #endregion

        #region Project Renaming

        /// <summary>
        /// Renames a project with a new name.
        /// </summary>
        /// <param name="strCurrentName">Current name of the project.</param>
        /// <param name="strNewName">New project name</param>
        /// <returns>The return value of the rename stored procedure.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="strCurrentName"/> or <paramref name="strNewName"/> is <c>null</c>.</exception>
        public override int RenameProject(string strCurrentName, string strNewName)
        {
            if (strCurrentName == null)
            {
                throw new ArgumentNullException("strCurrentName");
            }
            if (strNewName == null)
            {
                throw new ArgumentNullException("strNewName");
            }

            int iReturn;
            SqlTransaction myTrans = null;
            try
            {
                // Begun inside the try, so myTrans may still be null in the catch if
                // BeginTransaction itself threw.
                myTrans = Connection.BeginTransaction();

                SqlCommand command = DBDataSourceHelper.CreateAndGetCommandInATransaction(Connection, "sp_" + GetTableTypeForSProc() + "ProjectsRename", myTrans);

                AddRenameParams(command.Parameters, strCurrentName, strNewName);
                DBDataSourceHelper.AddRetValParamToCommand(command);

                command.ExecuteNonQuery();

                // The procedure's return value is passed back unchanged to the caller and is not
                // checked here.
                iReturn = (int)command.Parameters["@RetVal"].Value;
                myTrans.Commit();
            }
            catch (Exception ) // catch an exception, and rollback
            {
                if (myTrans != null)
                {
                    myTrans.Rollback();
                }
                throw; // Rethrow exception.
            }

            return iReturn;
        }

        /// <summary>
        /// Add parameters for rename sproc
        /// </summary>
        /// <param name="parameters">The parameter list to add to.</param>
        /// <param name="strCurrentName">The current project name.</param>
        /// <param name="strNewName">The new project name.</param>
        protected virtual void AddRenameParams(SqlParameterCollection parameters, string strCurrentName, string strNewName)
        {
            parameters.AddWithValue("@pjName", strCurrentName);
            parameters.AddWithValue("@pjNewName", strNewName);
        }
        #endregion

        #endregion

        #region Profiling Target


        /// <summary>
        /// Extract profiling environment from daatbase for the specified project key
        /// </summary>
        /// <param name="iProjectID">The project ID to extract Profiling Environment by.</param>
        /// <returns>The Profiling Environment for the project db key specified</returns>
        protected virtual ProfilingEnvironmentItem ExtractProfilingEnvironment(int iProjectID)
        {
            IProfilingEnvironmentDataSource dataSource = GetProfilingEnvironmentDataSource();
            return dataSource.GetProfilingEnvironmentByProjectFID(iProjectID);
        }

        /// <summary>
        /// Extract profiling options from database for the specified key
        /// </summary>
        /// <param name="iProjectID">The project ID to extract Profiling Options by</param>
        /// <returns>The Profiling Options for the project db key specified</returns>
        protected virtual ProfilingOptionsItem ExtractProfilingOptions(int iProjectID)
        {
            IProfilingOptionsDataSource dataSource = GetProfilingOptionsDataSource();
            return dataSource.GetProfilingOptionsByProjectFID(iProjectID);
        }

        /// <summary>
        /// Stores the Profiling Environment for the given project to the database using the specified transaction
        /// </summary>
        /// <param name="project">The project containing the Profiling Environment</param>
        /// <param name="myTrans">The DB transaction to use in updating the data</param>
        protected virtual void StoreProfilingEnvironment(Project project, SqlTransaction myTrans)
        {
            IProfilingEnvironmentDataSource dataSource = GetProfilingEnvironmentDataSource();
            dataSource.AddProfilingEnvironmentItem(myTrans, project.iProjectID, project.rProfilingEnvironment);
        }

        /// <summary>
        /// Stores the Profiling Options for the given project to the database using the specified transaction
        /// </summary>
        /// <param name="project">The project containing the Profiling Options</param>
        /// <param name="myTrans">The DB transaction to use in updating the data</param>
        protected virtual void StoreProfilingOptions(Project project, SqlTransaction myTrans)
        {
            IProfilingOptionsDataSource dataSource = GetProfilingOptionsDataSource();
            dataSource.AddProfilingOptionsItem(myTrans, project.iProjectID, project.rProfilingOptions);
        }

        #region Abstract/Virtual Methods

        /// <summary>
        /// Gets the name of the table type for stored procedures.
        /// </summary>
        /// <returns>The table type, used as prefix for all the sprocs.</returns>
        protected abstract string GetTableTypeForSProc();

        /// <summary>
        /// Stores the project target (density or spectral) into the database.
        /// </summary>
        /// <param name="project">The project to store the data for.</param>
        /// <param name="myTrans">Transaction object.</param>
        /// <returns>The ID of the stored profiling target</returns>
        protected abstract int StoreProfilingTarget(Project project, SqlTransaction myTrans);

        /// <summary>
        /// Creates a color data source (for verbal color definition returned) based on a specifed illueminate/observer
        /// and density status (alternate DIN or wide-band) to use as the standard.
        /// </summary>
        /// <param name="illumObs">Illuminent/Observer to use in bounding colors and mapping.</param>
        /// <param name="densityStatus">Density status to use.</param>
        /// <param name="applicationType">The application type.</param>
        /// <returns>The verbal color data source object.</returns>
        protected abstract ColorDataSource CreateColorDataSource(EIllumObs illumObs, EDensityStatus densityStatus, EApplicationType applicationType);
        #endregion

        #endregion
    }
}
