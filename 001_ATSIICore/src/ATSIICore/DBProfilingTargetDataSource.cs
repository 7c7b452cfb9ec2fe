/*
 * Reads and writes profiling target records through stored procedures whose names subclasses
 * supply. Each public abstract operation is implemented in a subclass by calling the matching
 * protected helper with its procedure name. Every command runs on the shared m_sqlConnection,
 * enlisted in the caller's SqlTransaction where one is passed. Each target's spot colors are read
 * or written through m_spotColorDataSource, which a subclass must set. Lookups rebuild a
 * ProfilingTargetItem from reader columns or output parameters, and inserts return the ID produced
 * by the procedure after storing the spot colors under that ID in the same transaction.
 */
namespace ATSIICore
{
	using System;
	using System.Data;
	using System.Collections;
	
	using System.Data.SqlClient;
	using ATSIICore.Profiling;

	public abstract class DBProfilingTargetDataSource : IProfilingTargetDataSource
	{
		/// <summary>
		/// Spot-color store consulted after every target read and insert; it starts null here, so a
		/// subclass must assign it before any helper runs, or those calls fail.
		/// </summary>
		protected IProfilingSpotColorDataSource m_spotColorDataSource = null;
		/// <summary>
		/// Shared connection used by every command; the constructor checks only once that it is
		/// open, so it has to stay open for the object's life.
		/// </summary>
		protected SqlConnection m_sqlConnection = null;

		public abstract ProfilingTargetItem[] GetTargetList(); 

		public abstract int AddProfilingTargetItem(SqlTransaction trans, ProfilingTargetItem item);

		public abstract ProfilingTargetItem GetProfilingTargetByID(SqlTransaction trans, int nTargetID);

		public abstract ProfilingTargetItem GetProfilingTargetByName(SqlTransaction trans, string name);

		public abstract void RenameProfilingTarget(SqlTransaction trans, string oldName, string newName);

		public abstract void RemoveProfilingTarget(SqlTransaction trans, string name);

		public abstract void SyncProfilingTargetItem(SqlTransaction trans, int nOldID, int nNewID);

		public abstract bool CanRemoveProfilingTarget(SqlTransaction trans, string name);

		/// <summary>
		/// Leaves the connection and the spot-color source null; a subclass that uses this
		/// constructor has to supply both before calling any helper.
		/// </summary>
		public DBProfilingTargetDataSource(){}

		/// <summary>
		/// Rejects a null connection, and one that is not already Open, so later commands can run
		/// without opening it.
		/// </summary>
		public DBProfilingTargetDataSource(SqlConnection connection)
		{
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			this.m_sqlConnection = connection;

			if (m_sqlConnection.State != ConnectionState.Open)
			{
				throw new ArgumentException("A connection must be opened first before using the database.");
			}
		}

		/// <summary>
		/// Runs the given procedure with no parameters and maps each row to a ProfilingTargetItem,
		/// reading the pftg* columns with direct casts, so a NULL or differently typed column makes
		/// the cast throw. Any failure while reading or loading spot colors is reported as an
		/// ApplicationException, after the reader is closed. The items are then sorted with
		/// ComparerClass and returned as an array, which is empty when the procedure yields no
		/// rows.
		/// </summary>
		protected virtual ProfilingTargetItem[] getTargetList(string strSpName)
		{
			// Execute SP: return all target items
			SqlDataReader rd = null;
			SqlCommand sp = new SqlCommand(strSpName, m_sqlConnection);
			sp.CommandType = CommandType.StoredProcedure;

			ArrayList targetItems = new ArrayList();

			try 
			{
				rd = sp.ExecuteReader();
				while (rd.Read()) 
				{
					ProfilingTargetItem newItem = new ProfilingTargetItem();
					newItem.m_nID = (int)rd["pftgID"];
					newItem.m_strName = (string) rd["pftgName"];
					newItem.m_strDescription = (string) rd["pftgDescription"];
					newItem.m_nAperture = (byte) rd["pftgAperture"];
					newItem.m_dSize = (double) rd["pftgSize"];
					newItem.m_nTargetColorSpace = (byte) rd["pftgTargetColorSpace"];
					newItem.m_nTargetType = ((byte)rd["pftgTargetType"]);
					newItem.m_nTargetSubtype = ((byte)rd["pftgTargetSubtype"]);
					newItem.m_nTargetInkLimit = (int)rd["pftgTargetInkLimits"];
					newItem.m_nTargetScrambled = ((byte)rd["pftgTargetScrambled"]);
					newItem.m_dPatchWidth = (double)rd["pftgPatchWidth"];
					newItem.m_dPatchHeight = (double)rd["pftgPatchHeight"];
					newItem.m_nPatchNumRows = (byte)rd["pftgPatchNumRows"];
					
					targetItems.Add(newItem);
				}
				// The reader is closed before the spot-color lookups because those issue further
				// commands, the template subclass builds its spot-color source from this same
				// connection, and by default a connection allows only one open reader at a time.
				rd.Close();

				foreach (ProfilingTargetItem targetItem in targetItems)
				{
					// Spot colors are fetched one call per target, passing null for the
					// transaction, so N targets cost N extra calls.
					targetItem.SpotColors = this.m_spotColorDataSource.GetProfilingSpotColors(null, targetItem.m_nID);
				}
			}
			catch (Exception)
			{
				if (rd != null)
					rd.Close();
				throw new ApplicationException("Error retrieving a list of profiling charts from DB");
			}

			// Sort targetItems
			IComparer myComparer = new ComparerClass();
			targetItems.Sort(myComparer);

			return (ProfilingTargetItem[]) targetItems.ToArray(typeof(ProfilingTargetItem));
		}

