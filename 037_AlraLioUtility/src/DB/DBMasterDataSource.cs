using System;
using System.Collections;
using System.Data.SqlClient;
using System.Threading;

namespace AlraLio.Utility.DB
{
	/// <summary>
	/// Summary description for DBMasterDataSource.
	/// </summary>
	public class DBMasterDataSource
	{
		protected SqlConnection m_connection;

		public DBMasterDataSource( SqlConnection connection )
		{
			if ( connection == null )
				throw new ArgumentNullException( "connection" );
            m_connection = connection;
		}
		protected DBMasterDataSource()
		{}

		public virtual void OpenConnection()
		{
			m_connection.Open();
		}

		/// <summary>
		/// The 100 ms pause follows the close on every call; callers block for that long.
		/// </summary>
		public virtual void CloseConnection()
		{
			m_connection.Close();
			//The sleep is to make sure that connection has allowed enough time to get close
			//otherwise the application might prompt another login dialog
			Thread.Sleep(100);
		}

		/// <summary>
		/// Checks if the remote (i.e. database server machine) file exists.
		/// </summary>
		/// <remarks>
		/// <b>NOTE:</b> This method uses undocumented function in SQL Server that can be 
		/// invoked using "xp_fileexist" store procedure. See the support article at 
		/// http://support.microsoft.com/support/kb/articles/Q177/0/48.ASP to find out more
		/// about this.
		/// </remarks>
		public virtual bool DoesRemoteFileExist( string strRemoteFileName )
		{
			if ( strRemoteFileName == null )
				throw new ArgumentNullException( "strRemoteFileName" );

			bool bExists = false;

			// The undocumented store procedure returns a byte indicating if the specified file exists. If the file
			// exists it returns 1, else 0.
			string strSQL = string.Format( @"exec master..xp_fileexist '{0}'", strRemoteFileName.Replace("'", "''") );

			SqlCommand command	= new SqlCommand( strSQL, m_connection );
			SqlDataReader reader = null;
			try
			{
				reader = command.ExecuteReader();
				// Reads only the first column of the first row; no rows at all counts as not
				// existing.
				if ( reader != null && reader.Read() && reader.GetByte( 0 ) == 1 )
				{
					bExists = true;
				}
			}
			finally
			{
				if ( reader != null )
				{
					reader.Close();
				}
			}

			return bExists;
		}

		/// <summary>
		/// Returns names of all the files and directories in the specified directory.
		/// </summary>
		/// <remarks>
		/// This method uses an undocumented store procedure in SQL Server that can be invoked using 
		/// the "xp_dirtree" store procedure. See the support article at
		/// http://support.microsoft.com/support/kb/articles/Q177/0/48.ASP to find out more
		/// about this.
		/// </remarks>
		/// <param name="strRemoteDirectory">Remote directory whose contents should be found</param>
		/// <returns>
		/// Returns names of all the files, excluding directories, in the specified remote directory. The list
		/// contains string instances. In future, if there is a need to also find out if the object is a file
		/// or a directory, we may have to implement a custom type hold both the name and the type.
		/// </returns>
		public virtual ArrayList GetRemoteFiles( string strRemoteDirectory )
		{
			if ( strRemoteDirectory == null )
				throw new ArgumentNullException( "strRemoteDirectory" );

			ArrayList files = new ArrayList();

			// Specifying the second argument as 1 to indicate that we are only interested in first level
			// files and directories. Specifying the third argument as 1 to indicate that we are
			// interested in files only.
			SqlCommand command	= new SqlCommand( "exec master..xp_dirtree @directory, 1, 1", m_connection  );
			command.Parameters.AddWithValue( "@directory", strRemoteDirectory );
		
			SqlDataReader reader = null;
			try
			{
				reader = command.ExecuteReader();
				if ( reader != null )
				{
					while ( reader.Read() )
					{
						// I am finding out only file names (not directories)
						if ( reader.GetInt32( 2 ) == 1 )
						{
							files.Add( reader.GetString( 0 ) );
						}

					} // while
				} // if
			}
			finally
			{
				if ( reader != null )
				{
					reader.Close();
				}
			}

			return files;
		}

