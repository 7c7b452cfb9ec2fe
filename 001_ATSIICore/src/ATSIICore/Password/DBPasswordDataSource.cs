using System;
using System.Data;
using System.Data.SqlClient;
using AlraLio.Utility.Security.Cryptography;

namespace ATSIICore.Password
{
	/// <summary>
	/// Summary description for DBPasswordDataSource.
	/// </summary>
	public class DBPasswordDataSource: IPasswordDataSource
	{
		private SqlConnection m_Connection;
		private SimpleEncryption m_simpleEncypt;

		/// <summary>
		/// Requires a non-null, already open connection and an encoder; nothing here opens or
		/// closes the connection.
		/// </summary>
		internal DBPasswordDataSource(SqlConnection connection, SimpleEncryption simpleEncypt)
		{
			if (connection == null)
				throw new ArgumentNullException("connection");
			if (simpleEncypt == null)
				throw new ArgumentNullException("simpleEncypt");				
			m_Connection = connection;
			if (m_Connection.State != ConnectionState.Open)
				throw new ArgumentException("A connection must be opened first before using the database.");
			m_simpleEncypt = simpleEncypt;
		}


		/// <summary>
		/// Changes the password. This should have already been verified by a 
		/// call to ValidatePassword().
		/// </summary>
		/// <exception cref="ArgumentNullException">An <see cref="ArgumentNullException"/>.</exception>
		/// <param name="strPassword">A string containing the new password.</param>
		public void ChangePassword(string strPassword)
		{
			if (strPassword == null)
				throw new ArgumentNullException("strPassword");
			// Only the encoded form is stored; ValidatePassword decodes it with the same
			// SimpleEncryption, so both must use one encoder.
			strPassword = m_simpleEncypt.Encode(strPassword);
			string[] saParamNames = {"@passPassword"};
			string[] saParamValues = {strPassword};
			DBDataSourceHelper.ExecuteCommand(
				m_Connection, 
				"sp_ChangePassword", 
				saParamNames, 
				saParamValues);
		}

		/// <summary>
		/// Validates the password.
		/// </summary>
		/// <exception cref="ArgumentNullException">An <see cref="ArgumentNullException"/>.</exception>
		/// <param name="strPassword">A string containing the password.</param>
		/// <returns>A <see cref="Boolean"/>, <see langword="true"/> if valid; otherwise, <see langword="false"/>.</returns>
		public bool ValidatePassword(string strPassword)
		{
			if (strPassword == null)
				throw new ArgumentNullException("strPassword");
			SqlDataReader dr = null;
			string strCurrentPassword = null;
			try
			{
				dr = DBDataSourceHelper.ExecuteCommandAndGetReader(
					m_Connection, "sp_GetPassword");
				// An empty password table is an error, not a failed match.
				if (!dr.Read())
				{
					throw new ApplicationException("No password stored in database");
				}
				strCurrentPassword = m_simpleEncypt.Decode(dr.GetString(dr.GetOrdinal("passPassword")));
			}
			finally
			{
				if (dr != null)
					dr.Close();
			}
			// Case-sensitive ordinal comparison against the decoded stored value.
			return (strPassword.Equals(strCurrentPassword));
		}
	}
}