		protected virtual int addProfilingTargetItem(SqlTransaction trans, ProfilingTargetItem item, string strSpName)
		{
			SqlCommand sp = new SqlCommand();
			sp.Connection = m_sqlConnection;
			sp.Transaction = trans;
			sp.CommandType = CommandType.StoredProcedure;
			sp.CommandText = strSpName;
			
			// Add parameters
			DBProfilingTools.AddParam(sp, "@ptName", item.m_strName);
			DBProfilingTools.AddParam(sp, "@ptDescription", item.m_strDescription);
			DBProfilingTools.AddParam(sp, "@ptAperture", item.m_nAperture);
			DBProfilingTools.AddParam(sp, "@ptSize", item.m_dSize);
			DBProfilingTools.AddParam(sp, "@ptTargetColorSpace", item.m_nTargetColorSpace);
			DBProfilingTools.AddParam(sp, "@ptTargetType", item.m_nTargetType);
			DBProfilingTools.AddParam(sp, "@ptTargetSubtype", item.m_nTargetSubtype);
			DBProfilingTools.AddParam(sp, "@ptTargetInkLimits", item.m_nTargetInkLimit);
			DBProfilingTools.AddParam(sp, "@ptTargetScrambled", item.m_nTargetScrambled);
			DBProfilingTools.AddParam(sp, "@ptPatchWidth", item.m_dPatchWidth);
			DBProfilingTools.AddParam(sp, "@ptPatchHeight", item.m_dPatchHeight);
			DBProfilingTools.AddParam(sp, "@ptPatchNumRows", item.m_nPatchNumRows);

			// Create the param for the returned ptID
			SqlParameter ptIDParam = sp.CreateParameter();
			ptIDParam.ParameterName = "@ptID";
			ptIDParam.SqlDbType = SqlDbType.Int;
			// The parameter will be an Output param because we want to print the ID number when view a saved profiling chart
			ptIDParam.Direction = ParameterDirection.Output;
			sp.Parameters.Add(ptIDParam);

			// @ptID is only populated once ExecuteNonQuery returns, which is why its value is read
			// after this call.
			sp.ExecuteNonQuery();

			foreach (SpotColor spotColor in item.SpotColors)
			{
				m_spotColorDataSource.AddProfilingSpotColor(trans, (int)ptIDParam.Value, spotColor);
			}

			// Finally, return the ptID of the new record
			return (int)ptIDParam.Value; 
		}

