/*
 * Stores, loads, checks and removes target/tolerance records through stored procedures named "sp_"
 * + GetStoredProcedureType() + an operation suffix, so one subclass choice redirects every call.
 * Each transactional overload validates its arguments and the attribute enum, builds a command in
 * the caller's transaction, and lets the protected Add*Params methods fill the parameters, which
 * subclasses extend with extra keys. Overloads without a transaction begin one on m_Connection,
 * delegate, and then commit, or roll back and rethrow on any failure. A color is identified either
 * by ID or by name plus group, and the unused side is sent as DBNull.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace ATSIICore.TargetTolerance
{
	public abstract class DBTarTolDataSource : ITarTolDataSource
	{
		#region Private Data members
		/// <summary>
		/// Must be open. The non-transactional overloads begin their own transaction on it, and
		/// BeginTransaction throws if the connection already has one pending.
		/// </summary>
		protected SqlConnection m_Connection = null;
		#endregion

		#region Abstract methods

		/// <summary>
		/// There are sub-classes of DBTarTolDataSource such as the Proofing, Press, etc data sources.  These 
		/// data sources use the same implementing methods StoreTarTolData, LoadTarTolData, etc.  However, the 
		/// only difference is the stored procedure that the class calls for storing and loading data.  To handle 
		/// this difference, sub-classes will provide the correct stored procedure to use in these methods.
		/// 
		/// One additional note is that we still use the same DBTarTolData table for any of these sub-classes 
		/// which means the SPs that each sub-class calls will all need to insert or select from that DBTarTolData
		/// table.
		/// </summary>
		protected abstract string GetStoredProcedureType();
		#endregion

		protected DBTarTolDataSource(SqlConnection connection)
		{
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			m_Connection = connection;

			if (m_Connection.State != ConnectionState.Open)
			{
				throw new ArgumentException("A connection must be opened first before using the database.");
			}
		}

		/// <summary>
		/// Leaves m_Connection null; a subclass using this constructor must set it before any data
		/// call.
		/// </summary>
		protected DBTarTolDataSource(){}

		#region ITarTolDataSource Members

		public virtual void StoreTarTolData(TarTolData ttd
			, int iColorID
			, EAttributeType eAttributeType)
		{
			// Named transaction wrapping the ID-based insert; a failure rolls back and rethrows
			// with the original stack.
			SqlTransaction sqlTrans = m_Connection.BeginTransaction("StoreTarTolData");

			try
			{
				StoreTarTolData(ttd, iColorID, eAttributeType, sqlTrans);
				sqlTrans.Commit();
			}
			catch
			{
				if(sqlTrans != null)
				{
					sqlTrans.Rollback();
				}
				throw;
			}
		}

		public virtual void StoreTarTolData(TarTolData ttd
			, string strColorName
			, string strColorGroup
			, EAttributeType eAttributeType)
		{
			SqlTransaction sqlTrans = m_Connection.BeginTransaction("StoreTarTolData");

			try
			{
				StoreTarTolData(ttd, strColorName, strColorGroup, eAttributeType, sqlTrans);
				sqlTrans.Commit();
			}
			catch
			{
				if(sqlTrans != null)
				{
					sqlTrans.Rollback();
				}
				throw;
			}
		}

		public virtual void StoreTarTolData(TarTolData ttd
			, string strColorName
			, string strColorGroup
			, EAttributeType eAttributeType
			, SqlTransaction sqlTrans)
		{
			if (ttd == null)
			{
				throw new ArgumentNullException("ttd");
			}
			if (strColorName == null)
			{
				throw new ArgumentNullException("strColorName");
			}
			if (strColorGroup == null)
			{
				throw new ArgumentNullException("strColorGroup");
			}
			if(sqlTrans == null)
			{
				throw new ArgumentNullException("sqlTrans");
			}

			// Always check that the enum is valid
			EnumValidationAttribute valAttribz = ((EnumValidationAttribute)Attribute.GetCustomAttribute(((eAttributeType)).GetType(), typeof(EnumValidationAttribute)));
			if(!valAttribz.IsValid(eAttributeType))
			{
				throw new System.ArgumentException("eAttributeType");
			}

			// For example, a subclass returning "Proofing" gets sp_ProofingTarTolsInsert.
			string strSPName = "sp_" + GetStoredProcedureType() + "TarTolsInsert";

			SqlCommand  sqlSp = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_Connection, strSPName, sqlTrans);

			AddInsertParams(sqlSp.Parameters, ttd, eAttributeType);

			sqlSp.Parameters.AddWithValue("@coID", DBNull.Value);
			sqlSp.Parameters.AddWithValue("@coName", strColorName);
			sqlSp.Parameters.AddWithValue("@coGroup", strColorGroup);

			sqlSp.ExecuteNonQuery();
		}

		/// <summary>
		/// Inserts by color ID. Only ttd is null-checked, and the name and group are sent as
		/// DBNull.
		/// </summary>
		public virtual void StoreTarTolData(TarTolData ttd
											, int iColorID
											, EAttributeType eAttributeType
											, SqlTransaction sqlTrans)
		{
			if(ttd == null)
			{
				throw new ArgumentNullException("ttd");
			}

			// Always check that the enum is valid
			EnumValidationAttribute valAttribz = ((EnumValidationAttribute)Attribute.GetCustomAttribute(((eAttributeType)).GetType(), typeof(EnumValidationAttribute)));
			if(!valAttribz.IsValid(eAttributeType))
			{
				throw new System.ArgumentException("eAttributeType");
			}

			string strSPName = "sp_" + GetStoredProcedureType() + "TarTolsInsert";

			SqlCommand  sqlSp = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_Connection, strSPName, sqlTrans);

			AddInsertParams(sqlSp.Parameters, ttd, eAttributeType);

			sqlSp.Parameters.AddWithValue("@coID", iColorID);
			sqlSp.Parameters.AddWithValue("@coName", DBNull.Value);
			sqlSp.Parameters.AddWithValue("@coGroup", DBNull.Value);

			sqlSp.ExecuteNonQuery();
		}

		protected virtual void AddInsertParams(SqlParameterCollection parameters, TarTolData ttd, EAttributeType eAttributeType)
		{
			parameters.AddWithValue("@attrType", eAttributeType);
			parameters.AddWithValue("@ttActionTolerance", ttd.ActionTolerance);
			parameters.AddWithValue("@ttControlTolerance", ttd.ControlTolerance);

			parameters.AddWithValue("@ttTarget", ttd.Target);
		}

		/// <summary>
		/// Loads by color ID through the ...SelectByColorID procedure and reads only the first row.
		/// A missing row is treated as an error and raises ApplicationException, so this never
		/// returns null.
		/// </summary>
		public virtual TarTolData LoadTarTolData(int iColorID
			, EAttributeType eAttributeType, SqlTransaction sqlTrans)
		{
			// Always check that the enum is valid
			EnumValidationAttribute valAttribz = ((EnumValidationAttribute)Attribute.GetCustomAttribute(((eAttributeType)).GetType(), typeof(EnumValidationAttribute)));
			if(!valAttribz.IsValid(eAttributeType))
			{
				throw new System.ArgumentException("eAttributeType");
			}

			string strSPName = "sp_" + GetStoredProcedureType() + "TarTolsSelectByColorID";

			SqlDataReader sqlReader = null;
			try
			{
				SqlCommand sqlSp = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_Connection, strSPName, sqlTrans);

				AddLoadParams(sqlSp.Parameters, iColorID, eAttributeType);

				sqlReader = sqlSp.ExecuteReader();

				if(sqlReader.Read())
				{
					TarTolData ttd = new TarTolData(sqlReader.GetDouble(sqlReader.GetOrdinal("ttActionTolerance")), 
						sqlReader.GetDouble(sqlReader.GetOrdinal("ttControlTolerance")),
						sqlReader.GetDouble(sqlReader.GetOrdinal("ttTarget")));

					// Closing and nulling the reader here keeps the finally block from closing it
					// a second time, while the finally still closes it on the exception path.
					sqlReader.Close();
					sqlReader = null;//sqlReader.Dispose 'typically' throws an error if it isnt closed and you try to dispose it.
					return ttd;
				}
				else
				{
					// I want BreaksByColorSheets to raise an error if the SP doesn't return something but the sql error doesnt
					// return an error when the reader returns nothing. ergo, explicitly throw the exception instead
					throw new ApplicationException(String.Format("Stored procedure to load TarTolData for Color ID [{0}], EAttributeType [{1}] did not raise an error but it didn't return anything either.", iColorID, eAttributeType));
				}
			}
			finally
			{
				if(sqlReader != null)
				{
					sqlReader.Close();
				}
			}
		}

		/// <summary>
		/// Reports whether the name-based select returns any row. The argument and enum checks and
		/// the command setup throw normally, but any exception while executing the procedure
		/// becomes false, so a failing query looks the same as missing data.
		/// </summary>
		public virtual bool DoesTarTolDataExist(string strColorName
			, string strColorGroup
			, EAttributeType eAttributeType
			, SqlTransaction sqlTrans)
		{
			if(strColorName == null)
			{
				throw new ArgumentNullException("strColorName");
			} 

			if(strColorGroup == null)
			{
				throw new ArgumentNullException("strColorGroup");
			} 

			// Always check that the enum is valid
			EnumValidationAttribute valAttribz = ((EnumValidationAttribute)Attribute.GetCustomAttribute(((eAttributeType)).GetType(), typeof(EnumValidationAttribute)));
			if(!valAttribz.IsValid(eAttributeType))
			{
				throw new System.ArgumentException("eAttributeType");
			}

			string strSPName = "sp_" + this.GetStoredProcedureType() + "TarTolsSelect";

			SqlCommand  sqlSp = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_Connection, strSPName, sqlTrans);

			this.AddLoadParams(sqlSp.Parameters, strColorName, strColorGroup, eAttributeType);

			try
			{
				using(SqlDataReader sqlReader = sqlSp.ExecuteReader())
				{
					return sqlReader.HasRows;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Strict form: it delegates with allowMissingTarTolData set to false, so a missing row
		/// throws.
		/// </summary>
		public virtual TarTolData LoadTarTolData(string strColorName
											, string strColorGroup
											, EAttributeType eAttributeType
											, SqlTransaction sqlTrans)
		{
			return this.LoadTarTolData(strColorName
				, strColorGroup
				, eAttributeType
				, sqlTrans
				, false);
		}

		/// <summary>
		/// With allowMissingTarTolData true, a missing row returns null instead of throwing.
		/// Otherwise it behaves like the ID load, reading three doubles from the first row only.
		/// </summary>
		public virtual TarTolData LoadTarTolData(string strColorName
			, string strColorGroup
			, EAttributeType eAttributeType
			, SqlTransaction sqlTrans
			, bool allowMissingTarTolData)
		{
			if(strColorName == null)
			{
				throw new ArgumentNullException("strColorName");
			} 

			if(strColorGroup == null)
			{
				throw new ArgumentNullException("strColorGroup");
			} 

			// Always check that the enum is valid
			EnumValidationAttribute valAttribz = ((EnumValidationAttribute)Attribute.GetCustomAttribute(((eAttributeType)).GetType(), typeof(EnumValidationAttribute)));
			if(!valAttribz.IsValid(eAttributeType))
			{
				throw new System.ArgumentException("eAttributeType");
			}
			
			string strSPName = "sp_" + this.GetStoredProcedureType() + "TarTolsSelect";

			SqlDataReader sqlReader = null;
			try
			{
			SqlCommand  sqlSp = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_Connection, strSPName, sqlTrans);
			
				this.AddLoadParams(sqlSp.Parameters, strColorName, strColorGroup, eAttributeType);
			
				sqlReader = sqlSp.ExecuteReader();
			
				if(sqlReader.Read())
				{
					TarTolData ttd = new TarTolData(sqlReader.GetDouble(sqlReader.GetOrdinal("ttActionTolerance")), 
						sqlReader.GetDouble(sqlReader.GetOrdinal("ttControlTolerance")),
						sqlReader.GetDouble(sqlReader.GetOrdinal("ttTarget")));
			
					sqlReader.Close();
					sqlReader = null;//sqlReader.Dispose 'typically' throws an error if it isnt closed and you try to dispose it.
					return ttd;
				}
				else
				{
					if(allowMissingTarTolData)
					{
						return null;
					}
					else
					{
						// I want BreaksByColorSheets to raise an error if the SP doesn't return something but the sql error doesnt
						// return an error when the reader returns nothing. ergo, explicitly throw the exception instead
						throw new ApplicationException(String.Format("Stored procedure to load TarTolData for ColorName [{0}], ColorGroup [{1}], EAttributeType [{2}] did not raise an error but it didn't return anything either.", strColorName, strColorGroup, eAttributeType));
					}
				}
			}
			finally
			{
				if(sqlReader != null)
				{
					sqlReader.Close();
				}
			}
		}

		/// <summary>
		/// Wraps the strict load in its own transaction and commits on success. Because missing
		/// data throws, in this class it returns a non-null result or rolls back and rethrows.
		/// </summary>
		public virtual TarTolData LoadTarTolData(string strColorName, string strColorGroup, EAttributeType eAttributeType)
		{
			SqlTransaction sqlTrans = null;
			TarTolData ttd;
			try
			{
				sqlTrans = m_Connection.BeginTransaction();

				ttd = this.LoadTarTolData(strColorName, strColorGroup, eAttributeType, sqlTrans);

				sqlTrans.Commit();
			}
			catch
			{
				if(sqlTrans != null)
				{
					sqlTrans.Rollback();
				}
				throw;
			}
			return ttd;
		}

		/// <summary>
		/// Name-based load parameters, also used by DoesTarTolDataExist, so overriding them changes
		/// both paths.
		/// </summary>
		protected virtual void AddLoadParams(SqlParameterCollection parameters, string strColorName, string strColorGroup, EAttributeType eAttributeType)
		{
			parameters.AddWithValue("@attrType", eAttributeType);
			parameters.AddWithValue("@coName", strColorName);
			parameters.AddWithValue("@coGroup", strColorGroup);
		}

		protected virtual void AddLoadParams(SqlParameterCollection parameters, int iColorID, EAttributeType eAttributeType)
		{
			parameters.AddWithValue("@attrType", eAttributeType);
			parameters.AddWithValue("@ttcoID", iColorID);
		}

		/// <summary>
		/// Removes by name and group inside its own transaction, rolling back and rethrowing on
		/// failure.
		/// </summary>
		public virtual void RemoveTarTolData(string strColorName, string strColorGroup	
			)
		{
			SqlTransaction sqlTrans = m_Connection.BeginTransaction();

			try
			{
				RemoveTarTolData(strColorName, strColorGroup, sqlTrans);
				sqlTrans.Commit();
			}
			catch
			{
				sqlTrans.Rollback();
				throw;
			}
		}

		/// <summary>
		/// Null-checks the name and group, then runs ...TarTolsRemove in the caller's transaction.
		/// No enum is involved, and the affected row count is not checked.
		/// </summary>
		public virtual void RemoveTarTolData(string strColorName
			, string strColorGroup
			, SqlTransaction sqlTrans
			)
		{

			if(strColorName == null)
			{
				throw new ArgumentNullException("strColorName");
			}

			if(strColorGroup == null)
			{
				throw new ArgumentNullException("strColorGroup");
			}

			string strSPName = "sp_" + this.GetStoredProcedureType() + "TarTolsRemove";

			SqlCommand  sqlSp = DBDataSourceHelper.CreateAndGetCommandInATransaction(m_Connection, strSPName, sqlTrans);

			this.AddRemoveParams(sqlSp.Parameters, strColorName, strColorGroup);

			sqlSp.ExecuteNonQuery();
		}

		protected virtual void AddRemoveParams(SqlParameterCollection parameters, string strColorName, string strColorGroup)
		{
			parameters.AddWithValue("@coName", strColorName);
			parameters.AddWithValue("@coGroup", strColorGroup);
		}

		#endregion

	}
}