		public virtual void DeleteRemoteFile(string strRemoteFilename)
		{
			// xp_cmdshell is switched on only for this one delete and switched off afterwards,
			// even if the delete throws.
			try
			{
				this.EnableXPCmdShellInSQLServer();

				using (SqlCommand command = new SqlCommand(@"exec master..xp_cmdshell @command", m_connection))
				{
					// Double quotes are stripped so the file name stays inside the quoted del
					// argument; a null name becomes an empty path.
					command.Parameters.AddWithValue("@command", "del \"" + (strRemoteFilename == null ? "" : strRemoteFilename.Replace("\"", "")) + "\"");
					command.ExecuteNonQuery();
				}
			}
			finally
			{
				this.DisableXPCmdShellInSQLServer();
			}
		}

		private void EnableXPCmdShellInSQLServer()
		{
			// 'show advanced options' must be on before xp_cmdshell can be configured, and each
			// change only takes effect after RECONFIGURE.
			using (SqlCommand command = new SqlCommand(@"exec sp_configure 'show advanced options', 1", m_connection))
			{
				command.ExecuteNonQuery();
			}

			using (SqlCommand command = new SqlCommand(@"RECONFIGURE WITH OVERRIDE", m_connection))
			{
				command.ExecuteNonQuery();
			}

			using (SqlCommand command = new SqlCommand(@"exec sp_configure 'xp_cmdshell', 1", m_connection))
			{
				command.ExecuteNonQuery();
			}

			using (SqlCommand command = new SqlCommand(@"RECONFIGURE WITH OVERRIDE", m_connection))
			{
				command.ExecuteNonQuery();
			}

			// The advanced options are hidden again after the change.
			using (SqlCommand command = new SqlCommand(@"exec sp_configure 'show advanced options', 0", m_connection))
			{
				command.ExecuteNonQuery();
			}
		}

		private void DisableXPCmdShellInSQLServer()
		{
			using (SqlCommand command = new SqlCommand(@"exec sp_configure 'show advanced options', 1", m_connection))
			{
				command.ExecuteNonQuery();
			}

			using (SqlCommand command = new SqlCommand(@"RECONFIGURE WITH OVERRIDE", m_connection))
			{
				command.ExecuteNonQuery();
			}

			using (SqlCommand command = new SqlCommand(@"exec sp_configure 'xp_cmdshell', 0", m_connection))
			{
				command.ExecuteNonQuery();
			}

			using (SqlCommand command = new SqlCommand(@"RECONFIGURE WITH OVERRIDE", m_connection))
			{
				command.ExecuteNonQuery();
			}

			using (SqlCommand command = new SqlCommand(@"exec sp_configure 'show advanced options', 0", m_connection))
			{
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Returns names of all the files and directories in the specified directory.
		/// </summary>
		/// <remarks>
		/// This method uses an undocumented store procedure in SQL Server that can be invoked using 
		/// the "xp_dirtree" store procedure. See the support article at
		/// http://support.microsoft.com/support/kb/articles/Q177/0/48.ASP to find out more
		/// about this.
		/// </remarks>
		/// <param name="strRemoteDirectory">Remote directory whose contents should be found</param>
		/// <returns>
		/// Returns names of all the files, excluding directories, in the specified remote directory. The list
		/// contains string instances. In future, if there is a need to also find out if the object is a file
		/// or a directory, we may have to implement a custom type hold both the name and the type.
		/// </returns>
		public virtual ArrayList GetRemoteFiles( string strRemoteDirectory, string strFileExtension )
		{
			if ( strFileExtension == null )
				throw new ArgumentNullException( "strFileExtension" );

			// The match ignores case, so ".TXT" and ".txt" are treated the same.
			strFileExtension = strFileExtension.ToLower();
			ArrayList unfilteredFiles = GetRemoteFiles( strRemoteDirectory );
			ArrayList filteredFiles = new ArrayList();
			foreach ( string strFile in unfilteredFiles )
			{
				if ( null != strFile && strFile.ToLower().EndsWith( strFileExtension ) )
				{
					filteredFiles.Add( strFile );
				}
			}
			return filteredFiles;
		}
	}
}
