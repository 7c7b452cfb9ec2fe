/*
 * Brings a database up to the newest script version found on disk. Patch folders are
 * subdirectories of the script directory with integer names. UpdateToLatestVersion walks them in
 * numeric order and runs STRUCTURE.SQL, then DATA.SQL, from each folder above the version read
 * from the database, bracketing the run with a start flag, an optional backup, a shrink and backup
 * removal. The start flag, written through the version writer and read back through the version
 * reader, lets a later run refuse to patch a database whose earlier update never finished.
 */
namespace ATSIICore.Database.Version
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Text;
	using AlraLio.Utility;
	using AlraLio.Utility.DB;
	
	public class DatabaseScriptDriver
	{
		/// <summary>
		/// The start version is appended, e.g. AutomaticBackupFromVersion5, before
		/// GetBackupFilename turns the name into a file name.
		/// </summary>
		private static readonly string AUTOMATIC_BACKUP_FILE_PREFIX = "AutomaticBackupFromVersion";
		private readonly string DATA_FILE = "DATA.SQL";
		private readonly string STRUCTURE_FILE = "STRUCTURE.SQL";

		private DirectoryInfo m_scriptDirectory;
		
		private IDatabaseScriptProcessor   m_dbScriptProcessor;
		private IDatabaseBackupProcessor   m_dbBackupProcessor;
		private IVersionReader             m_dbVersionReader;
		private IDBVersionWriter           m_dbVersionWriter;
		
		private GenericEventHandler m_handler;

		public DatabaseScriptDriver(DirectoryInfo scriptDirectory, IDatabaseScriptProcessor dbScriptProcessor, IDatabaseBackupProcessor dbBackupProcessor, IDBVersionWriter dbVersionWriter, IVersionReader dbVersionReader)
		{
			m_scriptDirectory = scriptDirectory;
			
			m_dbScriptProcessor = dbScriptProcessor;
			m_dbBackupProcessor = dbBackupProcessor;
			m_dbVersionReader = dbVersionReader;
			m_dbVersionWriter = dbVersionWriter;
		}
        
		public void AddDatabaseUpdatingListener(GenericEventHandler handler)
		{
            m_handler += handler;
		}

		/// <summary>
		/// Example: database at 5, folders 3, 6 and 7, each with scripts. Folder 3 is skipped; 6
		/// triggers the one-time setup (check flag, fire listeners, back up to
		/// AutomaticBackupFromVersion5, set the start flag to 5), then 6 and 7 run and 7 is
		/// returned. With no folder above the current version nothing is written and the read
		/// version comes back unchanged.
		/// </summary>
		public int UpdateToLatestVersion(bool bDoBackup)
		{
			int currentDbVersion = CurrentDbVersion;
			
			// save it away for the backup
			int startDbVersion = currentDbVersion;
			
			ArrayList dirList = GetSortedPatchDirList();
			
			bool bUpdateNeeded = false;

			string backupFilename = null;
			
			foreach (DirectoryInfo dir in dirList)
			{
				int dirVersion = int.Parse(dir.Name);
				
				if (dirVersion > currentDbVersion)
				{
					FileInfo[] filesToExecute = GetFilesToProcess(dir);
					
					// Setup happens once, at the first newer folder that has script files; an
					// empty newer folder before it only advances currentDbVersion.
					if (!bUpdateNeeded && filesToExecute.Length > 0)
					{
						// Throws before anything is changed when the stored start version is above
						// the default, meaning an earlier run set the start flag and never cleared
						// it.
						CheckPreviousPatchesCompleted(bDoBackup);
												
						GenericEventHandlerHelper.FireEvent(m_handler);
					
						if (bDoBackup)
						{
							// Named from the version at entry, so CreateDatabaseException can
							// rebuild the same filename for its message.
							string sbackupFileName = AUTOMATIC_BACKUP_FILE_PREFIX + startDbVersion;
							backupFilename = m_dbBackupProcessor.GetBackupFilename(sbackupFileName);
							m_dbBackupProcessor.DoDatabaseBackup(backupFilename);
						}

						bUpdateNeeded = true;

						// Stays set until SetFinishedApplyingPatchesFlag after the last folder, so
						// a failure in between leaves it for CheckPreviousPatchesCompleted on the
						// next run.
						SetStartedApplyingPatchesFlag(currentDbVersion);
					}

					try
					{
						m_dbScriptProcessor.ProcessScriptFiles(filesToExecute, dirVersion);
					}
					catch (Exception e)
					{
						// The wrapper's message names the backup for startDbVersion and carries
						// only the original message text, not the exception itself; folders
						// already applied are not undone here.
						throw CreateDatabaseException(bDoBackup, startDbVersion, e);
					}
					
					// Advanced only after the folder's scripts succeed, so the returned value is
					// the last folder applied.
					currentDbVersion = dirVersion;
				}
				
			}
			
			// The flag is cleared, the database shrunk and the backup deleted only when at least
			// one folder ran and none threw.
			if (bUpdateNeeded)
			{	
				SetFinishedApplyingPatchesFlag();
				m_dbVersionWriter.RunShrinkDatabaseScript();
				
				if (bDoBackup)
				{
					m_dbBackupProcessor.DeleteBackupFile(backupFilename);
				}
			}
			
			return currentDbVersion;
		}

		/// <summary>
		/// Names that do not parse as int are left out, and the sort is numeric, so folder 10
		/// follows folder 9 rather than folder 1.
		/// </summary>
		private ArrayList GetSortedPatchDirList()
		{
			DirectoryInfo[] files = m_scriptDirectory.GetDirectories();

			ArrayList patchDirs = new ArrayList();

			int versionNumber;
			foreach (DirectoryInfo file in files)
			{
				if (int.TryParse(file.Name, out versionNumber))
				{
					patchDirs.Add(file);
				}
			}

			patchDirs.Sort(new DirectoryInfoNumberNameComparer());

			return patchDirs;
		}

		#region Database Version

		/// <summary>
		/// Read from the database on every access, not cached.
		/// </summary>
		public virtual int CurrentDbVersion
		{		
			get 
			{
				// get last version from table				
				return m_dbVersionReader.ReadVersion();
			}
		}

		/// <summary>
		/// The highest numeric folder name; with no such folder, patchDirs.Count - 1 is -1 and the
		/// ArrayList indexer throws ArgumentOutOfRangeException.
		/// </summary>
		public virtual int MaxAvailableDbPatchVersion
		{
			get
			{
				ArrayList patchDirs = GetSortedPatchDirList();
				DirectoryInfo lastDir = (DirectoryInfo)patchDirs[patchDirs.Count - 1];
				return Convert.ToInt32(lastDir.Name);
			}
		}

		/// <summary>
		/// If X's name does not parse, X sorts first (-1); else if Y's does not, X sorts after (1).
		/// GetSortedPatchDirList passes only numeric names, so there the CompareTo branch decides.
		/// </summary>
		private class DirectoryInfoNumberNameComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				DirectoryInfo directoryInfoX = x as DirectoryInfo;
				DirectoryInfo directoryInfoY = y as DirectoryInfo;

				try
				{
					int valueX = int.Parse(directoryInfoX.Name);

					try
					{
						int valueY = int.Parse(directoryInfoY.Name);
						return valueX.CompareTo(valueY);
					}
					catch 
					{
						return 1;
					}
				}
				catch
				{
					return -1;
				}
			}
		}

		#endregion
        
		#region Database Backup
		
		/// <summary>
		/// The reader's default start version means no patch run is in progress; any larger stored
		/// value counts as an unfinished run and aborts with that version in the message.
		/// </summary>
		private void CheckPreviousPatchesCompleted(bool bDoBackup)
		{
			int startDatabaseVersion = m_dbVersionReader.GetStartDatabaseVersion();
			
			if (startDatabaseVersion > m_dbVersionReader.GetDefaultStartDatabaseVersion())
			{
				throw CreateDatabaseException(bDoBackup, startDatabaseVersion, null);
			}
		}
		
		/// <summary>
		/// Builds the message from resource strings: with a backup it names the file derived from
		/// iStartDatabaseVersion, otherwise a generic text; an inner message, when given, follows
		/// after a blank line.
		/// </summary>
		private Exception CreateDatabaseException(bool bDoBackup, int iStartDatabaseVersion, Exception innerEx)
		{
			StringBuilder messageBuilder = new StringBuilder();

			if(bDoBackup)
			{
				string autoBackupFileNameNoExt = AUTOMATIC_BACKUP_FILE_PREFIX + iStartDatabaseVersion;
				string backupFilename = m_dbBackupProcessor.GetBackupFilename(autoBackupFileNameNoExt);

				messageBuilder.Append(string.Format(ResourceBundleATSIICore.GetResourceBundle().GetString("An error has been detected while updating the database.  Please start DBat and restore backup file {0}.  Then restart this tool, and the database update process will continue."),
					backupFilename));
			}
			else
			{
				messageBuilder.Append(ResourceBundleATSIICore.GetResourceBundle().GetString("An error has been detected while updating the database."));
			}

			if (innerEx != null)
			{
				messageBuilder.Append(Environment.NewLine);
				messageBuilder.Append(Environment.NewLine);
				messageBuilder.Append(innerEx.Message);
			}
			
			return new ApplicationException(messageBuilder.ToString());
		}
		
		// Indicates that a patch update has started.
		// If the update does not complete, the database cannot continue to be used.
		// It will have to be restored to an acceptable earlier version.
		private void SetStartedApplyingPatchesFlag(int iCurrentVersion)
		{
			m_dbVersionWriter.SetStartDatabaseVersion(iCurrentVersion);
		}
		
		// Indicates that a patch update has completed successfully.
    	private void SetFinishedApplyingPatchesFlag()
		{
			m_dbVersionWriter.SetDefaultStartDatabaseVersion();
		}
		
		#endregion

		/// <summary>
		/// Only STRUCTURE.SQL and DATA.SQL are picked, matched ignoring case through upper-cased
		/// keys, and always in that order, so structure changes run before data. Hashtable.Add
		/// throws ArgumentException if two names differ only in case; a folder with neither file
		/// yields an empty array.
		/// </summary>
		private FileInfo[] GetFilesToProcess(DirectoryInfo dir)
		{
			FileInfo[] files = dir.GetFiles();
			
			// The directory may contain extraneous files, so we cannot blindly
			// execute the contents of the directory.
			Hashtable nameMap = new Hashtable();
			
			foreach (FileInfo file in files)
			{
				nameMap.Add(file.Name.ToUpper(), file);
			}
			
			ArrayList filesToProcess = new ArrayList();
			
			if (nameMap.ContainsKey(STRUCTURE_FILE))
			{
				filesToProcess.Add(nameMap[STRUCTURE_FILE]);
			}
			
			if (nameMap.ContainsKey(DATA_FILE))
			{
				filesToProcess.Add(nameMap[DATA_FILE]);
			}
					
			return (FileInfo[])filesToProcess.ToArray(typeof(FileInfo));			
		}
	}
}
