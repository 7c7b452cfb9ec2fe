/*
 * Keeps project records as rows of a typed JobDataSet serialized to a single XML file, and
 * converts each row to and from a Project object. Each operation starts from ReloadData, which
 * reads the whole file again and yields an empty set when the file is missing. StoreProject and
 * RemoveProject then write the whole set back through WriteDataSetToFileInUnicode, so between
 * calls nothing is kept in memory except the file name and the profiling-target source given to
 * the constructor. StoreProject and LoadProject mirror each other column by column, and a
 * profiling target is saved by name and turned back into an ID through that source. A nested NUnit
 * fixture runs these paths against files in a test folder, using mocks for the other data sources.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Xml;

using AlraLio.Localization;
using AlraLio.Utility;
using ATSIICore;
using AlraLio.ColorEnumerations;
using ProxyPort;
using AlraLio.Utility.IniFile;
using JobDataSchema;
using ATSIICore.Inks;
using ATSIICore.Jobs;
using ATSIICore.Targets;
using ColorBar;
using ATSIICore.Util;
using ATSIICore.Profiling;

using NUnit.Framework;

namespace JobData
{
	/// <summary>
	/// Based on file system storage
	/// </summary>
	public abstract class XMLProjectDataSource : ProjectDataSource
	{

		/// <summary>
		/// Selects what StoreProject(Project, EFileExistsMode) does with an existing file: replace
		/// its contents with just the stored project, or load the records already there and merge
		/// the stored project into them.
		/// </summary>
		public enum EFileExistsMode
		{
			/// <summary>
			/// Writes a data set holding only the project being stored, so every other record in
			/// the file is lost (TestStoreProjectMultipleProjectsOverwrite goes from 2 rows to 1).
			/// </summary>
			OVERWRITE_FILE,
			/// <summary>
			/// Reloads the file, drops any row with the same name, and merges in the new row. This
			/// is the mode the one-argument StoreProject uses.
			/// </summary>
			MERGEINTO_FILE
		};

		/// <summary>
		/// For now, we only have one file with all projects listed in it. Things could be changed
		/// if the user could select which file they used for these projects.
		/// </summary>
		public static String PROJECTS_FILENAME = @".\projects.jtl";

		/// <summary>
		/// Path of the XML file that every load, list, store and remove reads or rewrites. It is
		/// fixed at construction, and the file does not have to exist yet.
		/// </summary>
		private readonly String m_strFileName;
		/// <summary>
		/// Turns a project's profiling target ID into a name when storing and a name back into a
		/// target when loading. The constructor requires it to be non-null.
		/// </summary>
		private readonly IProfilingTargetDataSource m_profilingTargetDataSource;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="fName">name of the file</param>
		/// <param name="configurationSettings">ConfigurationSettings</param>
		/// <param name="defaultSystemCalSpaceType">IDefaultSystemCalSpaceType</param>
		protected XMLProjectDataSource( String fName,
										IProfilingTargetDataSource profilingTargetDataSource,
										IConfigurationSettings configurationSettings,
										PressToolOptionsFromIniFile pressToolIniFile,
										ATS2IniFile ats2INIFile,
										IDefaultSystemCalSpaceType defaultSystemCalSpaceType )
			: base(configurationSettings, pressToolIniFile, ats2INIFile, defaultSystemCalSpaceType)
		{
			// Both arguments are checked here, so a null path or profiling source fails at
			// construction rather than at the first file access.
			if ( fName == null )
			{
				// testConstructorNullFName expects exactly this exception.
				throw new ArgumentNullException("fName");
			}

			if ( profilingTargetDataSource == null )
			{
				throw new ArgumentNullException("profilingTargetDataSource");
			}

			// The path is stored without checking that the file or its directory exists. A missing
			// file later reads as an empty set; a missing directory makes reads and writes throw.
			m_strFileName = fName;
			m_profilingTargetDataSource = profilingTargetDataSource;
		}


		/// <summary>
		/// This is not supported in this implementation
		/// </summary>
		/// <param name="strCurrentName">old name of project</param>
		/// <param name="strNewName">new name for project</param>
		public override int RenameProject(String strCurrentName, String strNewName)
		{
			// Throws NotSupportedException for every input, with a message looked up through the
			// localization resource bundle, so no caller can rename a record through this source.
			throw new NotSupportedException(ResourceBundleATSIICore.GetResourceBundle().GetString(("This is not supported in the xml version.")));
		}

		/// <summary>
		/// Reads the whole file into a fresh typed data set on every call. Every public operation
		/// here calls it first, so each call sees the file as it is on disk now, not a cached copy.
		/// </summary>
		protected virtual JobDataSet ReloadData()
		{
			// before we can load the xmlfile, we need to make sure that the directory
			//   already exists and if not, then we need to create it.
			FileInfo fileInfo = new FileInfo(JobData.XMLProjectDataSource.PROJECTS_FILENAME);
			// The directory created here is the one for the shared PROJECTS_FILENAME path, not for
			// m_strFileName. A source pointed at a missing folder still fails, as
			// testStoreProject_BadDirectory shows.
			DirectoryInfo dirInfo = fileInfo.Directory;
			// Directory is null for a path at a drive root, and Create is only called when the
			// folder is actually missing.
			if (dirInfo != null && !dirInfo.Exists)
			{
				// Create makes any missing parent folders as well.
				dirInfo.Create();
			}

			// make new empty dataset
			JobDataSet dataSet	= new JobDataSet();

			// assume stream exists
			Stream fFileStream = null;
			// Set only on the missing-file path below.
			bool bFileReadFailed = false;
			// Only FileNotFoundException is caught, so a missing file yields the empty set. A
			// missing directory (DirectoryNotFoundException), text that is not XML (XmlException)
			// and data that breaks the typed schema's constraints (ConstraintException) all reach
			// the caller; the tests expect these.
			try
			{
				// load serialized dataset from file
				fFileStream	= new FileStream(m_strFileName, FileMode.Open, FileAccess.Read, FileShare.Read); 
				// ReadXml fills the typed tables from the stream. FileShare.Read lets other
				// readers open the file meanwhile but stops writers until the stream is closed.
				dataSet.ReadXml(fFileStream);
			}
			catch (FileNotFoundException)
			{
				// Falls through to return the empty data set, which has an empty Job table. That
				// is what makes a first store into a new file work.
				bFileReadFailed = true;
			}
			finally
			{
				// make sure we close the stream even if exception
				if (fFileStream != null)
				{
					// Closing in finally releases the handle even when ReadXml throws, so a
					// following WriteDataSetToFileInUnicode on the same path can open the file.
					fFileStream.Close();
				}
			}

			// return dataset
			return dataSet;
		}

		/// <summary>
		/// Loads a Project from the file based on a given name.  The FileStream that
		/// is loaded from is the m_strFileName.
		/// 
		/// Exceptions can come from the ReadXML call in the ReloadData() method.
		/// </summary>
		/// <param name="strName">name of project to retrieve from xml</param>
		/// <returns>Project</returns>
		public override Project LoadProject(String strName)
		{
			// Checked before the file is read, so a null name never costs a file read.
			if ( strName == null )
			{
				throw new ArgumentNullException("strName");
			}

			// get all project definitions saved in project storage file
			// - will be blank DataSet if no stored project at all
			// - may throw exceptions
			JobDataSet projectInfo	= ReloadData();

			// create new, empty project, defining with stored project name
			Project projectResult	= new Project(new PressToolGraphOptions(PressToolINIFile));

			// get stored project with given name
			// - if not found, an ApplicationException is thrown
			JobDataSet.JobRow rowProject	= projectInfo.Job.FindByName(strName);

			// FindByName is the typed primary-key lookup on Name and gives null when no row
			// matches. That includes an empty table from a missing file, so a missing file and an
			// unknown name end in the same exception.
			if (rowProject == null)
			{
				// The message text comes from the resource bundle and has the requested name
				// placed in {0}. Example: LoadProject("whereami") reports that name.
				throw new ApplicationException(
					string.Format(
						ResourceBundleATSIICore.GetResourceBundle().GetString(
						("Could not find project template for name [{0}].")),
                        strName));
			}

			// fill let's assume project name was saved
			projectResult.StrName			= rowProject.Name;
			// Press name, sheet length and front paper names are read without the null checks used
			// for the optional columns below, so a stored row is expected to hold them.
			projectResult.StrPress			= rowProject.PressName;
			projectResult.DSheetLength		= rowProject.SheetLength;
			projectResult.StrPaperReflColName		= rowProject.PaperReflsColorName;
			projectResult.StrPaperReflLibName		= rowProject.PaperReflsLibraryName;
			// The back paper and colour-bar names are optional. When a column is null, the Project
			// keeps whatever value its constructor gave it.
			if (!rowProject.IsBackPaperReflsColorNameNull())
				projectResult.StrBackPaperReflColName	= rowProject.BackPaperReflsColorName;
			if (!rowProject.IsBackPaperReflsLibraryNameNull())
				projectResult.StrBackPaperReflLibName	= rowProject.BackPaperReflsLibraryName;
			if (!rowProject.IsBackColorBarTopNull())
				projectResult.StrColorBarBackTop		= rowProject.BackColorBarTop;
			if (!rowProject.IsBackColorBarBottomNull())
				projectResult.StrColorBarBackBottom		= rowProject.BackColorBarBottom;
			if (!rowProject.IsFrontColorBarTopNull())
				projectResult.StrColorBarFrontTop		= rowProject.FrontColorBarTop;
			if (!rowProject.IsFrontColorBarBottomNull())
				projectResult.StrColorBarFrontBottom	= rowProject.FrontColorBarBottom;

			// front ink settings
			if (!rowProject.IsTopColorNameInk1Null()) projectResult.ArrStrFrontInkColorNames[0] = rowProject.TopColorNameInk1;
			// Column InkN goes to array index N-1, so TopColorNameInk1 goes to [0] and
			// TopColorNameInk16 to [15]. The Project arrays therefore need at least 16 slots. The
			// colour name and library name of each ink are null-checked separately, so one can be
			// set while the other keeps its default.
			if (!rowProject.IsTopLibraryNameInk1Null()) projectResult.ArrStrFrontColorLibraryNames[0] = rowProject.TopLibraryNameInk1;
			if (!rowProject.IsTopColorNameInk2Null()) projectResult.ArrStrFrontInkColorNames[1] = rowProject.TopColorNameInk2;
			if (!rowProject.IsTopLibraryNameInk2Null()) projectResult.ArrStrFrontColorLibraryNames[1] = rowProject.TopLibraryNameInk2;
			if (!rowProject.IsTopColorNameInk3Null()) projectResult.ArrStrFrontInkColorNames[2] = rowProject.TopColorNameInk3;
			if (!rowProject.IsTopLibraryNameInk3Null()) projectResult.ArrStrFrontColorLibraryNames[2] = rowProject.TopLibraryNameInk3;
			if (!rowProject.IsTopColorNameInk4Null()) projectResult.ArrStrFrontInkColorNames[3] = rowProject.TopColorNameInk4;
			if (!rowProject.IsTopLibraryNameInk4Null()) projectResult.ArrStrFrontColorLibraryNames[3] = rowProject.TopLibraryNameInk4;
			if (!rowProject.IsTopColorNameInk5Null()) projectResult.ArrStrFrontInkColorNames[4] = rowProject.TopColorNameInk5;
			if (!rowProject.IsTopLibraryNameInk5Null()) projectResult.ArrStrFrontColorLibraryNames[4] = rowProject.TopLibraryNameInk5;
			if (!rowProject.IsTopColorNameInk6Null()) projectResult.ArrStrFrontInkColorNames[5] = rowProject.TopColorNameInk6;
			if (!rowProject.IsTopLibraryNameInk6Null()) projectResult.ArrStrFrontColorLibraryNames[5] = rowProject.TopLibraryNameInk6;
			if (!rowProject.IsTopColorNameInk7Null()) projectResult.ArrStrFrontInkColorNames[6] = rowProject.TopColorNameInk7;
			if (!rowProject.IsTopLibraryNameInk7Null()) projectResult.ArrStrFrontColorLibraryNames[6] = rowProject.TopLibraryNameInk7;
			if (!rowProject.IsTopColorNameInk8Null()) projectResult.ArrStrFrontInkColorNames[7] = rowProject.TopColorNameInk8;
			if (!rowProject.IsTopLibraryNameInk8Null()) projectResult.ArrStrFrontColorLibraryNames[7] = rowProject.TopLibraryNameInk8;
			if (!rowProject.IsTopColorNameInk9Null()) projectResult.ArrStrFrontInkColorNames[8] = rowProject.TopColorNameInk9;
			if (!rowProject.IsTopLibraryNameInk9Null()) projectResult.ArrStrFrontColorLibraryNames[8] = rowProject.TopLibraryNameInk9;
			if (!rowProject.IsTopColorNameInk10Null()) projectResult.ArrStrFrontInkColorNames[9] = rowProject.TopColorNameInk10;
			if (!rowProject.IsTopLibraryNameInk10Null()) projectResult.ArrStrFrontColorLibraryNames[9] = rowProject.TopLibraryNameInk10;
			if (!rowProject.IsTopColorNameInk11Null()) projectResult.ArrStrFrontInkColorNames[10] = rowProject.TopColorNameInk11;
			if (!rowProject.IsTopLibraryNameInk11Null()) projectResult.ArrStrFrontColorLibraryNames[10] = rowProject.TopLibraryNameInk11;
			if (!rowProject.IsTopColorNameInk12Null()) projectResult.ArrStrFrontInkColorNames[11] = rowProject.TopColorNameInk12;
			if (!rowProject.IsTopLibraryNameInk12Null()) projectResult.ArrStrFrontColorLibraryNames[11] = rowProject.TopLibraryNameInk12;
			if (!rowProject.IsTopColorNameInk13Null()) projectResult.ArrStrFrontInkColorNames[12] = rowProject.TopColorNameInk13;
			if (!rowProject.IsTopLibraryNameInk13Null()) projectResult.ArrStrFrontColorLibraryNames[12] = rowProject.TopLibraryNameInk13;
			if (!rowProject.IsTopColorNameInk14Null()) projectResult.ArrStrFrontInkColorNames[13] = rowProject.TopColorNameInk14;
			if (!rowProject.IsTopLibraryNameInk14Null()) projectResult.ArrStrFrontColorLibraryNames[13] = rowProject.TopLibraryNameInk14;
			if (!rowProject.IsTopColorNameInk15Null()) projectResult.ArrStrFrontInkColorNames[14] = rowProject.TopColorNameInk15;
			if (!rowProject.IsTopLibraryNameInk15Null()) projectResult.ArrStrFrontColorLibraryNames[14] = rowProject.TopLibraryNameInk15;
			if (!rowProject.IsTopColorNameInk16Null()) projectResult.ArrStrFrontInkColorNames[15] = rowProject.TopColorNameInk16;
			if (!rowProject.IsTopLibraryNameInk16Null()) projectResult.ArrStrFrontColorLibraryNames[15] = rowProject.TopLibraryNameInk16;

			// back ink settings
			if(!rowProject.IsBottomColorNameInk1Null()) projectResult.ArrStrBackInkColorNames[0] = rowProject.BottomColorNameInk1;
			// Same pattern for the back side: BottomColorNameInkN and BottomLibraryNameInkN go to
			// index N-1 of the back arrays, and each null column leaves its slot unchanged.
			if(!rowProject.IsBottomLibraryNameInk1Null()) projectResult.ArrStrBackColorLibraryNames[0] = rowProject.BottomLibraryNameInk1;
			if(!rowProject.IsBottomColorNameInk2Null()) projectResult.ArrStrBackInkColorNames[1] = rowProject.BottomColorNameInk2;
			if(!rowProject.IsBottomLibraryNameInk2Null()) projectResult.ArrStrBackColorLibraryNames[1] = rowProject.BottomLibraryNameInk2;
			if(!rowProject.IsBottomColorNameInk3Null()) projectResult.ArrStrBackInkColorNames[2] = rowProject.BottomColorNameInk3;
			if(!rowProject.IsBottomLibraryNameInk3Null()) projectResult.ArrStrBackColorLibraryNames[2] = rowProject.BottomLibraryNameInk3;
			if(!rowProject.IsBottomColorNameInk4Null()) projectResult.ArrStrBackInkColorNames[3] = rowProject.BottomColorNameInk4;
			if(!rowProject.IsBottomLibraryNameInk4Null()) projectResult.ArrStrBackColorLibraryNames[3] = rowProject.BottomLibraryNameInk4;
			if(!rowProject.IsBottomColorNameInk5Null()) projectResult.ArrStrBackInkColorNames[4] = rowProject.BottomColorNameInk5;
			if(!rowProject.IsBottomLibraryNameInk5Null()) projectResult.ArrStrBackColorLibraryNames[4] = rowProject.BottomLibraryNameInk5;
			if(!rowProject.IsBottomColorNameInk6Null()) projectResult.ArrStrBackInkColorNames[5] = rowProject.BottomColorNameInk6;
			if(!rowProject.IsBottomLibraryNameInk6Null()) projectResult.ArrStrBackColorLibraryNames[5] = rowProject.BottomLibraryNameInk6;
			if(!rowProject.IsBottomColorNameInk7Null()) projectResult.ArrStrBackInkColorNames[6] = rowProject.BottomColorNameInk7;
			if(!rowProject.IsBottomLibraryNameInk7Null()) projectResult.ArrStrBackColorLibraryNames[6] = rowProject.BottomLibraryNameInk7;
			if(!rowProject.IsBottomColorNameInk8Null()) projectResult.ArrStrBackInkColorNames[7] = rowProject.BottomColorNameInk8;
			if(!rowProject.IsBottomLibraryNameInk8Null()) projectResult.ArrStrBackColorLibraryNames[7] = rowProject.BottomLibraryNameInk8;
			if(!rowProject.IsBottomColorNameInk9Null()) projectResult.ArrStrBackInkColorNames[8] = rowProject.BottomColorNameInk9;
			if(!rowProject.IsBottomLibraryNameInk9Null()) projectResult.ArrStrBackColorLibraryNames[8] = rowProject.BottomLibraryNameInk9;
			if(!rowProject.IsBottomColorNameInk10Null()) projectResult.ArrStrBackInkColorNames[9] = rowProject.BottomColorNameInk10;
			if(!rowProject.IsBottomLibraryNameInk10Null()) projectResult.ArrStrBackColorLibraryNames[9] = rowProject.BottomLibraryNameInk10;
			if(!rowProject.IsBottomColorNameInk11Null()) projectResult.ArrStrBackInkColorNames[10] = rowProject.BottomColorNameInk11;
			if(!rowProject.IsBottomLibraryNameInk11Null()) projectResult.ArrStrBackColorLibraryNames[10] = rowProject.BottomLibraryNameInk11;
			if(!rowProject.IsBottomColorNameInk12Null()) projectResult.ArrStrBackInkColorNames[11] = rowProject.BottomColorNameInk12;
			if(!rowProject.IsBottomLibraryNameInk12Null()) projectResult.ArrStrBackColorLibraryNames[11] = rowProject.BottomLibraryNameInk12;
			if(!rowProject.IsBottomColorNameInk13Null()) projectResult.ArrStrBackInkColorNames[12] = rowProject.BottomColorNameInk13;
			if(!rowProject.IsBottomLibraryNameInk13Null()) projectResult.ArrStrBackColorLibraryNames[12] = rowProject.BottomLibraryNameInk13;
			if(!rowProject.IsBottomColorNameInk14Null()) projectResult.ArrStrBackInkColorNames[13] = rowProject.BottomColorNameInk14;
			if(!rowProject.IsBottomLibraryNameInk14Null()) projectResult.ArrStrBackColorLibraryNames[13] = rowProject.BottomLibraryNameInk14;
			if(!rowProject.IsBottomColorNameInk15Null()) projectResult.ArrStrBackInkColorNames[14] = rowProject.BottomColorNameInk15;
			if(!rowProject.IsBottomLibraryNameInk15Null()) projectResult.ArrStrBackColorLibraryNames[14] = rowProject.BottomLibraryNameInk15;
			if(!rowProject.IsBottomColorNameInk16Null()) projectResult.ArrStrBackInkColorNames[15] = rowProject.BottomColorNameInk16;
			if(!rowProject.IsBottomLibraryNameInk16Null()) projectResult.ArrStrBackColorLibraryNames[15] = rowProject.BottomLibraryNameInk16;

			// job tag information
			if (!rowProject.IsJobTag1Null()) projectResult.ArrStrTags[0] = rowProject.JobTag1;
			// JobTagN goes to ArrStrTags[N-1], so the eighteen tag columns fill indices 0 to 17
			// and ArrStrTags needs at least 18 slots.
			if (!rowProject.IsJobTag2Null()) projectResult.ArrStrTags[1] = rowProject.JobTag2;
			if (!rowProject.IsJobTag3Null()) projectResult.ArrStrTags[2] = rowProject.JobTag3;
			if (!rowProject.IsJobTag4Null()) projectResult.ArrStrTags[3] = rowProject.JobTag4;
			if (!rowProject.IsJobTag5Null()) projectResult.ArrStrTags[4] = rowProject.JobTag5;
			if (!rowProject.IsJobTag6Null()) projectResult.ArrStrTags[5] = rowProject.JobTag6;
			if (!rowProject.IsJobTag7Null()) projectResult.ArrStrTags[6] = rowProject.JobTag7;
			if (!rowProject.IsJobTag8Null()) projectResult.ArrStrTags[7] = rowProject.JobTag8;
			if (!rowProject.IsJobTag9Null()) projectResult.ArrStrTags[8] = rowProject.JobTag9;
			if (!rowProject.IsJobTag10Null()) projectResult.ArrStrTags[9] = rowProject.JobTag10;
			if (!rowProject.IsJobTag11Null()) projectResult.ArrStrTags[10] = rowProject.JobTag11;
			if (!rowProject.IsJobTag12Null()) projectResult.ArrStrTags[11] = rowProject.JobTag12;
			if (!rowProject.IsJobTag13Null()) projectResult.ArrStrTags[12] = rowProject.JobTag13;
			if (!rowProject.IsJobTag14Null()) projectResult.ArrStrTags[13] = rowProject.JobTag14;
			if (!rowProject.IsJobTag15Null()) projectResult.ArrStrTags[14] = rowProject.JobTag15;
			if (!rowProject.IsJobTag16Null()) projectResult.ArrStrTags[15] = rowProject.JobTag16;
			if (!rowProject.IsJobTag17Null()) projectResult.ArrStrTags[16] = rowProject.JobTag17;
			if (!rowProject.IsJobTag18Null()) projectResult.ArrStrTags[17] = rowProject.JobTag18;

			// Both colour-bar locations are cast straight from the stored int, with no null check.
			// An enum cast in C# does not validate, so an int with no named member is kept as that
			// raw value.
			projectResult.EColorBarLocationFront = (EColorbarLocation)rowProject.FrontColorBarLocation;
			projectResult.EColorBarLocationBack = (EColorbarLocation)rowProject.BackColorBarLocation;
			// The delta E method and the density status below are read only when present.
			// Otherwise the Project keeps the values its constructor gave it.
			if (!rowProject.IsDefaultDeltaECalculationNull())
			{
				projectResult.EDeltaECalculation = (EDeltaECalculation)rowProject.DefaultDeltaECalculation;
			}
			// Example: AnotherProjectMock stores STATUS_A as an int, and this cast turns the int
			// back into EDensityStatus.STATUS_A, as checkAnotherProject asserts.
			if (!rowProject.IsDensityStatusNull())
				projectResult.EDensityStatus = (EDensityStatus)rowProject.DensityStatus;
			// Same pattern for illuminant/observer: D50_10 stored by AnotherProjectMock comes back
			// as D50_10.
			if ( rowProject.IsIlluminantObserverNull() == false )
			{
				projectResult.EIllObs = (EIllumObs)rowProject.IlluminantObserver;
			}
			// Handle null CalSpaceType by setting the legacy CalSpaceType.
			if (!rowProject.IsCalSpaceTypeNull())
			{
				// StoreProject writes this column for every row, so only rows that were not
				// written by StoreProject reach the fallback branch.
				projectResult.CalSpaceType = (ECalSpaceType)rowProject.CalSpaceType;
			}
			else
			{
				// Rows saved before this column existed fall back to the legacy space. What that
				// space is depends on the CalSpaceTypeUtility flags: the tests get
				// FORMER_XR, ALRALIO08 or
				// FORMER_GT depending on the Capricorn and SpectroEye settings.
				projectResult.CalSpaceType = CalSpaceTypeUtility.GetLegacyCalSpace();
			}

			// The Boolean options below are optional columns as well; each null column leaves the
			// Project's own default in place.
			if (!rowProject.IsReStateAllSheetOnOKNull())
			{
				projectResult.BReStateAllSheetOnOk		  = rowProject.ReStateAllSheetOnOK		;
			}

			if (!rowProject.IsUseDensityOnlyDuringMakeReadyNull())
			{
				projectResult.BUseDensityOnlyDuringMakeReady		   = rowProject.UseDensityOnlyDuringMakeReady;
			}

			if (!rowProject.IsAssumePaperBeforeFirstPatchNull())
			{
				projectResult.bAssumePaperBeforeFirstPatch  = rowProject.AssumePaperBeforeFirstPatch;
			}

			// MinusPaper and the delta E weight pairs below are each copied only when their column
			// is non-null, so a partly filled row loads without error.
			if (!rowProject.IsMinusPaperNull())
			{
				projectResult.bMinusPaper = rowProject.MinusPaper;
			}
			// The two CMC values are read into dLDeltaECMC and dCDeltaECMC.
			// TestStoreProjectOverwrite stores 1.5 in the first and checks that 1.5 comes back.
			if (!rowProject.IsLDeltaECMCNull())
			{
				projectResult.dLDeltaECMC = rowProject.LDeltaECMC;
			}
			if (!rowProject.IsCDeltaECMCNull())
			{
				projectResult.dCDeltaECMC = rowProject.CDeltaECMC;
			}
			// The CIE94 and CIE2000 pairs load into the dK-prefixed fields, the same fields
			// StoreProject writes them from.
			if (!rowProject.IsLDeltaECIE94Null())
			{
				projectResult.dKLDeltaECIE94 = rowProject.LDeltaECIE94;
			}
			if (!rowProject.IsCDeltaECIE94Null())
			{
				projectResult.dKCDeltaECIE94 = rowProject.CDeltaECIE94;
			}
			if (!rowProject.IsLDeltaECIE2000Null())
			{
				projectResult.dKLDeltaECIE2000 = rowProject.LDeltaECIE2000;
			}
			if (!rowProject.IsCDeltaECIE2000Null())
			{
				projectResult.dKCDeltaECIE2000 = rowProject.CDeltaECIE2000;
			}
			// Cast like the other enums, with no range check on the stored int.
			if (!rowProject.IsVerbalColorTypeNull())
			{
				projectResult.eVerbalColor = (EVerbalColorType)rowProject.VerbalColorType;
			}
			// Copied as a plain double with no range check.
			if (!rowProject.IsCompensationFactorForDotGainNull())
			{
				projectResult.dCompensationFactorForDotGain = rowProject.CompensationFactorForDotGain;
			}

			// The wide-tolerance factors are optional too. The fixtures used by TestLoadProject
			// give 1.0 for both sides.
			if (!rowProject.IsFrontWideTolFactorNull())
			{
				projectResult.dWideToleranceFactorFront = rowProject.FrontWideTolFactor;
			}
			if (!rowProject.IsBackWideTolFactorNull())
			{
				projectResult.dWideToleranceFactorBack = rowProject.BackWideTolFactor;
			}
			// Profiling runs last and can throw ApplicationException when the stored target name
			// no longer resolves. In that case the partly filled Project is never returned.
			LoadProfilingInformation(rowProject, projectResult);

			// The caller gets a new Project; the data set it was read from is dropped.
			return projectResult;
		}

		/// <summary>
		/// The names of the projects are loaded from the underlying DataSet and
		/// returned in an ArrayList.
		/// </summary>
		/// <returns>names of projects in a collection</returns>
		public override ArrayList ListProjectNames()
		{
			// load all available projects
			JobDataSet projectInfo = ReloadData();

			// get all non-configuration child rows
			DataRow[] dataRows = projectInfo.Job.Select();

			// A missing or empty file gives an empty list rather than an exception
			// (testListProjectNames_emptyDataSet expects 0).
			ArrayList listProjects = new ArrayList();
			// Select() with no filter returns every row of the Job table, and the foreach casts
			// each DataRow to the typed JobRow.
			foreach ( JobDataSet.JobRow projectRowRaw in dataRows )
			{
				JobDataSet.JobRow projectRow = projectRowRaw;
				// Names are added as objects into the untyped ArrayList, one per row, in the order
				// Select returned them.
				listProjects.Add(projectRow.Name);
			}

			// A new list is built on every call, so changing it does not affect the file.
			return listProjects;
		}

		/// <summary>
		/// Deletes a project from the file system.
		/// </summary>
		/// <param name="name">name of project to remove</param>
		public override void RemoveProject(String name)
		{
			// load all available projects
			JobDataSet projectInfo = ReloadData();

			// remove project whose name matches given name
			projectInfo.Job.RemoveJobRow(projectInfo.Job.FindByName(name));

			// purge old version of save file and create new version
			AlraLio.Utility.IO.WriteDataSetToFileInUnicode( projectInfo, m_strFileName );
		}

		/// <summary>
		/// This method stores a project. First the new project is created in the underlying data set,
		/// then all the other projects are loaded. Then we search the other projects to make sure that
		/// no other project has the same name as the project we are storing. Then we remove the other
		/// project with the same name so that we do not try to insert duplicate keys.
		/// 
		/// The default file exists mode is EFileExistsMode.MERGEINTO_FILE.
		/// </summary>
		/// <param name="project"></param>
		/// <exception cref="System.ArgumentNullException">Can't store a null Project.</exception>
		public override void StoreProject(Project project)
		{
			// The one-argument store always merges, so it never drops other projects already in
			// the file.
			StoreProject(project, EFileExistsMode.MERGEINTO_FILE);
		}

		/// <summary>
		/// This method stores a project.  
		/// 
		/// If the mode is EFileExistsMode.OVERWRITE_FILE then it will create a new JobDataSet and store only the new project to a file.
		///    This is used for creating new files.
		///    
		/// If the mode is EFileExistsMode.MERGEINTO_FILE then it will try to load the project from the JobDataSet that already exists on disk.
		///    If the name of the project being stored matches the name of a project on disk then we remove the project on disk before we
		///    add this project being stored.
		/// </summary>
		/// <param name="project">The project to store.</param>
		/// <param name="existingFileMode">The fileMode we use for storing a project.</param>
		public virtual void StoreProject(Project project, EFileExistsMode existingFileMode)
		{
			// Checked before any work, so a null project never touches the file.
			if ( project == null )
			{
				throw new ArgumentNullException("project");
			}

			// load all available projects
			JobDataSet projectInfo = new JobDataSet();
			// NewJobRow creates a detached row with the table's schema. It only joins the table at
			// AddJobRow further down, which lets every column be set first.
			JobDataSet.JobRow rowProject = projectInfo.Job.NewJobRow();

			// first do new project from source
			rowProject.Name			= project.StrName;
			// The mirror of LoadProject: each Project field goes to the column LoadProject reads
			// it from.
			rowProject.PressName	= project.StrPress;
			rowProject.SheetLength	= project.DSheetLength;
			rowProject.PaperReflsColorName = project.StrPaperReflColName;
			rowProject.PaperReflsLibraryName = project.StrPaperReflLibName;
			// Unlike LoadProject, which null-checks these columns, the back paper and colour-bar
			// names are written unconditionally.
			rowProject.BackPaperReflsColorName		= project.StrBackPaperReflColName;
			rowProject.BackPaperReflsLibraryName	= project.StrBackPaperReflLibName;
			rowProject.BackColorBarTop		= project.StrColorBarBackTop;
			rowProject.BackColorBarBottom	= project.StrColorBarBackBottom;
			rowProject.FrontColorBarTop		= project.StrColorBarFrontTop;
			rowProject.FrontColorBarBottom	= project.StrColorBarFrontBottom;

			//front ink 
			rowProject.TopColorNameInk1		= project.ArrStrFrontInkColorNames[0];
			// Array index i goes to column Ink(i+1), matching the N-1 mapping in LoadProject.
			// Example: ArrStrFrontInkColorNames[15] is written to TopColorNameInk16.
			rowProject.TopLibraryNameInk1	= project.ArrStrFrontColorLibraryNames[0];

			// Each ink keeps its colour name and library name at the same index, so the pairs stay
			// aligned between store and load.
			rowProject.TopColorNameInk2		= project.ArrStrFrontInkColorNames[1];
			rowProject.TopLibraryNameInk2	= project.ArrStrFrontColorLibraryNames[1];

			rowProject.TopColorNameInk3		= project.ArrStrFrontInkColorNames[2];
			rowProject.TopLibraryNameInk3	= project.ArrStrFrontColorLibraryNames[2];

			rowProject.TopColorNameInk4		= project.ArrStrFrontInkColorNames[3];
			rowProject.TopLibraryNameInk4	= project.ArrStrFrontColorLibraryNames[3];
			
			rowProject.TopColorNameInk5		= project.ArrStrFrontInkColorNames[4];
			rowProject.TopLibraryNameInk5	= project.ArrStrFrontColorLibraryNames[4];

			rowProject.TopColorNameInk6		= project.ArrStrFrontInkColorNames[5];
			rowProject.TopLibraryNameInk6	= project.ArrStrFrontColorLibraryNames[5];

			rowProject.TopColorNameInk7		= project.ArrStrFrontInkColorNames[6];
			rowProject.TopLibraryNameInk7	= project.ArrStrFrontColorLibraryNames[6];

			rowProject.TopColorNameInk8		= project.ArrStrFrontInkColorNames[7];
			rowProject.TopLibraryNameInk8	= project.ArrStrFrontColorLibraryNames[7];

			rowProject.TopColorNameInk9		= project.ArrStrFrontInkColorNames[8];
			rowProject.TopLibraryNameInk9	= project.ArrStrFrontColorLibraryNames[8];

			rowProject.TopColorNameInk10	= project.ArrStrFrontInkColorNames[9];
			rowProject.TopLibraryNameInk10	= project.ArrStrFrontColorLibraryNames[9];

			rowProject.TopColorNameInk11	= project.ArrStrFrontInkColorNames[10];
			rowProject.TopLibraryNameInk11	= project.ArrStrFrontColorLibraryNames[10];

			rowProject.TopColorNameInk12	= project.ArrStrFrontInkColorNames[11];
			rowProject.TopLibraryNameInk12	= project.ArrStrFrontColorLibraryNames[11];

			rowProject.TopColorNameInk13	= project.ArrStrFrontInkColorNames[12];
			rowProject.TopLibraryNameInk13	= project.ArrStrFrontColorLibraryNames[12];

			rowProject.TopColorNameInk14	= project.ArrStrFrontInkColorNames[13];
			rowProject.TopLibraryNameInk14	= project.ArrStrFrontColorLibraryNames[13];

			rowProject.TopColorNameInk15	= project.ArrStrFrontInkColorNames[14];
			rowProject.TopLibraryNameInk15	= project.ArrStrFrontColorLibraryNames[14];

			rowProject.TopColorNameInk16	= project.ArrStrFrontInkColorNames[15];
			rowProject.TopLibraryNameInk16	= project.ArrStrFrontColorLibraryNames[15];
			
			//back ink 
			rowProject.BottomColorNameInk1	= project.ArrStrBackInkColorNames[0];
			// The back-side arrays go to the Bottom columns with the same index-plus-one numbering
			// as the front side.
			rowProject.BottomLibraryNameInk1= project.ArrStrBackColorLibraryNames[0];

			rowProject.BottomColorNameInk2	= project.ArrStrBackInkColorNames[1];
			rowProject.BottomLibraryNameInk2= project.ArrStrBackColorLibraryNames[1];

			rowProject.BottomColorNameInk3	= project.ArrStrBackInkColorNames[2];
			rowProject.BottomLibraryNameInk3= project.ArrStrBackColorLibraryNames[2];

			rowProject.BottomColorNameInk4	= project.ArrStrBackInkColorNames[3];
			rowProject.BottomLibraryNameInk4= project.ArrStrBackColorLibraryNames[3];
		
			rowProject.BottomColorNameInk5	= project.ArrStrBackInkColorNames[4];
			rowProject.BottomLibraryNameInk5= project.ArrStrBackColorLibraryNames[4];

			rowProject.BottomColorNameInk6	= project.ArrStrBackInkColorNames[5];
			rowProject.BottomLibraryNameInk6= project.ArrStrBackColorLibraryNames[5];

			rowProject.BottomColorNameInk7	= project.ArrStrBackInkColorNames[6];
			rowProject.BottomLibraryNameInk7= project.ArrStrBackColorLibraryNames[6];

			rowProject.BottomColorNameInk8	= project.ArrStrBackInkColorNames[7];
			rowProject.BottomLibraryNameInk8= project.ArrStrBackColorLibraryNames[7];

			rowProject.BottomColorNameInk9	= project.ArrStrBackInkColorNames[8];
			rowProject.BottomLibraryNameInk9= project.ArrStrBackColorLibraryNames[8];

			rowProject.BottomColorNameInk10	= project.ArrStrBackInkColorNames[9];
			rowProject.BottomLibraryNameInk10= project.ArrStrBackColorLibraryNames[9];

			rowProject.BottomColorNameInk11	= project.ArrStrBackInkColorNames[10];
			rowProject.BottomLibraryNameInk11= project.ArrStrBackColorLibraryNames[10];

			rowProject.BottomColorNameInk12	= project.ArrStrBackInkColorNames[11];
			rowProject.BottomLibraryNameInk12= project.ArrStrBackColorLibraryNames[11];

			rowProject.BottomColorNameInk13	= project.ArrStrBackInkColorNames[12];
			rowProject.BottomLibraryNameInk13= project.ArrStrBackColorLibraryNames[12];

			rowProject.BottomColorNameInk14	= project.ArrStrBackInkColorNames[13];
			rowProject.BottomLibraryNameInk14= project.ArrStrBackColorLibraryNames[13];

			rowProject.BottomColorNameInk15	= project.ArrStrBackInkColorNames[14];
			rowProject.BottomLibraryNameInk15= project.ArrStrBackColorLibraryNames[14];

			rowProject.BottomColorNameInk16	= project.ArrStrBackInkColorNames[15];
			rowProject.BottomLibraryNameInk16= project.ArrStrBackColorLibraryNames[15];

			// Job tags
			rowProject.JobTag1 = project.ArrStrTags[0];
			// All eighteen tag slots, indices 0 to 17, are copied, so a Project whose ArrStrTags
			// is shorter than 18 would throw IndexOutOfRangeException here.
			rowProject.JobTag2 = project.ArrStrTags[1];
			rowProject.JobTag3 = project.ArrStrTags[2];
			rowProject.JobTag4 = project.ArrStrTags[3];
			rowProject.JobTag5 = project.ArrStrTags[4];
			rowProject.JobTag6 = project.ArrStrTags[5];
			rowProject.JobTag7 = project.ArrStrTags[6];
			rowProject.JobTag8 = project.ArrStrTags[7];
			rowProject.JobTag9 = project.ArrStrTags[8];
			rowProject.JobTag10 = project.ArrStrTags[9];
			rowProject.JobTag11 = project.ArrStrTags[10];
			rowProject.JobTag12 = project.ArrStrTags[11];
			rowProject.JobTag13 = project.ArrStrTags[12];
			rowProject.JobTag14 = project.ArrStrTags[13];
			rowProject.JobTag15 = project.ArrStrTags[14];
			rowProject.JobTag16 = project.ArrStrTags[15];
			rowProject.JobTag17 = project.ArrStrTags[16];
			rowProject.JobTag18 = project.ArrStrTags[17];

			// Enums are stored as their int values. LoadProject casts them back without validating
			// them.
			rowProject.FrontColorBarLocation = (int)project.EColorBarLocationFront;
			rowProject.BackColorBarLocation = (int)project.EColorBarLocationBack;

			// Written unconditionally, so a stored project always round-trips both factors.
			// TestStoreProjectOverwrite checks 2.3 and 4.5.
			rowProject.FrontWideTolFactor = project.dWideToleranceFactorFront;
			rowProject.BackWideTolFactor = project.dWideToleranceFactorBack;

			// Illuminant, density status and calibration space are written for every row, so a
			// stored project never falls back to the legacy calibration space. The delta E
			// method and factors, verbal colour, dot gain and the Boolean options read in
			// LoadProject are written as well.
			rowProject.IlluminantObserver = (int)project.EIllObs;
			// This int is what decides the space on reload. With it present, the
			// CalSpaceTypeUtility flags no longer affect the loaded value.
			rowProject.DensityStatus = (int)project.EDensityStatus;
			rowProject.CalSpaceType = (int)project.CalSpaceType;
			rowProject.DefaultDeltaECalculation = (int)project.EDeltaECalculation;
			rowProject.ReStateAllSheetOnOK = project.BReStateAllSheetOnOk;
			rowProject.UseDensityOnlyDuringMakeReady = project.BUseDensityOnlyDuringMakeReady;
			rowProject.AssumePaperBeforeFirstPatch = project.bAssumePaperBeforeFirstPatch;
			rowProject.MinusPaper = project.bMinusPaper;
			rowProject.LDeltaECMC = project.dLDeltaECMC;
			rowProject.CDeltaECMC = project.dCDeltaECMC;
			rowProject.LDeltaECIE94 = project.dKLDeltaECIE94;
			rowProject.CDeltaECIE94 = project.dKCDeltaECIE94;
			rowProject.LDeltaECIE2000 = project.dKLDeltaECIE2000;
			rowProject.CDeltaECIE2000 = project.dKCDeltaECIE2000;
			rowProject.VerbalColorType = (int)project.eVerbalColor;
			rowProject.CompensationFactorForDotGain = project.dCompensationFactorForDotGain;

			// Profiling columns are filled while the row is still detached, so the row enters the
			// table complete.
			StoreProfilingInformation(rowProject, project);
			// With a null project name, testStoreProject_WithoutNeededData expects
			// NoNullAllowedException from this store, so Name is required.
			projectInfo.Job.AddJobRow(rowProject);

			// Merge keeps the other records in the file. The overwrite branch below writes only
			// the new row.
			if (existingFileMode == EFileExistsMode.MERGEINTO_FILE)
			{
				// Re-read just before writing, so records stored by any earlier call are kept.
				JobDataSet alreadyExistingData = ReloadData();

				// check and look for existing project names
				JobDataSet.JobRow existingRow = alreadyExistingData.Job.FindByName(project.StrName);

				// Removing the old row first keeps Name unique in the merged set. Example: with
				// Project1 and Project2 on disk, storing a changed Project2 still leaves 2 rows,
				// as TestStoreProjectOverwrite checks.
				if (existingRow != null)
				{
					// remove the row with the same name
					alreadyExistingData.Job.RemoveJobRow(existingRow);
				}

				// Merge copies the new row into the loaded set. Every column of that row comes
				// from the project being stored, so nothing from the removed old row carries over.
				alreadyExistingData.Merge(projectInfo);

				// The whole merged set is written back, replacing the file. A write failure leaves
				// the in-memory sets discarded and the file as the writer left it.
				AlraLio.Utility.IO.WriteDataSetToFileInUnicode( alreadyExistingData, m_strFileName );
			} 
			else
			{
				// purge old version of save file and create new version
				AlraLio.Utility.IO.WriteDataSetToFileInUnicode( projectInfo, m_strFileName );
			}
		}

		/// <summary>
		/// Fills the profiling columns of a row being stored. The target is recorded by name, and
		/// the options and environment are recorded field by field, each block only when the
		/// Project holds it.
		/// </summary>
		private void StoreProfilingInformation(JobDataSet.JobRow row, Project project)
		{
			// project could have no profiling target
			if (project.iProfilingTargetID != -1)
			{
				// An ID of -1 means the project has no profiling target, and the name column stays
				// null. Otherwise the target is looked up by ID with a null transaction and its
				// name is stored. A null result from the lookup would make the .Name access throw
				// NullReferenceException.
				row.ProfileTargetName = m_profilingTargetDataSource.GetProfilingTargetByID(null, project.iProfilingTargetID).Name;
			}

			// With no options object, the option columns stay null.
			ProfilingOptionsItem options = project.rProfilingOptions;
			if (options != null)
			{
				// Convert.ToSByte narrows each enum to the column type and throws
				// OverflowException for values outside -128 to 127.
				row.ProfileOptionsBlackGenType		= Convert.ToSByte(options.BlackGenType);
				row.ProfileOptionsBlackCurveType	= Convert.ToSByte(options.BlackCurveType);
				row.ProfileOptionsBlackGenAmount	= options.BlackGenAmount;
				row.ProfileOptionsBlackInkMax		= options.BlackInkMax;
				row.ProfileOptionsRenderingIntent	= Convert.ToSByte(options.RenderingIntent);
				row.ProfileOptionsTableResolution	= options.TableResolution;
				row.ProfileOptionsTotalInkMax		= options.TotalInkMax;
			}	

			// Same rule for the environment: columns are filled only when the Project holds an
			// environment object.
			ProfilingEnvironmentItem environment = project.rProfilingEnvironment;
			if (environment != null)
			{
				row.ProfileEnvDensityBtnDisabled	= environment.DensityBtnDisabled;
				row.ProfileEnvDensityRangeTolerance	= environment.DensityRangeTolerance;
				row.ProfileEnvDensityRangeWarning	= environment.DensityRangeWarning;
				row.ProfileEnvDudFixReminder		= environment.DudFixReminder;
				row.ProfileEnvDudMaxNumber			= environment.DudMaxNumber;
				row.ProfileEnvDudShowViewer			= environment.DudShowViewer;
				// FileFormat is narrowed to sbyte here and widened back with Convert.ToByte on
				// load, so a negative stored value would throw OverflowException when it is
				// loaded.
				row.ProfileEnvFileFormat			= Convert.ToSByte(environment.FileFormat);
				row.ProfileEnvMeasuedDataFileName	= environment.ProfileMeasuredDataFileName;
				row.ProfileEnvMeasuredDataFolderName= environment.MeasuredDataFolderName;
				row.ProfileEnvSaveMeasuredData		= environment.SaveProfileMeasuredData;
				row.ProfileEnvSaveProfileFile		= environment.SaveProfileFile;
				row.ProfileEnvProfileFolderName		= environment.ProfileFolderName;
				row.ProfileEnvProfileFileName		= environment.ProfileFileName;
			}
		}

		/// <summary>
		/// Restores the profiling target, options and environment for a loaded row. The target name
		/// is resolved through the profiling source, and the option and environment columns are
		/// rebuilt into new item objects.
		/// </summary>
		private void LoadProfilingInformation(JobDataSet.JobRow row, Project project)
		{
			// Nothing is restored when no target name was stored. The project then keeps its
			// constructed target ID, options and environment, even if the option columns hold
			// values.
			if (!row.IsProfileTargetNameNull())
			{
				String targetName = row.ProfileTargetName;
				// Looks the name up with a null transaction. The returned item supplies the ID, so
				// the loaded ID is whatever the source holds for that name now.
				ProfilingTargetItem item = m_profilingTargetDataSource.GetProfilingTargetByName(null, targetName);
				if (item == null)
				{
					// An unknown target name stops the whole load.
					// test_LoadProject_InvalidProfilingTargetName expects this
					// ApplicationException.
					throw new ApplicationException(string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("Could not find profiling chart item {0}."), targetName));
				}

				// Example with the test mock: AnotherProjectMock stores ID 153; the mock's shared
				// item is given ID 153 during the store and comes back from the name lookup, so
				// the loaded ID is 153.
				project.iProfilingTargetID = item.ID;

				// Once a target name exists, the option columns are read without null checks, so a
				// stored target is expected to come with its options.
				ProfilingOptionsItem options = new ProfilingOptionsItem();
				// Each sbyte column goes through Convert.ToSByte and then a cast back to its enum
				// type, the reverse of the narrowing in StoreProfilingInformation.
				options.BlackGenType		= (eBlackGenerationType)Convert.ToSByte(row.ProfileOptionsBlackGenType);
				options.BlackCurveType		= (mgBlackGeneration)Convert.ToSByte(row.ProfileOptionsBlackCurveType);
				options.BlackGenAmount		= row.ProfileOptionsBlackGenAmount;
				options.BlackInkMax			= row.ProfileOptionsBlackInkMax;
				options.RenderingIntent		= (mgRenderingIntent)Convert.ToSByte(row.ProfileOptionsRenderingIntent);
				options.TableResolution		= row.ProfileOptionsTableResolution;
				options.TotalInkMax			= row.ProfileOptionsTotalInkMax;
				project.rProfilingOptions	= options;

				// A fresh environment object is built, so the loaded Project never shares an
				// instance with another Project.
				ProfilingEnvironmentItem environment = new ProfilingEnvironmentItem();
				environment.DensityBtnDisabled		= row.ProfileEnvDensityBtnDisabled;
				environment.DensityRangeTolerance	= row.ProfileEnvDensityRangeTolerance;
				environment.DensityRangeWarning		= row.ProfileEnvDensityRangeWarning;
				environment.DudFixReminder			= row.ProfileEnvDudFixReminder;
				environment.DudMaxNumber			= row.ProfileEnvDudMaxNumber;
				environment.DudShowViewer			= row.ProfileEnvDudShowViewer;
				// Widened with Convert.ToByte, which throws OverflowException if the stored sbyte
				// is negative.
				environment.FileFormat				= Convert.ToByte(row.ProfileEnvFileFormat);
				environment.ProfileMeasuredDataFileName	= row.ProfileEnvMeasuedDataFileName;
				environment.MeasuredDataFolderName	= row.ProfileEnvMeasuredDataFolderName;
				environment.SaveProfileMeasuredData	= row.ProfileEnvSaveMeasuredData;
				environment.SaveProfileFile			= row.ProfileEnvSaveProfileFile;
				environment.ProfileFolderName		= row.ProfileEnvProfileFolderName;
				environment.ProfileFileName			= row.ProfileEnvProfileFileName;
				project.rProfilingEnvironment		= environment;
			}
		}

		/// <summary>
		/// Override this method to specify the IProfilingTargetDataSource to use.
		/// </summary>
		/// <exception cref="NotImplementedException">If not overridden</exception>
		protected override IProfilingTargetDataSource GetProfilingTargetDataSource()
		{
			// Profiling targets in this class come from the constructor-supplied source held in
			// m_profilingTargetDataSource, not from this method.
			throw new NotImplementedException();
		}

		/// <summary>
		/// Override this method to specify the IProfilingOptionsDataSource to use.
		/// </summary>
		/// <exception cref="NotImplementedException">If not overridden</exception>
		protected override IProfilingOptionsDataSource GetProfilingOptionsDataSource()
		{
			// Throws for every call. Profiling options here are read from the row's own columns by
			// LoadProfilingInformation.
			throw new NotImplementedException();
		}
		
		/// <summary>
		/// Override this method to specify the IProfilingEnvironmentDataSource to use.
		/// </summary>
		/// <exception cref="NotImplementedException">If not overridden</exception>
		protected override IProfilingEnvironmentDataSource GetProfilingEnvironmentDataSource()
		{
			// Throws for every call. The environment, like the options, is rebuilt from row
			// columns.
			throw new NotImplementedException();
		}


        #region XMLProjectDataSourceTest
        /// <summary>
        /// Reads fixture files from a UnitTestFiles folder under the working directory. Tests that
        /// write first copy a fixture to a temporary name, or use a new name, and delete it in
        /// finally so the fixtures stay unchanged.
        /// </summary>
        [TestFixture]
		public class XMLProjectDataSourceTest
		{
			/// <summary>
			/// Relative folder holding the fixture files, set again in each SetUp.
			/// </summary>
			public String m_strTestDir;

			//Assume colordatasource, colorbardatasource, and pressdatsource are bogus tested else where
			public ColorDataSourceFactoryMock m_colorDSFactoryMock;
			/// <summary>
			/// Colour-bar and press factories are wired to mocks but never used by the data-source
			/// code shown here.
			/// </summary>
			public ColorBarDataSourceFactoryMock m_colorBarDSFactoryMock;
			public PressDataSourceFactoryMock m_pressDSFactoryMock;

			public ColorDataSourceMock m_colorDSMock;
			public ColorBarDataSourceMock m_colorBarDSMock;
			public PressDataSourceMock m_pressDSMock;

			public PressMock m_pressMock;
			public PressPerfectedMock m_pressPerfectedMock;

			public ColorBarDefinitionMock m_colorBarDefnMock;
			public InkDefinitionMock m_inkDefnMock;

			/// <summary>
			/// Shared by every source a test builds. SetUp recreates it, so flags such as
			/// m_bGetProfilingTargetByNameNull do not leak between tests.
			/// </summary>
			public IProfilingTargetDataSourceMock m_profilingTargetDataSourceMock;
			/// <summary>
			/// A source on a path that does not exist, built fresh in each SetUp.
			/// </summary>
			public XMLProjectDataSource m_source;
			
			/// <summary>
			/// NUnit runs this before each test, so every test starts with new mocks and a clean
			/// profiling mock.
			/// </summary>
			[SetUp]
			public void SetUp()
			{
				m_strTestDir = @".\UnitTestFiles";

				m_inkDefnMock = new InkDefinitionMock();
				m_colorDSMock = new ColorDataSourceMock();
				// Each mock data source is handed its definition, then placed into its factory
				// mock, so any factory call returns the canned definition.
				m_colorDSMock.m_inkDefn = m_inkDefnMock;
				m_colorDSFactoryMock = new ColorDataSourceFactoryMock();
				m_colorDSFactoryMock.m_dataSource = m_colorDSMock;

				m_colorBarDefnMock = new ColorBarDefinitionMock();
				m_colorBarDSMock = new ColorBarDataSourceMock();
				m_colorBarDSMock.m_cbDefn = m_colorBarDefnMock;
				m_colorBarDSFactoryMock = new ColorBarDataSourceFactoryMock();
				m_colorBarDSFactoryMock.m_dataSource = m_colorBarDSMock;

				m_pressMock = new PressMock();
				m_pressPerfectedMock = new PressPerfectedMock();
				m_pressDSMock = new PressDataSourceMock();
				m_pressDSMock.m_press = m_pressMock;
				m_pressDSFactoryMock = new PressDataSourceFactoryMock();
				m_pressDSFactoryMock.m_dataSource = m_pressDSMock;

				m_profilingTargetDataSourceMock = new IProfilingTargetDataSourceMock();

				// Built on a nonexistent path, so reads through it yield an empty set.
				m_source = new XMLProjectDataSourceMock("bogus file", m_profilingTargetDataSourceMock);
			}
			
			/// <summary>
			/// Checks that the constructor keeps the given path. The nested fixture may read the
			/// private field because nested classes can reach private members of the enclosing
			/// class.
			/// </summary>
			[Test]
			public void testConstructor()
			{
				String fileName = "Somefile.jtl";
				XMLProjectDataSource src = new XMLProjectDataSourceMock(fileName, m_profilingTargetDataSourceMock);
				Assert.AreEqual(fileName, src.m_strFileName, "wrong file name");
			}

			/// <summary>
			/// Passes a null path so the constructor's first check throws.
			/// </summary>
			[ExpectedException(typeof(ArgumentNullException))]
			[Test]
			public void testConstructorNullFName()
			{
				String fileName = null;
				new XMLProjectDataSourceMock(fileName, m_profilingTargetDataSourceMock);
			}

			/// <summary>
			/// GoodProject.xml holds exactly one project row, read directly through the protected
			/// ReloadData.
			/// </summary>
			[Test]
			public void testReloadData()
			{
				XMLProjectDataSource source = new XMLProjectDataSourceMock(m_strTestDir + @"\GoodProject.xml", m_profilingTargetDataSourceMock);
				JobDataSet jobDS = source.ReloadData();

				Assert.AreEqual(1, jobDS.Job.Rows.Count);
			}
			
			/// <summary>
			/// Covers the FileNotFoundException path: a missing file yields an empty Job table, not
			/// an exception.
			/// </summary>
			[Test]
			public void testReloadData_FileDoesNotExist()
			{
				XMLProjectDataSource source = new XMLProjectDataSourceMock(m_strTestDir + @"\FileDoesNotExist.jtl", m_profilingTargetDataSourceMock);
				JobDataSet jobDS = source.ReloadData();
				Assert.AreEqual(0, jobDS.Job.Rows.Count);
			}

			/// <summary>
			/// Covers the uncaught path: a text file that is not XML makes ReadXml throw
			/// XmlException.
			/// </summary>
			[ExpectedException(typeof(System.Xml.XmlException))]
			[Test]
			public void testReloadData_NotXML()
			{
				XMLProjectDataSource source = new XMLProjectDataSourceMock(m_strTestDir + @"\NotXML.txt", m_profilingTargetDataSourceMock);
				source.ReloadData();
			}
			/// <summary>
			/// The fixture breaks a constraint of the typed schema, and ReadXml's
			/// ConstraintException reaches the caller.
			/// </summary>
			[Test]
			[ExpectedException(typeof(ConstraintException))]
			public void testReloadData_InvalidSchema()
			{
				XMLProjectDataSource source = new XMLProjectDataSourceMock(m_strTestDir + @"\InvalidProjectSchema.xml", m_profilingTargetDataSourceMock);
				source.ReloadData();
			}

			/// <summary>
			/// Round-trips a project whose stored target name cannot be resolved on load.
			/// </summary>
			[Test]
			public void test_LoadProject_InvalidProfilingTargetName()
			{
				// Makes GetProfilingTargetByName return null while GetProfilingTargetByID still
				// works, so the store succeeds and only the load fails.
				m_profilingTargetDataSourceMock.m_bGetProfilingTargetByNameNull = true;
				String strTempFile = m_strTestDir + @"\ThisIsATempProjectFile.xml";

				try
				{
					XMLProjectDataSource src = new XMLProjectDataSourceMock(strTempFile, m_profilingTargetDataSourceMock);
					AnotherProjectMock projectMock = new AnotherProjectMock();
					// AnotherProjectMock has target ID 153, so the store writes a target name and
					// the load goes into LoadProfilingInformation.
					src.StoreProject(projectMock);
					try
					{
						// Reaching Assert.Fail means the load did not throw. The empty catch
						// accepts the expected ApplicationException.
						src.LoadProject("AnotherProject");
						Assert.Fail("should have thrown");
					}
					catch (ApplicationException)
					{}
				}
				finally
				{
					// Removes the temporary file even when an assertion fails.
					if ( File.Exists(strTempFile) )
					{
						File.Delete(strTempFile);
					}
				}
			}

			/// <summary>
			/// Loads the single GoodProject.xml record and checks every mapped field against the
			/// values ProjectMock uses.
			/// </summary>
			[Test]
			public void TestLoadProject()
			{
				// The CalSpaceTypeUtility flags are static and shared across tests, so both are
				// set here to keep the result independent of test order.
				CalSpaceTypeUtility.SetIsCapricorn(false);
				CalSpaceTypeUtility.SetSpectroEyeEnabled(false);
				ProjectDataSource datasource = new XMLProjectDataSourceMock(m_strTestDir + @"\GoodProject.xml", m_profilingTargetDataSourceMock);
				Project project = datasource.LoadProject("Project Template Mock");

				Assert.AreEqual("Project Template Mock", project.StrName);

				Assert.AreEqual(project.StrPress, "BogusPress");
				
				Assert.AreEqual(EColorbarLocation.COLORBAR_GRIPPER, project.EColorBarLocationBack);
				Assert.AreEqual(EColorbarLocation.COLORBAR_TRAILING, project.EColorBarLocationFront);

				Assert.AreEqual(33.33, project.DSheetLength);
				Assert.AreEqual("Back Bottom Color Bar", project.StrColorBarBackBottom);
				Assert.AreEqual("Back Top Color Bar", project.StrColorBarBackTop);
				Assert.AreEqual("Front Bottom Color Bar", project.StrColorBarFrontBottom);
				Assert.AreEqual("Front Top Color Bar", project.StrColorBarFrontTop);

				Assert.AreEqual("Paper Color Name", project.StrPaperReflColName);
				Assert.AreEqual("Paper Color Library Name", project.StrPaperReflLibName);
				Assert.AreEqual("Paper Color Name", project.StrBackPaperReflColName);
				Assert.AreEqual("Paper Color Library Name", project.StrBackPaperReflLibName);
				// With both flags off this fixture gives FORMER_XR. TestLoadProjectCapricornSystem
				// reads the same file and gets ALRALIO08, so the value comes from the legacy
				// fallback, not a stored column.
				Assert.AreEqual(ECalSpaceType.FORMER_XR, project.CalSpaceType );

				//check ink arrays
				for (int i = 0; i < project.ArrStrBackColorLibraryNames.Length; i++)
				{
					// Fixture strings end with the zero-based index, matching the strings
					// ProjectMock builds in its loops.
					Assert.AreEqual("Bottom Ink Library " + i, project.ArrStrBackColorLibraryNames[i]);
				}
				for (int i = 0; i < project.ArrStrBackInkColorNames.Length; i++)
				{
					Assert.AreEqual("Bottom Ink Color " + i, project.ArrStrBackInkColorNames[i]);
				}
				for (int i = 0; i < project.ArrStrFrontColorLibraryNames.Length; i++)
				{
					Assert.AreEqual("Top Ink Library " + i, project.ArrStrFrontColorLibraryNames[i]);
				}
				for (int i = 0; i < project.ArrStrFrontInkColorNames.Length; i++)
				{
					Assert.AreEqual("Top Ink Color " + i, project.ArrStrFrontInkColorNames[i]);
				}
				//check tag array
				for (int i = 0; i < project.ArrStrTags.Length; i++)
				{
					// Tags follow the same pattern, "Tag 0" to "Tag 17", over the whole array
					// length.
					Assert.AreEqual("Tag " + i, project.ArrStrTags[i]);
				}

				// Both wide-tolerance factors are expected to load as 1.0.
				Assert.AreEqual(1.0, project.dWideToleranceFactorFront);
				Assert.AreEqual(1.0, project.dWideToleranceFactorBack);
			}

			/// <summary>
			/// The same field checks against a fixture with a stored calibration space.
			/// </summary>
			[Test]
			public void TestLoadProjectHasXRGAInformation()
			{
				// The fixture is different, but the record name and every other value are the same
				// as in GoodProject.xml.
				ProjectDataSource datasource = new XMLProjectDataSourceMock(m_strTestDir + @"\GoodProjectWithXRGA.xml", m_profilingTargetDataSourceMock);
				Project project = datasource.LoadProject("Project Template Mock");

				Assert.AreEqual("Project Template Mock", project.StrName);

				Assert.AreEqual(project.StrPress, "BogusPress");

				Assert.AreEqual(EColorbarLocation.COLORBAR_GRIPPER, project.EColorBarLocationBack);
				Assert.AreEqual(EColorbarLocation.COLORBAR_TRAILING, project.EColorBarLocationFront);

				Assert.AreEqual(33.33, project.DSheetLength);
				Assert.AreEqual("Back Bottom Color Bar", project.StrColorBarBackBottom);
				Assert.AreEqual("Back Top Color Bar", project.StrColorBarBackTop);
				Assert.AreEqual("Front Bottom Color Bar", project.StrColorBarFrontBottom);
				Assert.AreEqual("Front Top Color Bar", project.StrColorBarFrontTop);

				Assert.AreEqual("Paper Color Name", project.StrPaperReflColName);
				Assert.AreEqual("Paper Color Library Name", project.StrPaperReflLibName);
				Assert.AreEqual("Paper Color Name", project.StrBackPaperReflColName);
				Assert.AreEqual("Paper Color Library Name", project.StrBackPaperReflLibName);
				// The XRGA fixture gives ALRALIO08. This test does not set the static
				// flags, so it relies on the stored value.
				Assert.AreEqual(ECalSpaceType.ALRALIO08, project.CalSpaceType);

				//check ink arrays
				for (int i = 0; i < project.ArrStrBackColorLibraryNames.Length; i++)
				{
					Assert.AreEqual("Bottom Ink Library " + i, project.ArrStrBackColorLibraryNames[i]);
				}
				for (int i = 0; i < project.ArrStrBackInkColorNames.Length; i++)
				{
					Assert.AreEqual("Bottom Ink Color " + i, project.ArrStrBackInkColorNames[i]);
				}
				for (int i = 0; i < project.ArrStrFrontColorLibraryNames.Length; i++)
				{
					Assert.AreEqual("Top Ink Library " + i, project.ArrStrFrontColorLibraryNames[i]);
				}
				for (int i = 0; i < project.ArrStrFrontInkColorNames.Length; i++)
				{
					Assert.AreEqual("Top Ink Color " + i, project.ArrStrFrontInkColorNames[i]);
				}
				//check tag array
				for (int i = 0; i < project.ArrStrTags.Length; i++)
				{
					Assert.AreEqual("Tag " + i, project.ArrStrTags[i]);
				}

				Assert.AreEqual(1.0, project.dWideToleranceFactorFront);
				Assert.AreEqual(1.0, project.dWideToleranceFactorBack);
			}

			/// <summary>
			/// The same fixture as TestLoadProject, with the Capricorn flag on.
			/// </summary>
			[Test]
			public void TestLoadProjectCapricornSystem()
			{
				// Changing only this flag changes the expected space, so the test depends on the
				// row reaching GetLegacyCalSpace.
				CalSpaceTypeUtility.SetIsCapricorn(true);
				CalSpaceTypeUtility.SetSpectroEyeEnabled(false);
				ProjectDataSource datasource = new XMLProjectDataSourceMock(m_strTestDir + @"\GoodProject.xml", m_profilingTargetDataSourceMock);
				Project project = datasource.LoadProject("Project Template Mock");

				Assert.AreEqual("Project Template Mock", project.StrName);

				Assert.AreEqual(project.StrPress, "BogusPress");
				
				Assert.AreEqual(EColorbarLocation.COLORBAR_GRIPPER, project.EColorBarLocationBack);
				Assert.AreEqual(EColorbarLocation.COLORBAR_TRAILING, project.EColorBarLocationFront);

				Assert.AreEqual(33.33, project.DSheetLength);
				Assert.AreEqual("Back Bottom Color Bar", project.StrColorBarBackBottom);
				Assert.AreEqual("Back Top Color Bar", project.StrColorBarBackTop);
				Assert.AreEqual("Front Bottom Color Bar", project.StrColorBarFrontBottom);
				Assert.AreEqual("Front Top Color Bar", project.StrColorBarFrontTop);

				Assert.AreEqual("Paper Color Name", project.StrPaperReflColName);
				Assert.AreEqual("Paper Color Library Name", project.StrPaperReflLibName);
				Assert.AreEqual("Paper Color Name", project.StrBackPaperReflColName);
				Assert.AreEqual("Paper Color Library Name", project.StrBackPaperReflLibName);
				// With the Capricorn flag on, the expected space becomes ALRALIO08 for
				// the same fixture.
				Assert.AreEqual(ECalSpaceType.ALRALIO08, project.CalSpaceType);

				//check ink arrays
				for (int i = 0; i < project.ArrStrBackColorLibraryNames.Length; i++)
				{
					Assert.AreEqual("Bottom Ink Library " + i, project.ArrStrBackColorLibraryNames[i]);
				}
				for (int i = 0; i < project.ArrStrBackInkColorNames.Length; i++)
				{
					Assert.AreEqual("Bottom Ink Color " + i, project.ArrStrBackInkColorNames[i]);
				}
				for (int i = 0; i < project.ArrStrFrontColorLibraryNames.Length; i++)
				{
					Assert.AreEqual("Top Ink Library " + i, project.ArrStrFrontColorLibraryNames[i]);
				}
				for (int i = 0; i < project.ArrStrFrontInkColorNames.Length; i++)
				{
					Assert.AreEqual("Top Ink Color " + i, project.ArrStrFrontInkColorNames[i]);
				}
				//check tag array
				for (int i = 0; i < project.ArrStrTags.Length; i++)
				{
					Assert.AreEqual("Tag " + i, project.ArrStrTags[i]);
				}

				Assert.AreEqual(1.0, project.dWideToleranceFactorFront);
				Assert.AreEqual(1.0, project.dWideToleranceFactorBack);
			}

			/// <summary>
			/// Checks that a fixture without the calibration-space column still loads every other
			/// field unchanged.
			/// </summary>
			[Test]
			public void TestLoadProjectOldProject()
			{
				//Load Fixture File
				CalSpaceTypeUtility.SetIsCapricorn(false);
				// The pre-G7 fixture has no CalSpaceType column. With SpectroEye enabled, the
				// legacy fallback gives FORMER_GT.
				CalSpaceTypeUtility.SetSpectroEyeEnabled(true);
				// The pre-G7 fixture holds the same record name as the other GoodProject fixtures.
				ProjectDataSource datasource = new XMLProjectDataSourceMock(m_strTestDir + @"\GoodProject_PreG7.xml", m_profilingTargetDataSourceMock);

				//Test
				Project project = datasource.LoadProject("Project Template Mock");

				//Verify
				Assert.AreEqual("Project Template Mock", project.StrName);

				Assert.AreEqual(project.StrPress, "BogusPress");
				
				Assert.AreEqual(EColorbarLocation.COLORBAR_GRIPPER, project.EColorBarLocationBack);
				Assert.AreEqual(EColorbarLocation.COLORBAR_TRAILING, project.EColorBarLocationFront);

				Assert.AreEqual(33.33, project.DSheetLength);
				// FORMER_GT here results from the SpectroEye flag set above, not from any stored
				// value.
				Assert.AreEqual(ECalSpaceType.FORMER_GT, project.CalSpaceType);

				Assert.AreEqual("Back Bottom Color Bar", project.StrColorBarBackBottom);
				Assert.AreEqual("Back Top Color Bar", project.StrColorBarBackTop);
				Assert.AreEqual("Front Bottom Color Bar", project.StrColorBarFrontBottom);
				Assert.AreEqual("Front Top Color Bar", project.StrColorBarFrontTop);

				Assert.AreEqual("Paper Color Name", project.StrPaperReflColName);
				Assert.AreEqual("Paper Color Library Name", project.StrPaperReflLibName);
				Assert.AreEqual("Paper Color Name", project.StrBackPaperReflColName);
				Assert.AreEqual("Paper Color Library Name", project.StrBackPaperReflLibName);

				//check ink arrays
				for (int i = 0; i < project.ArrStrBackColorLibraryNames.Length; i++)
				{
					Assert.AreEqual("Bottom Ink Library " + i, project.ArrStrBackColorLibraryNames[i]);
				}
				for (int i = 0; i < project.ArrStrBackInkColorNames.Length; i++)
				{
					Assert.AreEqual("Bottom Ink Color " + i, project.ArrStrBackInkColorNames[i]);
				}
				for (int i = 0; i < project.ArrStrFrontColorLibraryNames.Length; i++)
				{
					Assert.AreEqual("Top Ink Library " + i, project.ArrStrFrontColorLibraryNames[i]);
				}
				for (int i = 0; i < project.ArrStrFrontInkColorNames.Length; i++)
				{
					Assert.AreEqual("Top Ink Color " + i, project.ArrStrFrontInkColorNames[i]);
				}

				//check tag array
				for (int i = 0; i < project.ArrStrTags.Length; i++)
				{
					Assert.AreEqual("Tag " + i, project.ArrStrTags[i]);
				}
			
				Assert.AreEqual(1.0, project.dWideToleranceFactorFront);
				Assert.AreEqual(1.0, project.dWideToleranceFactorBack);
			}

			/// <summary>
			/// Shows that OVERWRITE_FILE drops every record already in the file.
			/// </summary>
			[Test]
			public void TestStoreProjectMultipleProjectsOverwrite()
			{
				FileInfo fileInfo = null;
				String strFullPathName = m_strTestDir + @"\ThisIsATempProjectFile.xml";

				try
				{
					FileInfo orig = new FileInfo(m_strTestDir + @"\MultiJTFile.xml");
					// CopyTo with overwrite true lets the test run even if a previous failed run
					// left the temporary file behind.
					fileInfo = orig.CopyTo(strFullPathName, true);
					XMLProjectDataSource src = new XMLProjectDataSourceMock(strFullPathName, m_profilingTargetDataSourceMock);
					AnotherProjectMock project = new AnotherProjectMock();

					// The copied fixture starts with Project1 and Project2.
					Assert.AreEqual(2, src.ReloadData().Job.Rows.Count);

					// After the overwrite only AnotherProject remains, and it must still load
					// completely.
					src.StoreProject(project, EFileExistsMode.OVERWRITE_FILE);
					Assert.AreEqual(1, src.ReloadData().Job.Rows.Count);
					Project loadedProject = src.LoadProject("AnotherProject");
					checkAnotherProject(loadedProject);

				}
				finally
				{
					if ( (fileInfo != null) && fileInfo.Exists)
					{
						fileInfo.Delete();
					}
				}
			}

			/// <summary>
			/// Storing into a file that does not exist creates it: the merge reload yields an empty
			/// set, and the merged single row is written.
			/// </summary>
			[Test]
			public void TestStoreProject()
			{
				ProjectDataSource datasource = new XMLProjectDataSourceMock(m_strTestDir + @"\NewFile.jtl", m_profilingTargetDataSourceMock);
				ProjectMock project = new ProjectMock();
				project.StrName = "ProjectName";

				FileInfo fileInfo = null;

				try
				{
					// Uses the default merge mode through the one-argument overload.
					datasource.StoreProject(project);
					fileInfo = new FileInfo(m_strTestDir + @"\NewFile.jtl");
					Assert.IsTrue(fileInfo.Exists);
				} 
				finally
				{
					if ( (fileInfo != null) && fileInfo.Exists)
					{
						fileInfo.Delete();
					}
				}
			}

			/// <summary>
			/// A merge store of a new name adds a row and keeps the two existing ones intact.
			/// </summary>
			[Test]
			public void TestStoreProjectMultipleProjects()
			{
				FileInfo fileInfo = null;
				String strFullPathName = m_strTestDir + @"\ThisIsATempFile.xml";

				try
				{
					FileInfo orig = new FileInfo(m_strTestDir + @"\MultiJTFile.xml");
					fileInfo = orig.CopyTo(strFullPathName, true);
					XMLProjectDataSource src = new XMLProjectDataSourceMock(strFullPathName, m_profilingTargetDataSourceMock);
					AnotherProjectMock project = new AnotherProjectMock();
					src.StoreProject(project);

					// 2 records from the fixture plus the stored AnotherProject gives 3.
					Assert.AreEqual(3, src.ReloadData().Job.Rows.Count);

					Project loadedProject = src.LoadProject("AnotherProject");
					checkAnotherProject(loadedProject);
					loadedProject = src.LoadProject("Project1");
					checkProject1(loadedProject);
					loadedProject = src.LoadProject("Project2");
					checkProject2(loadedProject);
				}
				finally
				{
					if ( (fileInfo != null) && fileInfo.Exists)
					{
						fileInfo.Delete();
					}
				}
			}
	
			/// <summary>
			/// Re-stores an existing record under its own name after editing a few fields.
			/// </summary>
			[Test]
			public void TestStoreProjectOverwrite()
			{
				// Flags are reset because loading Project2 from the fixture may go through the
				// legacy calibration-space fallback.
				CalSpaceTypeUtility.SetIsCapricorn(false);
				CalSpaceTypeUtility.SetSpectroEyeEnabled(false);
				FileInfo fileInfo = null;
				String strFullPathName = m_strTestDir + @"\ThisIsATempFile.xml";

				try
				{
					FileInfo orig = new FileInfo(m_strTestDir + @"\MultiJTFile.xml");
					fileInfo = orig.CopyTo(strFullPathName, true);
					XMLProjectDataSource src = new XMLProjectDataSourceMock(strFullPathName, m_profilingTargetDataSourceMock);
					// Project2 comes from the file, so every field it did not change is stored
					// back as it was loaded.
					Project project = src.LoadProject("Project2");
					project.StrPress = "New Press Name";
					project.dWideToleranceFactorFront = 2.3;
					project.dWideToleranceFactorBack = 4.5;
					project.dLDeltaECMC = 1.5;
					src.StoreProject(project);

					// The old Project2 row is removed before the merge, so the count stays at 2
					// instead of rising to 3.
					Assert.AreEqual(2, src.ReloadData().Job.Rows.Count);

					project = src.LoadProject("Project1");
					checkProject1(project);

					project = src.LoadProject("Project2");

					Assert.AreEqual("Project2", project.StrName);

					Assert.AreEqual(project.StrPress, "New Press Name");
			
					// The unchanged fields survive the load-store-load round trip.
					Assert.AreEqual(EColorbarLocation.COLORBAR_TRAILING, project.EColorBarLocationBack);
					Assert.AreEqual(EColorbarLocation.COLORBAR_GRIPPER, project.EColorBarLocationFront);

					Assert.AreEqual(44.44, project.DSheetLength);
					Assert.AreEqual("Back Bottom Color Bar 2", project.StrColorBarBackBottom);
					Assert.AreEqual("Back Top Color Bar 2", project.StrColorBarBackTop);
					Assert.AreEqual("Front Bottom Color Bar 2", project.StrColorBarFrontBottom);
					Assert.AreEqual("Front Top Color Bar 2", project.StrColorBarFrontTop);

					Assert.AreEqual("Paper Color Name 2", project.StrPaperReflColName);
					Assert.AreEqual("Paper Color Library Name 2", project.StrPaperReflLibName);
					Assert.AreEqual("Paper Color Name 2", project.StrBackPaperReflColName);
					Assert.AreEqual("Paper Color Library Name 2", project.StrBackPaperReflLibName);

					// The three edited values come back, which shows the merge stored the new row
					// rather than keeping the old one.
					Assert.AreEqual(2.3, project.dWideToleranceFactorFront);
					Assert.AreEqual(4.5, project.dWideToleranceFactorBack);
					Assert.AreEqual(1.5, project.dLDeltaECMC);

					//check ink arrays
					for (int i = 0; i < project.ArrStrBackColorLibraryNames.Length; i++)
					{
						Assert.AreEqual("Bottom Another Ink Library " + i, project.ArrStrBackColorLibraryNames[i]);
					}
					for (int i = 0; i < project.ArrStrBackInkColorNames.Length; i++)
					{
						Assert.AreEqual("Bottom Another Ink Color " + i, project.ArrStrBackInkColorNames[i]);
					}
					for (int i = 0; i < project.ArrStrFrontColorLibraryNames.Length; i++)
					{
						Assert.AreEqual("Top Another Ink Library " + i, project.ArrStrFrontColorLibraryNames[i]);
					}
					for (int i = 0; i < project.ArrStrFrontInkColorNames.Length; i++)
					{
						Assert.AreEqual("Top Another Ink Color " + i, project.ArrStrFrontInkColorNames[i]);
					}

					//check tag array
					for (int i = 0; i < project.ArrStrTags.Length; i++)
					{
						Assert.AreEqual("Another Tag " + i, project.ArrStrTags[i]);
					}
				}
				finally
				{
					if ( (fileInfo != null) && fileInfo.Exists)
					{
						fileInfo.Delete();
					}
				}
			}

			/// <summary>
			/// Stores into a file that does not exist yet and then reads it back.
			/// </summary>
			[Test]
			public void testStoreProject_singleProject()
			{
				FileInfo fileInfo = null;
				String strFullPathName = m_strTestDir + @"\ThisIsATempFile.xml";

				try
				{
					XMLProjectDataSource src = new XMLProjectDataSourceMock(strFullPathName, m_profilingTargetDataSourceMock);
					Project project = new AnotherProjectMock();
					fileInfo = new FileInfo(m_strTestDir + @"\ThisIsATempFile.xml");
					// Relies on no earlier test having left this temporary file. The shared name
					// is deleted in each finally block.
					Assert.IsFalse(fileInfo.Exists);

					src.StoreProject(project);
					fileInfo = new FileInfo(m_strTestDir + @"\ThisIsATempFile.xml");
					Assert.IsTrue(fileInfo.Exists);

					// The new file holds only the stored record.
					Assert.AreEqual(1, src.ReloadData().Job.Rows.Count);

					project = src.LoadProject("AnotherProject");
					checkAnotherProject(project);
				}
				finally
				{
					if ( (fileInfo != null) && fileInfo.Exists)
					{
						fileInfo.Delete();
					}
				}
			}

			/// <summary>
			/// Whether the file is missing or simply lacks the name, FindByName gives null and
			/// LoadProject throws ApplicationException.
			/// </summary>
			[Test]
			[ExpectedException(typeof(ApplicationException))]
			public void testLoadProject_badJTName()
			{
				ProjectDataSource datasource = new XMLProjectDataSourceMock(m_strTestDir + @"\GoodProject.jtl", m_profilingTargetDataSourceMock);
				datasource.LoadProject("whereami");
			}

			/// <summary>
			/// A missing file lists as zero names rather than throwing.
			/// </summary>
			[Test]
			public void testListProjectNames_emptyDataSet()
			{
				XMLProjectDataSource src = new XMLProjectDataSourceMock(m_strTestDir + @"\ImNotHere.xml", m_profilingTargetDataSourceMock);
				Assert.AreEqual(0, src.ListProjectNames().Count);
			}

			/// <summary>
			/// Each call to ListProjectNames reads the file again; the single fixture record is
			/// Project1.
			/// </summary>
			[Test]
			public void testListProjectNames_oneProject()
			{
				XMLProjectDataSource src = new XMLProjectDataSourceMock(m_strTestDir + @"\SingleJTFile.xml", m_profilingTargetDataSourceMock);
				Assert.AreEqual(1, src.ListProjectNames().Count);
				Assert.AreEqual("Project1", src.ListProjectNames()[0]);
			}

			/// <summary>
			/// Contains is used so the check does not depend on the order of the names.
			/// </summary>
			[Test]
			public void testListProjectNames_manyProjects()
			{
				XMLProjectDataSource src = new XMLProjectDataSourceMock(m_strTestDir + @"\MultiJTFile.xml", m_profilingTargetDataSourceMock);
				Assert.AreEqual(2, src.ListProjectNames().Count);
				Assert.IsTrue(src.ListProjectNames().Contains("Project1"));
				Assert.IsTrue(src.ListProjectNames().Contains("Project2"));
			}

			/// <summary>
			/// The merge store reloads first, and opening a file in a missing folder throws
			/// DirectoryNotFoundException, which ReloadData does not catch.
			/// </summary>
			[Test]
			[ExpectedException(typeof(DirectoryNotFoundException))]
			public void testStoreProject_BadDirectory()
			{
				ProjectDataSource datasource = new XMLProjectDataSourceMock("Strange\\File\\Path\\That\\Does\\Not\\Exist", m_profilingTargetDataSourceMock);
				ProjectMock project = new ProjectMock();
				project.StrName = "ProjectName";
				datasource.StoreProject(project);
			}

			/// <summary>
			/// A null name makes the store fail with NoNullAllowedException, so Name cannot be left
			/// empty.
			/// </summary>
			[Test]
			[ExpectedException(typeof(NoNullAllowedException))]
			public void testStoreProject_WithoutNeededData()
			{
				ProjectDataSource datasource = new XMLProjectDataSourceMock(m_strTestDir + @"\NewProject.jtl", m_profilingTargetDataSourceMock);
				ProjectMock project = new ProjectMock();
				project.StrName = null;
				datasource.StoreProject(project);
			}

			/// <summary>
			/// FindByName finds no row and returns null, which is then passed to RemoveJobRow; the
			/// test expects IndexOutOfRangeException from this.
			/// </summary>
			[Test]
			[ExpectedException(typeof(IndexOutOfRangeException))]
			public void testRemoveProject_BadName()
			{
				ProjectDataSource datasource = new XMLProjectDataSourceMock(m_strTestDir + @"\GoodProject.jtl", m_profilingTargetDataSourceMock);
				datasource.RemoveProject("IDoNotExist");
			}

			/// <summary>
			/// Removes one record from a copied fixture and checks that the other is untouched.
			/// </summary>
			[Test]
			public void testRemoveProject()
			{
				CalSpaceTypeUtility.SetIsCapricorn(false);
				CalSpaceTypeUtility.SetSpectroEyeEnabled(false);
				FileInfo fileInfo = null;
				String strFullPathName = m_strTestDir + @"\ThisIsATempFile.xml";

				try
				{
					FileInfo orig = new FileInfo(m_strTestDir + @"\MultiJTFile.xml");
					fileInfo = orig.CopyTo(strFullPathName, true);
					XMLProjectDataSource src = new XMLProjectDataSourceMock(strFullPathName, m_profilingTargetDataSourceMock);

					// RemoveProject rewrites the whole file without the removed row.
					src.RemoveProject("Project1");
					Assert.AreEqual(1, src.ReloadData().Job.Rows.Count);

					Project project = src.LoadProject("Project2");
					checkProject2(project);
				}
				finally
				{
					if ( (fileInfo != null) && fileInfo.Exists)
					{
						fileInfo.Delete();
					}
				}
			}

			/// <summary>
			/// Expected values for Project1 in MultiJTFile.xml: the ProjectMock values under a
			/// different name.
			/// </summary>
			public void checkProject1(Project project)
			{
				Assert.AreEqual("Project1", project.StrName);

				Assert.AreEqual(project.StrPress, "BogusPress");
				
				Assert.AreEqual(EColorbarLocation.COLORBAR_GRIPPER, project.EColorBarLocationBack);
				Assert.AreEqual(EColorbarLocation.COLORBAR_TRAILING, project.EColorBarLocationFront);

				Assert.AreEqual(33.33, project.DSheetLength);
				Assert.AreEqual("Back Bottom Color Bar", project.StrColorBarBackBottom);
				Assert.AreEqual("Back Top Color Bar", project.StrColorBarBackTop);
				Assert.AreEqual("Front Bottom Color Bar", project.StrColorBarFrontBottom);
				Assert.AreEqual("Front Top Color Bar", project.StrColorBarFrontTop);

				Assert.AreEqual("Paper Color Name", project.StrPaperReflColName);
				Assert.AreEqual("Paper Color Library Name", project.StrPaperReflLibName);
				Assert.AreEqual("Paper Color Name", project.StrBackPaperReflColName);
				Assert.AreEqual("Paper Color Library Name", project.StrBackPaperReflLibName);

				//check ink arrays
				for (int i = 0; i < project.ArrStrBackColorLibraryNames.Length; i++)
				{
					Assert.AreEqual("Bottom Ink Library " + i, project.ArrStrBackColorLibraryNames[i]);
				}
				for (int i = 0; i < project.ArrStrBackInkColorNames.Length; i++)
				{
					Assert.AreEqual("Bottom Ink Color " + i, project.ArrStrBackInkColorNames[i]);
				}
				for (int i = 0; i < project.ArrStrFrontColorLibraryNames.Length; i++)
				{
					Assert.AreEqual("Top Ink Library " + i, project.ArrStrFrontColorLibraryNames[i]);
				}
				for (int i = 0; i < project.ArrStrFrontInkColorNames.Length; i++)
				{
					Assert.AreEqual("Top Ink Color " + i, project.ArrStrFrontInkColorNames[i]);
				}

				//check tag array
				for (int i = 0; i < project.ArrStrTags.Length; i++)
				{
					Assert.AreEqual("Tag " + i, project.ArrStrTags[i]);
				}
			}

			/// <summary>
			/// Expected values for Project2 in MultiJTFile.xml: the AnotherProjectMock values
			/// except for the name.
			/// </summary>
			public void checkProject2(Project project)
			{
				Assert.AreEqual("Project2", project.StrName);

				Assert.AreEqual(project.StrPress, "BogusPress 2");
			
				Assert.AreEqual(EColorbarLocation.COLORBAR_TRAILING, project.EColorBarLocationBack);
				Assert.AreEqual(EColorbarLocation.COLORBAR_GRIPPER, project.EColorBarLocationFront);

				Assert.AreEqual(44.44, project.DSheetLength);
				Assert.AreEqual("Back Bottom Color Bar 2", project.StrColorBarBackBottom);
				Assert.AreEqual("Back Top Color Bar 2", project.StrColorBarBackTop);
				Assert.AreEqual("Front Bottom Color Bar 2", project.StrColorBarFrontBottom);
				Assert.AreEqual("Front Top Color Bar 2", project.StrColorBarFrontTop);

				Assert.AreEqual("Paper Color Name 2", project.StrPaperReflColName);
				Assert.AreEqual("Paper Color Library Name 2", project.StrPaperReflLibName);
				Assert.AreEqual("Paper Color Name 2", project.StrBackPaperReflColName);
				Assert.AreEqual("Paper Color Library Name 2", project.StrBackPaperReflLibName);

				//check ink arrays
				for (int i = 0; i < project.ArrStrBackColorLibraryNames.Length; i++)
				{
					Assert.AreEqual("Bottom Another Ink Library " + i, project.ArrStrBackColorLibraryNames[i]);
				}
				for (int i = 0; i < project.ArrStrBackInkColorNames.Length; i++)
				{
					Assert.AreEqual("Bottom Another Ink Color " + i, project.ArrStrBackInkColorNames[i]);
				}
				for (int i = 0; i < project.ArrStrFrontColorLibraryNames.Length; i++)
				{
					Assert.AreEqual("Top Another Ink Library " + i, project.ArrStrFrontColorLibraryNames[i]);
				}
				for (int i = 0; i < project.ArrStrFrontInkColorNames.Length; i++)
				{
					Assert.AreEqual("Top Another Ink Color " + i, project.ArrStrFrontInkColorNames[i]);
				}

				//check tag array
				for (int i = 0; i < project.ArrStrTags.Length; i++)
				{
					Assert.AreEqual("Another Tag " + i, project.ArrStrTags[i]);
				}
			}

			/// <summary>
			/// Checks a round-tripped AnotherProjectMock, including the density, illuminant,
			/// calibration-space and profiling columns.
			/// </summary>
			public void checkAnotherProject(Project project)
			{
				Assert.AreEqual("AnotherProject", project.StrName);

				Assert.AreEqual(project.StrPress, "BogusPress 2");
			
				Assert.AreEqual(EColorbarLocation.COLORBAR_TRAILING, project.EColorBarLocationBack);
				Assert.AreEqual(EColorbarLocation.COLORBAR_GRIPPER, project.EColorBarLocationFront);

				Assert.AreEqual(44.44, project.DSheetLength);
				// These come back through the explicitly stored density and illuminant columns.
				Assert.AreEqual(AlraLio.ColorEnumerations.EDensityStatus.STATUS_A, project.EDensityStatus);
				Assert.AreEqual(AlraLio.ColorEnumerations.EIllumObs.D50_10, project.EIllObs);
				Assert.AreEqual(ECalSpaceType.FORMER_XR, project.CalSpaceType);
				Assert.AreEqual("Back Bottom Color Bar 2", project.StrColorBarBackBottom);
				Assert.AreEqual("Back Top Color Bar 2", project.StrColorBarBackTop);
				Assert.AreEqual("Front Bottom Color Bar 2", project.StrColorBarFrontBottom);
				Assert.AreEqual("Front Top Color Bar 2", project.StrColorBarFrontTop);

				Assert.AreEqual("Paper Color Name 2", project.StrPaperReflColName);
				Assert.AreEqual("Paper Color Library Name 2", project.StrPaperReflLibName);
				Assert.AreEqual("Paper Color Name 2", project.StrBackPaperReflColName);
				Assert.AreEqual("Paper Color Library Name 2", project.StrBackPaperReflLibName);

				//check ink arrays
				for (int i = 0; i < project.ArrStrBackColorLibraryNames.Length; i++)
				{
					Assert.AreEqual("Bottom Another Ink Library " + i, project.ArrStrBackColorLibraryNames[i]);
				}
				for (int i = 0; i < project.ArrStrBackInkColorNames.Length; i++)
				{
					Assert.AreEqual("Bottom Another Ink Color " + i, project.ArrStrBackInkColorNames[i]);
				}
				for (int i = 0; i < project.ArrStrFrontColorLibraryNames.Length; i++)
				{
					Assert.AreEqual("Top Another Ink Library " + i, project.ArrStrFrontColorLibraryNames[i]);
				}
				for (int i = 0; i < project.ArrStrFrontInkColorNames.Length; i++)
				{
					Assert.AreEqual("Top Another Ink Color " + i, project.ArrStrFrontInkColorNames[i]);
				}

				//check tag array
				for (int i = 0; i < project.ArrStrTags.Length; i++)
				{
					Assert.AreEqual("Another Tag " + i, project.ArrStrTags[i]);
				}

				// 153 comes back through the mock's shared item: the store sets its ID to 153, and
				// the name lookup returns that same item.
				Assert.AreEqual(153, project.iProfilingTargetID);
				// Default options and environment are expected to round-trip through the profiling
				// columns into items equal to freshly built ones.
				Assert.AreEqual(new ProfilingOptionsItem(), project.rProfilingOptions);
				Assert.AreEqual(new ProfilingEnvironmentItem(), project.rProfilingEnvironment);
				// Checks the target name that reached the lookup on load, which is the name the
				// store took from the mock's item.
				Assert.AreEqual("", m_profilingTargetDataSourceMock.m_GetProfilingTargetByName);
			}
			#region helper classes
			/// <summary>
			/// Minimal concrete subclass that fills the base constructor's other arguments with
			/// test-only settings, ini files and a calibration-space mock.
			/// </summary>
			private class XMLProjectDataSourceMock : XMLProjectDataSource
			{
				public XMLProjectDataSourceMock(String str, IProfilingTargetDataSource profilingTargetDataSource)
					: base(str, profilingTargetDataSource, new ConfigurationSettings(), new PressToolOptionsFromIniFile(new TestingINIFileFactory()), new ATS2IniFile(new AlraLio.Utility.IniFile.TestingINIFileFactory()), new DefaultSystemCalSpaceTypeMock())
				{}
			}

			/// <summary>
			/// A fully populated project used for store round trips; every field is chosen to
			/// differ from ProjectMock.
			/// </summary>
			public class AnotherProjectMock : Project
			{
				public AnotherProjectMock() : base(false)
				{
					StrName = "AnotherProject";
					StrPress = "BogusPress 2";
					DSheetLength = 44.44;
					EColorBarLocationBack = EColorbarLocation.COLORBAR_TRAILING;
					EColorBarLocationFront = EColorbarLocation.COLORBAR_GRIPPER;
					EIllObs = AlraLio.ColorEnumerations.EIllumObs.D50_10;
					EDensityStatus = AlraLio.ColorEnumerations.EDensityStatus.STATUS_A;
					// Stored explicitly, so loading this project never uses the legacy fallback.
					CalSpaceType = ECalSpaceType.FORMER_XR;

					StrColorBarBackBottom = "Back Bottom Color Bar 2";
					StrColorBarBackTop = "Back Top Color Bar 2";
					StrColorBarFrontBottom = "Front Bottom Color Bar 2";
					StrColorBarFrontTop = "Front Top Color Bar 2";

					StrPaperReflColName = "Paper Color Name 2";
					StrPaperReflLibName = "Paper Color Library Name 2";
					StrBackPaperReflColName = "Paper Color Name 2";
					StrBackPaperReflLibName = "Paper Color Library Name 2";

					//apply ink arrays
					for (int i = 0; i < ArrStrBackColorLibraryNames.Length; i++)
					{
						ArrStrBackColorLibraryNames[i] = "Bottom Another Ink Library " + i;
					}
					for (int i = 0; i < ArrStrBackInkColorNames.Length; i++)
					{
						ArrStrBackInkColorNames[i] = "Bottom Another Ink Color " + i;
					}
					for (int i = 0; i < ArrStrFrontColorLibraryNames.Length; i++)
					{
						ArrStrFrontColorLibraryNames[i] = "Top Another Ink Library " + i;
					}
					for (int i = 0; i < ArrStrFrontInkColorNames.Length; i++)
					{
						ArrStrFrontInkColorNames[i] = "Top Another Ink Color " + i;
					}
					for (int i = 0; i < ArrStrTags.Length; i++)
					{
						ArrStrTags[i] = "Another Tag " + i;
					}

					// A target ID other than -1 makes the store write a target name, so the load
					// goes into LoadProfilingInformation.
					iProfilingTargetID = 153;
					rProfilingOptions = new ProfilingOptionsItem();
					rProfilingEnvironment = new ProfilingEnvironmentItem();
				}
			}

			/// <summary>
			/// A project with the same values as the GoodProject fixtures. It sets no profiling
			/// target, so the profiling target is left as the base constructor set it.
			/// </summary>
			public class ProjectMock : Project
			{
				public ProjectMock()	: base(false)
				{
					StrName = "Project Template Mock";
					StrPress = "BogusPress";
					DSheetLength = 33.33;
					EColorBarLocationBack = EColorbarLocation.COLORBAR_GRIPPER;
					EColorBarLocationFront = EColorbarLocation.COLORBAR_TRAILING;

					StrColorBarBackBottom = "Back Bottom Color Bar";
					StrColorBarBackTop = "Back Top Color Bar";
					StrColorBarFrontBottom = "Front Bottom Color Bar";
					StrColorBarFrontTop = "Front Top Color Bar";

					StrPaperReflColName = "Paper Color Name";
					StrPaperReflLibName = "Paper Color Library Name";
					StrBackPaperReflColName = "Paper Color Name";
					StrBackPaperReflLibName = "Paper Color Library Name";

					//apply ink arrays
					for (int i = 0; i < ArrStrBackColorLibraryNames.Length; i++)
					{
						ArrStrBackColorLibraryNames[i] = "Bottom Ink Library " + i;
					}
					for (int i = 0; i < ArrStrBackInkColorNames.Length; i++)
					{
						ArrStrBackInkColorNames[i] = "Bottom Ink Color " + i;
					}
					for (int i = 0; i < ArrStrFrontColorLibraryNames.Length; i++)
					{
						ArrStrFrontColorLibraryNames[i] = "Top Ink Library " + i;
					}
					for (int i = 0; i < ArrStrFrontInkColorNames.Length; i++)
					{
						ArrStrFrontInkColorNames[i] = "Top Ink Color " + i;
					}
					for(int i = 0; i < ArrStrTags.Length; i++)
					{
						ArrStrTags[i] = "Tag " + i;
					}
				}	
			}

			public class ColorBarDataSourceMock: ColorBarDataSource
			{
				public bool m_bLoadColorBarDefinitionCalled = false;
				public String m_strColorBarName;
				public ColorBarDefinition m_cbDefn;
				public System.Exception m_ex;
				public ArrayList m_alCbNames = new ArrayList();

				public override ArrayList ListColorBarNames()
				{
					return null;
				}

				public override int RenameColorBarDefinition(String strCurrentColorBarName, String strNewColorBarName)
				{
					return 0;
				}

				public override ColorBarDefinition LoadColorBarDefinition(String name, EColorBarTier eTier, bool bIsFront)
				{
					return null;
				}

				public override bool CanRemoveColorBarDefinition(String strName)
				{
					return false;
				}

				public override ColorBarDefinition LoadColorBarDefinition(String name)
				{
					// Records the call, throws m_ex if a test set one, remembers each distinct
					// name once, and returns the canned definition.
					m_bLoadColorBarDefinitionCalled = true;

					if ( m_ex != null )
					{
						throw m_ex;
					}

					// Keeps the name list free of duplicates, so repeated loads of one name add it
					// only once.
					if ( m_alCbNames.Contains(name) == false )
					{
						m_alCbNames.Add(name);
					}

					m_strColorBarName = name;

					return m_cbDefn;
				}

				public override void RemoveColorBarDefinition(String name)
				{
				}

				public override int StoreColorBarDefinition(ColorBarDefinition cbd)
				{
					return -1;
				}

				/// <summary>
				/// These return new factory mocks whose data-source fields are unset.
				/// </summary>
				protected virtual ColorBarDataSourceFactory CreateColorBarDataSourceFactory()
				{
					return new ColorBarDataSourceFactoryMock();
				}
				protected virtual ATSIICore.ColorLibrary.ColorDataSourceFactory CreateColorDataSourceFactory()
				{
					return new ColorDataSourceFactoryMock();
				}
				
				protected virtual PressLibrary.Data.PressDataSourceFactory CreatePressDataSourceFactory()
				{
					return new PressDataSourceFactoryMock();
				}
			}

			/// <summary>
			/// Returns the data source placed in m_dataSource instead of creating one, or throws
			/// the injected exception.
			/// </summary>
			public class ColorBarDataSourceFactoryMock : ColorBarDataSourceFactory
			{
				public ColorBarDataSource m_dataSource;
				public System.Exception m_exColorBarDataSourceFactory;

				//Normally would create a colorbar datasource, but to make the tests so much easier,
				//we create the factory in the mock, and just return the datasource.
				public override ColorBarDataSource CreateTemplateColorBarDataSource()
				{
					// A test can make the factory fail by setting this exception first.
					if ( m_exColorBarDataSourceFactory != null )
					{
						throw m_exColorBarDataSourceFactory;
					}

					return m_dataSource;
				}
			}

			public class ColorDataSourceMock : ATSIICore.ColorLibrary.ColorDataSource
			{
				public bool m_bLoadInkDefinitionCalled = false;
				public String m_strInkDefnName;
				public InkDefinition m_inkDefn;
				public Exception m_ex;
				public ArrayList m_alInkDefnNames = new ArrayList();

				public override int AddColor(String strGroupName, Ink ink)
				{
					return -1;
				}

				public override int AddColorGroup(String strColorGroupName)
				{
					return -1;
				}

				public override void DeleteColor(String strColorGroupName, String strColorName)
				{
				}

				public override bool CanDeleteColorGroup(String strColorGroupName)
				{
					return false;
				}

				public override bool CanDeleteColor(String strColorGroupName, String strColorName)
				{
					return false;
				}

				public override int RenameTargetColor(String strColorGroupName, String strColorName, String strNewColorName)
				{
					return -1;
				}

				public override int RenameColorGroup(String strCurrentName, String strNewName)
				{
					return -1;
				}

				public override void DeleteColorGroup(String strColorGroupName)
				{
				}

				public override ArrayList ListColorGroupNames()
				{
					return null;
				}

				public override TargetColor LoadTargetColor(String strColorName, String strColorGroupName)
				{
					return null;
				}

				/// <summary>
				/// Same pattern as the colour-bar mock: flag, optional injected exception,
				/// distinct-name list, last name, canned definition.
				/// </summary>
				public override InkDefinition LoadInkDefinition(String name)
				{
					m_bLoadInkDefinitionCalled = true;

					if ( m_ex != null )
					{
						throw m_ex;
					}

					if ( m_alInkDefnNames.Contains(name) == false )
					{
						m_alInkDefnNames.Add(name);
					}

					m_strInkDefnName = name;

					return m_inkDefn;
				}

				public override Ink LoadInk(String strColorGroupName, String strColorName)
				{
					return null;
				}

				public override ArrayList ListTargetColorNames(String strColorGroupName, EPatchType ePatchType)
				{
					return null;
				}

				public override ArrayList ListInkNames(string strColorGroupName)
				{
					return null;
				}

				public override int StoreInkDefinition(InkDefinition inkDefn)
				{
					return -1;
				}

				public override bool HasTargetColor(String strColorName, String strColorGroupName)
				{
					// Reports every target colour as present, whatever name is asked for.
					return true;
				}
            }

			/// <summary>
			/// Returns m_dataSource, or throws the injected exception; the illuminant, density
			/// status and application type arguments are ignored.
			/// </summary>
			public class ColorDataSourceFactoryMock : ATSIICore.ColorLibrary.ColorDataSourceFactory
			{
				public ATSIICore.ColorLibrary.ColorDataSource m_dataSource;
				public Exception m_exColorDataSourceFactory;

				public override ATSIICore.ColorLibrary.ColorDataSource CreateTemplateColorDataSource(EIllumObs eIllumObs, EDensityStatus eDensityStatus, ATSIICore.EApplicationType applicationType)
				{
					if( m_exColorDataSourceFactory != null )
					{
						throw m_exColorDataSourceFactory;
					}

					return m_dataSource;
				}
			}

			public class PressDataSourceMock: PressLibrary.Data.PressDataSource
			{
				public bool m_bLoadPressCalled = false;
				public String m_strPressName;
				public PressInterface.Press m_press;
				public Exception m_ex;
				public override ArrayList ListPressNames()
				{
					return null;
				}

				public override int RenamePress(String strCurrentName, String strNewName)
				{
					return -1;
				}

				public override bool CanRemovePress(String name)
				{
					return false;
				}

				/// <summary>
				/// Throws m_ex if set; otherwise records the name and returns m_press.
				/// </summary>
				public override PressInterface.Press LoadPress(String name)
				{
					m_bLoadPressCalled = true;

					if ( m_ex != null )
					{
						throw m_ex;
					}

					m_strPressName = name;

					return m_press;
				}

				public override void RemovePress(String name)
				{
				}

				public override int StorePress(PressInterface.Press cbd)
				{
					return -1;
				}
			}

			/// <summary>
			/// Returns m_dataSource, or throws the injected exception.
			/// </summary>
			public class PressDataSourceFactoryMock : PressLibrary.Data.PressDataSourceFactory
			{
				public PressLibrary.Data.PressDataSource m_dataSource;
				public Exception m_exPressDataSourceFactory;

				public override PressLibrary.Data.PressDataSource CreateTemplatePressDataSource()
				{
					if ( m_exPressDataSourceFactory != null )
					{
						throw m_exPressDataSourceFactory;
					}

					return m_dataSource;
				}
			}

			/// <summary>
			/// A non-perfecting press built from fixed constructor arguments.
			/// </summary>
			public class PressMock : PressInterface.Press
			{
				public PressMock() : base("PressMock", "Comment", PressInterface.EPressType.PRESS_NONPERFECTED, 16, 30.75, 55.2, 32, true)
				{
				}
			}

			/// <summary>
			/// A perfecting press built from fixed constructor arguments.
			/// </summary>
			public class PressPerfectedMock : PressInterface.PressPerfected
			{
				public PressPerfectedMock() : base("PressMock", "Comment", PressInterface.EPressType.PRESS_PERFECTING, 32, 30.75, 55.2, 32, true, true, 16)
				{
				}
			}

			/// <summary>
			/// A named colour bar with two solid patches added through Patch.CreateSolid.
			/// </summary>
			public class ColorBarDefinitionMock: ColorBarDefinition
			{
				public ColorBarDefinitionMock()
				{
					Comments = "";
					Name = "AnotherColorBar";
					AddPatch(Patch.CreateSolid(1, 4, 5, true, 0));
					AddPatch(Patch.CreateSolid(2, 4, 5, true, 1));
				}
			}

			/// <summary>
			/// An ink definition holding 16 back inks, 16 top inks and a paper entry, with names
			/// matching the colour names ProjectMock uses.
			/// </summary>
			public class InkDefinitionMock : InkDefinition
			{
				public InkDefinitionMock()
					: base("InkDefinitionMock")
				{
					// The first loop adds "Bottom Ink Color 0" to "Bottom Ink Color 15", all with
					// the same colour data.
					for(int i = 0; i < 16; i++)
					{
						AddInk(new Ink("Bottom Ink Color " + i,
							"whatever", EDensityResponse.VISUAL_RESPONSE,
							new ATSIICore.ColorData(
							new double[] {1, 1, 1, 1, 1, 1, 1, 1,
                                            1, 1, 1, 1, 1, 1, 1, 1,
                                            1, 1, 1, 1, 1, 1, 1, 1, 
                                            1, 1, 1, 1, 1, 1, 1},
							EIllumObs.D50_2, 
							EDensityStatus.STATUS_M, 
							ECalSpaceType.ALRALIO08),
							ATSIICore.Targets.EStandardType.NONE));
					}
					
					// The second loop adds "Top Ink Color 0" to "Top Ink Color 15" in the same
					// way.
					for(int i = 0; i < 16; i++)
					{
						AddInk(new Ink("Top Ink Color " + i,
							"whatever", EDensityResponse.VISUAL_RESPONSE,
							new ATSIICore.ColorData(
							new double[] {1, 1, 1, 1, 1, 1, 1, 1,
                                           1, 1, 1, 1, 1, 1, 1, 1,
                                           1, 1, 1, 1, 1, 1, 1, 1, 
                                           1, 1, 1, 1, 1, 1, 1},
							EIllumObs.D50_2, 
							EDensityStatus.STATUS_M, 
							ECalSpaceType.ALRALIO08),
							ATSIICore.Targets.EStandardType.NONE));
					}
					
					// One extra entry named like ProjectMock's paper colour.
					AddInk(new Ink("Paper Color Name",
						"whatever", EDensityResponse.VISUAL_RESPONSE,
						new ATSIICore.ColorData(
						new double[] {1, 1, 1, 1, 1, 1, 1, 1,
                                        1, 1, 1, 1, 1, 1, 1, 1,
                                        1, 1, 1, 1, 1, 1, 1, 1, 
                                        1, 1, 1, 1, 1, 1, 1},
						EIllumObs.D50_2, 
						EDensityStatus.STATUS_M, 
						ECalSpaceType.ALRALIO08),
						ATSIICore.Targets.EStandardType.NONE));
				}
			}

			public class IProfilingTargetDataSourceMock : IProfilingTargetDataSource
			{
				/// <summary>
				/// The single item returned by both lookups, so an ID set by one call is seen by
				/// the next.
				/// </summary>
				private readonly ProfilingTargetItem m_GetProfilingTargetByID = new ProfilingTargetItem();

                public ProfilingTargetItem[] GetTargetList()
				{
					// Throws NotImplementedException, so any call here fails the test.
					throw new NotImplementedException();
				}

				public int AddProfilingTargetItem(System.Data.SqlClient.SqlTransaction trans, ProfilingTargetItem item)
				{
					throw new NotImplementedException();
				}

				public ProfilingTargetItem GetProfilingTargetByID(System.Data.SqlClient.SqlTransaction trans, int nTargetID)
				{
					// Overwrites the shared item's ID with the requested one and returns that same
					// item, whatever the ID.
					m_GetProfilingTargetByID.ID = nTargetID;
					return m_GetProfilingTargetByID;
				}

				/// <summary>
				/// Last name passed to GetProfilingTargetByName; checkAnotherProject asserts on it.
				/// </summary>
				public string m_GetProfilingTargetByName;
				public bool m_bGetProfilingTargetByNameNull = false;
				public ProfilingTargetItem GetProfilingTargetByName(System.Data.SqlClient.SqlTransaction trans, String name)
				{
					// When the flag is set, returns null before recording the name, which makes
					// LoadProfilingInformation throw.
					if ( m_bGetProfilingTargetByNameNull )
					{
						return null;
					}
					// Records the name, then returns the shared item with whatever ID the last ID
					// lookup set.
					m_GetProfilingTargetByName = name;
					return m_GetProfilingTargetByID;
				}

				public void RenameProfilingTarget(System.Data.SqlClient.SqlTransaction trans, String oldName, String newName)
				{
					throw new NotImplementedException();
				}

				public void RemoveProfilingTarget(System.Data.SqlClient.SqlTransaction trans, String name)
				{
					throw new NotImplementedException();
				}

				public void SyncProfilingTargetItem(System.Data.SqlClient.SqlTransaction trans, int nOldID, int nNewID)
				{
					throw new NotImplementedException();
				}

				public bool CanRemoveProfilingTarget(System.Data.SqlClient.SqlTransaction trans, String name)
				{
					throw new NotImplementedException();
				}

			}
			#endregion
		}
        #endregion
    }
}
