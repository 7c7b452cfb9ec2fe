/*
 * Binds the profiling target operations to the template stored procedures: each override passes
 * its own fixed procedure name to the matching base helper, and construction wires in a template
 * spot-color source on the same connection.
 */
namespace ATSIICore.Profiling
{
	using System.Data.SqlClient;
	using ATSIICore.Profiling;

	// Sample the DB for profiling target data.
	public class DBTemplateProfilingTargetDataSource : DBProfilingTargetDataSource
	{
		/// <summary>
		/// Leaves both the connection and the spot-color source unset, so a subclass using it must
		/// assign them.
		/// </summary>
		protected DBTemplateProfilingTargetDataSource() : base() {}

		public DBTemplateProfilingTargetDataSource(SqlConnection connection): base(connection)
		{
			// Runs after the base constructor has validated and stored the connection, so
			// m_sqlConnection is already set and open here.
			m_spotColorDataSource = new DBTemplateProfilingSpotColorDataSource(m_sqlConnection);
		}

		public override ProfilingTargetItem[] GetTargetList()
		{
			return this.getTargetList("sp_TemplateProfilingTargetsSelect");
		}

		public override int AddProfilingTargetItem(SqlTransaction trans, ProfilingTargetItem item)
		{
			return this.addProfilingTargetItem(trans, item, "sp_TemplateProfilingTargetsInsert");
		}

		public override ProfilingTargetItem GetProfilingTargetByID(SqlTransaction trans, int nTargetID)
		{
			return this.getProfilingTargetByID(trans, nTargetID, "sp_TemplateProfilingTargetsSelectByID");
		}

		public override ProfilingTargetItem GetProfilingTargetByName(SqlTransaction trans, string name)
		{
			return this.getProfilingTargetByName(trans, name, "sp_TemplateProfilingTargetsSelectByName");
		}

		public override void RemoveProfilingTarget(SqlTransaction trans, string name)
		{
			this.removeProfilingTarget(trans, name, "sp_TemplateProfilingTargetDeleteByName");
		}

		public override void RenameProfilingTarget(SqlTransaction trans, string oldName, string newName)
		{
			this.renameProfilingTarget(trans, oldName, newName, "sp_TemplateProfilingTargetRename");
		}
		public override void SyncProfilingTargetItem(SqlTransaction trans, int nOldID, int nNewID)
		{
			this.syncProfilingTargetItem(trans, nOldID, nNewID, "sp_TemplateProfilingTargetsSync");
		}
		/// <summary>
		/// Returns true only when the linking procedure finds no rows for the name.
		/// </summary>
		public override bool CanRemoveProfilingTarget(SqlTransaction trans, string name)
		{
			return this.canRemoveProfilingTarget(trans, name, "sp_TemplateProfilingTargetsLinked");
		}
	}
}
