/*
 * Adds the job ID as @jbID to the insert, name-based load and remove parameters, and uses an empty
 * procedure type, so the procedure names resolve to forms such as sp_TarTolsInsert.
 */
using System.Data.SqlClient;

namespace ATSIICore.TargetTolerance
{
	/// <summary>
	/// This class loads and stores target tolerance data for the current job.
	/// </summary>
	public class DBCurrentTarTolDataSource : DBTarTolDataSource
	{
        private int m_iJobID;
		internal DBCurrentTarTolDataSource(SqlConnection connection, int iJobID) : base(connection)
		{
            m_iJobID = iJobID;
		}

		/// <summary>
		/// With an empty type the base builds "sp_" + "" + "TarTolsSelect", giving
		/// sp_TarTolsSelect.
		/// </summary>
		protected override string GetStoredProcedureType()
		{
			return string.Empty;
		}

		protected override void AddInsertParams(SqlParameterCollection parameters, TarTolData ttd, EAttributeType eAttributeType)
		{
			base.AddInsertParams (parameters, ttd, eAttributeType);
			parameters.AddWithValue("@jbID", m_iJobID);
		}

		protected override void AddLoadParams(SqlParameterCollection parameters, string strColorName, string strColorGroup, EAttributeType eAttributeType)
		{
			base.AddLoadParams (parameters, strColorName, strColorGroup, eAttributeType);
			parameters.AddWithValue("@jbID", m_iJobID);
		}

		protected override void AddRemoveParams(SqlParameterCollection parameters, string strColorName, string strColorGroup)
		{
			base.AddRemoveParams (parameters, strColorName, strColorGroup);
			parameters.AddWithValue("@jbID", m_iJobID);
		}
	}
}