		/// <summary>
		/// Looks a target up by ID through output parameters rather than a result set. A DBNull
		/// name is taken as not found and yields null. A cast failure or spot-color error inside
		/// the try also yields null instead of an exception, while errors from executing the
		/// procedure itself still propagate.
		/// </summary>
		protected ProfilingTargetItem getProfilingTargetByID(SqlTransaction trans, int nTargetID, string strSpName)
		{
			ProfilingTargetItem item = new ProfilingTargetItem();

			// create all the params to be passed to the SP
			SqlCommand sp = new SqlCommand();
			sp.Connection = m_sqlConnection;
			sp.Transaction = trans;
			sp.CommandType = CommandType.StoredProcedure;
			sp.CommandText = strSpName;
			
			SqlParameter idParam = sp.CreateParameter();
			idParam.ParameterName = "@id";
			idParam.SqlDbType = SqlDbType.Int;
			idParam.Value = nTargetID;
			sp.Parameters.Add(idParam);

			SqlParameter nameParam = DBProfilingTools.AddOutStringParam(sp, "@ptName");
			SqlParameter descriptionParam = DBProfilingTools.AddOutStringParam(sp, "@ptDescription");
			SqlParameter apertureParam = DBProfilingTools.AddOutByteParam(sp, "@ptAperture");
			SqlParameter sizeParam = DBProfilingTools.AddOutFloatParam(sp, "@ptSize");
			SqlParameter targetColorSpaceParam = DBProfilingTools.AddOutByteParam(sp, "@ptTargetColorSpace");
			SqlParameter targetTypeParam = DBProfilingTools.AddOutByteParam(sp, "@ptTargetType");
			SqlParameter targetSubtpyeParam = DBProfilingTools.AddOutByteParam(sp, "@ptTargetSubtype");
			SqlParameter targetInkLimitsParam = DBProfilingTools.AddOutIntParam(sp, "@ptTargetInkLimits");
			SqlParameter targetScrambledParam = DBProfilingTools.AddOutByteParam(sp, "@ptTargetScrambled");
			SqlParameter patchWidthParam = DBProfilingTools.AddOutFloatParam(sp, "@ptPatchWidth");
			SqlParameter patchHeightParam = DBProfilingTools.AddOutFloatParam(sp, "@ptPatchHeight");
			SqlParameter patchNumRowsParam = DBProfilingTools.AddOutByteParam(sp, "@ptPatchNumRows");
			
			sp.ExecuteNonQuery();

			if (nameParam.Value == System.DBNull.Value) 
				return null;
			else 
			{
				try 
				{
					item.m_nID = nTargetID;
					item.m_strName = (string)nameParam.Value;
					item.m_strDescription = (string)descriptionParam.Value;
					item.m_nAperture = (byte)apertureParam.Value;
					item.m_dSize = (double)sizeParam.Value;
					item.m_nTargetColorSpace = (byte)targetColorSpaceParam.Value;
					item.m_nTargetType = (byte)targetTypeParam.Value;
					item.m_nTargetSubtype =  (byte)targetSubtpyeParam.Value;
					item.m_nTargetInkLimit = (int)targetInkLimitsParam.Value;
					item.m_nTargetScrambled = (byte)targetScrambledParam.Value;
					item.m_dPatchWidth = (double)patchWidthParam.Value;
					item.m_dPatchHeight = (double)patchHeightParam.Value;
					item.m_nPatchNumRows = (byte)patchNumRowsParam.Value;

					item.SpotColors = m_spotColorDataSource.GetProfilingSpotColors(trans, item.m_nID);
					return item;
				}
				catch (Exception)
				{
					return null;
				}
			}
		}

		protected ProfilingTargetItem getProfilingTargetByName(SqlTransaction trans, string name, string strSpName) 
		{
			ProfilingTargetItem item = new ProfilingTargetItem();
			
			// create all the params to be passed to the SP
			SqlCommand sp = new SqlCommand();
			sp.Connection = m_sqlConnection;
			sp.Transaction = trans;
			sp.CommandType = CommandType.StoredProcedure;
			sp.CommandText = strSpName;
		
			SqlParameter nameParam = sp.CreateParameter();
			nameParam.ParameterName = "@ptName";
			nameParam.SqlDbType = SqlDbType.NVarChar;
			nameParam.Value = name;
			sp.Parameters.Add(nameParam);

			SqlParameter idParam = DBProfilingTools.AddOutIntParam(sp, "@ptID");
			SqlParameter descriptionParam = DBProfilingTools.AddOutStringParam(sp, "@ptDescription");
			SqlParameter apertureParam = DBProfilingTools.AddOutByteParam(sp, "@ptAperture");
			SqlParameter sizeParam = DBProfilingTools.AddOutFloatParam(sp, "@ptSize");
			SqlParameter targetColorSpaceParam = DBProfilingTools.AddOutByteParam(sp, "@ptTargetColorSpace");
			SqlParameter targetTypeParam = DBProfilingTools.AddOutByteParam(sp, "@ptTargetType");
			SqlParameter targetSubtpyeParam = DBProfilingTools.AddOutByteParam(sp, "@ptTargetSubtype");
			SqlParameter targetInkLimitsParam = DBProfilingTools.AddOutIntParam(sp, "@ptTargetInkLimits");
			SqlParameter targetScrambledParam = DBProfilingTools.AddOutByteParam(sp, "@ptTargetScrambled");
			SqlParameter patchWidthParam = DBProfilingTools.AddOutFloatParam(sp, "@ptPatchWidth");
			SqlParameter patchHeightParam = DBProfilingTools.AddOutFloatParam(sp, "@ptPatchHeight");
			SqlParameter patchNumRowsParam = DBProfilingTools.AddOutByteParam(sp, "@ptPatchNumRows");
			
			sp.ExecuteNonQuery();

			try 
			{
				item.m_nID = (int)idParam.Value;
				item.m_strName = name;
				item.m_strDescription = (string)descriptionParam.Value;
				item.m_nAperture = (byte)apertureParam.Value;
				item.m_dSize = (double)sizeParam.Value;
				item.m_nTargetColorSpace = (byte)targetColorSpaceParam.Value;
				item.m_nTargetType = (byte)targetTypeParam.Value;
				item.m_nTargetSubtype =  (byte)targetSubtpyeParam.Value;
				item.m_nTargetInkLimit = (int)targetInkLimitsParam.Value;
				item.m_nTargetScrambled = (byte)targetScrambledParam.Value;
				item.m_dPatchWidth = (double)patchWidthParam.Value;
				item.m_dPatchHeight = (double)patchHeightParam.Value;
				item.m_nPatchNumRows = (byte)patchNumRowsParam.Value;

				item.SpotColors = m_spotColorDataSource.GetProfilingSpotColors(trans, item.m_nID);
			}
			catch (Exception)
			{
				item = null;
			}
			return item;
		}

