/*
 * Lists, restores and names SQL Server databases for a selection screen. Every public call opens
 * the server model with ServerConnect and disconnects it in a finally block, so no server
 * connection stays open between calls. Display items are built from the data-file paths the server
 * reports. Backups are found as .bak files under the server root's BACKUP folder, and a restore
 * writes to a database named after the configured name plus the local machine name.
 */
namespace ATSIICore.Database.Selection
{
	using System;
	using System.Collections;

	using AlraLio.Utility;
	using AlraLio.Utility.Database;
	using AlraLio.Utility.DB;

	public class DatabaseRestorer : IDatabaseRestorer
	{
		/// <summary>
		/// Prepended by GetDisplayName; the unprefixed form is kept next to it in each
		/// DatabaseDisplayItem.
		/// </summary>
		public const string DISPLAY_NAME_PREFIX = "*";

		#region Members

		private readonly DBMasterDataSource m_masterDataSource;
		private readonly ISQLServerModel m_sqlServerModel;
		private readonly string m_strConnection;
		private readonly string m_databaseName;
		private readonly string m_localMachineName;

		#endregion

		public DatabaseRestorer(DBMasterDataSource masterDataSource, ISQLServerModel sqlServerModel,
			string strConnection, string databaseName, string localMachineName)
		{
			m_masterDataSource = masterDataSource;
			m_sqlServerModel = sqlServerModel;
			m_strConnection = strConnection;
			m_databaseName = databaseName;
			m_localMachineName = localMachineName;
		}

		#region IDatabaseRestorer Members

		/// <summary>
		/// Both server queries run inside one connection, which is released before any parsing.
		/// Each returned entry then becomes the display item at the same index, so the result has
		/// as many items as the server listed.
		/// </summary>
		public DatabaseDisplayItem[] GetDatabaseDisplayItems()
		{
			ServerConnect();

			string strRootDirectory;
			DatabaseNameAndDataFileItem[] nameAndFileItems;

			try
			{
				nameAndFileItems = m_sqlServerModel.GetDatabaseAndDataFileNameList(m_databaseName);
				strRootDirectory = m_sqlServerModel.GetRootDirectory();
			}
			finally
			{
				m_sqlServerModel.Disconnect();
			}

			DatabaseDisplayItem[] databaseDisplayItems = new DatabaseDisplayItem[nameAndFileItems.Length];
			for (int i = 0; i < databaseDisplayItems.Length; i++)
			{
				string strDatabaseName = nameAndFileItems[i].GetDatabaseName();
				string strDataFileName = nameAndFileItems[i].GetDataFileName();
				string strDisplayName = GetDisplayName(strDataFileName, strRootDirectory);
				string strUnprefixedDisplayName = GetUnprefixedDisplayName(strDataFileName, strRootDirectory);

				DatabaseDisplayItem databaseDisplayItem = new DatabaseDisplayItem(strDisplayName, 
																				  strDatabaseName, 
																				  strUnprefixedDisplayName);

				databaseDisplayItems[i] = databaseDisplayItem;
			}

			return databaseDisplayItems;
		}

		private static string GetDisplayName(string strDataFileName, string strRootDirectory)
		{
			return DISPLAY_NAME_PREFIX + GetUnprefixedDisplayName(strDataFileName, strRootDirectory);
		}

		/// <summary>
		/// Takes the text between the root's Data folder and the _Data.MDF suffix. For root C:\SQL
		/// and file C:\SQL\Data\Shop_Data.MDF the match is at 0, so firstIndex = 0 + 6 + 6 = 12,
		/// lastIndex = 16, and the result is Shop; GetDisplayName then gives *Shop.
		/// </summary>
		private static string GetUnprefixedDisplayName(string strDataFileName, string strRootDirectory)
		{
			// Upper-casing both sides makes the match ignore case; the index found in the
			// upper-cased copy is applied to the original string, which has the same length.
			int firstIndex = strDataFileName.ToUpper().IndexOf(strRootDirectory.ToUpper() +
				@"\Data\".ToUpper()) + strRootDirectory.Length + 
				@"\Data\".Length;
			int lastIndex = strDataFileName.ToUpper().IndexOf("_Data.MDF".ToUpper());

			return strDataFileName.Substring(firstIndex, lastIndex - firstIndex);
		}

		
		
		/// <summary>
		/// Returns backup names without their extension, e.g. Weekly.bak becomes Weekly, the form
		/// RestoreDatabase expects as shortDatabaseName before it appends .bak again.
		/// </summary>
		public string[] GetRestoreShortFileNames()
		{
			ServerConnect();

			ArrayList items;
			try
			{
				items = m_masterDataSource.GetRemoteFiles(m_sqlServerModel.GetRootDirectory() + @"\BACKUP\", 
														  ".bak");
			}
			finally
			{
				m_sqlServerModel.Disconnect();
			}

			// Each entry is cut at its last .bak, so a name like a.bak.bak keeps a.bak.
			for (int i = 0; i < items.Count; i++)
			{
				string s = (string) items[i];
				items[i] = s.Substring(0, s.LastIndexOf(".bak"));
			}

			return (string[]) items.ToArray(typeof(string));
		}

		/// <summary>
		/// InitServer always precedes Connect; every caller pairs this with Disconnect in a finally
		/// block.
		/// </summary>
		private void ServerConnect()
		{
			m_sqlServerModel.InitServer();
			m_sqlServerModel.Connect(m_strConnection);
		}

		/// <summary>
		/// Restores the chosen backup into a per-machine database and returns that database's name.
		/// With database name ATS and machine PC1 the target is ATS_PC1, and the file is the root's
		/// BACKUP folder plus shortDatabaseName.bak.
		/// </summary>
		public string RestoreDatabase(string shortDatabaseName)
		{
			ServerConnect();

			try
			{
				string strUsedDatabaseName = m_databaseName + "_" + m_localMachineName;
				string strFullDatabaseName = m_sqlServerModel.GetRootDirectory() + @"\BACKUP\" + shortDatabaseName + ".bak";
				
				// The master data source's connection is closed for the length of the restore and
				// reopened in the finally block whether Restore succeeds or throws; the outer
				// finally then disconnects the server model.
				m_masterDataSource.CloseConnection();

				try
				{
					m_sqlServerModel.Restore(strUsedDatabaseName, strFullDatabaseName, shortDatabaseName);
				}
				finally
				{
					m_masterDataSource.OpenConnection();
				}

				return strUsedDatabaseName;
			}
			finally
			{
				m_sqlServerModel.Disconnect();
			}
		}

		/// <summary>
		/// The configured base name, without the machine suffix RestoreDatabase adds.
		/// </summary>
		public string GetConnectionDatabaseName()
		{
			return m_databaseName;
		}

		#endregion
	}
}
