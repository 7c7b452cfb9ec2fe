/*
 * Creates database-backed password data sources. It uses either a connection given at
 * construction, which must already be open, or, when none was given, the shared connection that
 * DataBaseConnectionSingleton returns at each call. GetConnection and CreatePasswordDataSource are
 * virtual and can be overridden.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using AlraLio.Utility.DB;
using AlraLio.Utility.Security.Cryptography;

namespace ATSIICore.Password
{
	public class PasswordDataSourceFactory
	{
		private SqlConnection m_connection;

		public PasswordDataSourceFactory()
		{
		}

		public PasswordDataSourceFactory(SqlConnection connection)
		{
			if (connection == null)
				throw new ArgumentNullException("connection");
			if (connection.State != ConnectionState.Open)
				throw new ArgumentException("A connection must be opened first before using the database.");
			
			m_connection = connection;
		}
		protected virtual SqlConnection GetConnection()
		{
			if (m_connection != null)
				return m_connection;

			return DataBaseConnectionSingleton.GetSqlConnection();
		}
		
		public virtual IPasswordDataSource CreatePasswordDataSource(SimpleEncryption simpleEncypt)
		{
			return new DBPasswordDataSource(GetConnection(), simpleEncypt);
		}

	}
}