		/// <summary>
		/// Deletes a target by name in the caller's transaction. The affected row count is not
		/// checked, so a name that matches nothing completes without error on this side.
		/// </summary>
		protected void removeProfilingTarget(SqlTransaction trans, string name, string strSpName)
		{
			SqlCommand sp = new SqlCommand();
			sp.Connection = m_sqlConnection;
			sp.Transaction = trans;
			sp.CommandType = CommandType.StoredProcedure;
			sp.CommandText = strSpName;
			
			SqlParameter nameParam = sp.CreateParameter();
			nameParam.ParameterName = "@ptTargetName";
			nameParam.SqlDbType = SqlDbType.NVarChar;
			nameParam.Value = name;
			sp.Parameters.Add(nameParam);

			sp.ExecuteNonQuery();
		}

		/// <summary>
		/// Passes both names to the procedure; neither name is checked for null or emptiness here.
		/// </summary>
		protected void renameProfilingTarget(SqlTransaction trans, string oldName, string newName, string strSpName)
		{
			SqlCommand sp = new SqlCommand();
			sp.Connection = m_sqlConnection;
			sp.Transaction = trans;
			sp.CommandType = CommandType.StoredProcedure;
			sp.CommandText = strSpName;
			
			SqlParameter oldNameParam = sp.CreateParameter();
			oldNameParam.ParameterName = "@ptTargetOldName";
			oldNameParam.SqlDbType = SqlDbType.NVarChar;
			oldNameParam.Value = oldName;
			sp.Parameters.Add(oldNameParam);

			SqlParameter newNameParam = sp.CreateParameter();
			newNameParam.ParameterName = "@ptTargetNewName";
			newNameParam.SqlDbType = SqlDbType.NVarChar;
			newNameParam.Value = newName;
			sp.Parameters.Add(newNameParam);

			sp.ExecuteNonQuery();
		}


		// Syncs up profiling targets and their child tables
		protected void syncProfilingTargetItem(SqlTransaction trans, int nOldID, int nNewID, string strSpName)
		{
			// create all the params to be passed to the SP
			SqlCommand sp = new SqlCommand();
			// This method only forwards the two IDs as int parameters; what is carried from the
			// old record to the new one is up to the procedure.
			sp.Connection = m_sqlConnection;
			sp.Transaction = trans;
			sp.CommandType = CommandType.StoredProcedure;
			sp.CommandText = strSpName;
			
			SqlParameter oldIDParam = sp.CreateParameter();
			oldIDParam.ParameterName = "@oldID";
			oldIDParam.SqlDbType = SqlDbType.Int;
			oldIDParam.Value = nOldID;
			sp.Parameters.Add(oldIDParam);

			SqlParameter newIDParam = sp.CreateParameter();
			newIDParam.ParameterName = "@newID";
			newIDParam.SqlDbType = SqlDbType.Int;
			newIDParam.Value = nNewID;
			sp.Parameters.Add(newIDParam);

			sp.ExecuteNonQuery();
		}


		// Checks whether a profiling target is still used by some print condition
		public bool canRemoveProfilingTarget(SqlTransaction trans, string name, string strSpName)
		{
			// Check args
			if (name == null) throw new ArgumentNullException("name");

			SqlDataReader DR = null;
			bool res = true;

			// Look for records linked to the target name
			SqlCommand nonquery = new SqlCommand();
			nonquery.Connection = m_sqlConnection;
			nonquery.Transaction = trans;
			nonquery.CommandType = CommandType.StoredProcedure;
			nonquery.CommandText = strSpName;
			SqlParameter nameParam = nonquery.CreateParameter();
			nameParam.ParameterName = "@pftgName";
			nameParam.SqlDbType = SqlDbType.NVarChar;
			nameParam.Value = name;
			nonquery.Parameters.Add(nameParam);

			// The result is true only when the procedure returns no rows, meaning nothing is
			// linked to the name. A database error propagates rather than being read as false, and
			// the finally closes the reader either way.
			try
			{
				DR = nonquery.ExecuteReader();
				res = !DR.Read(); // When reader reads nothing, returns true.
			}
			finally
			{
				// Make sure SQLDataReader closed
				if (DR != null)
					DR.Close();
			}

			return res;
		}
	}
}
