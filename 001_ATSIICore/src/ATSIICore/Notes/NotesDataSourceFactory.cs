using System.Data.SqlClient;
using AlraLio.Utility;
using AlraLio.Utility.DB;

namespace ATSIICore.Notes
{
	public class NotesDataSourceFactory
	{
		public NotesDataSourceFactory()
		{
		}

		/// <summary>
		/// Every data source this factory creates shares the connection from the singleton;
		/// override to supply another connection.
		/// </summary>
		protected virtual SqlConnection GetConnection()
		{
			return DataBaseConnectionSingleton.GetSqlConnection();
		}

		/// <summary>
		/// Creates a notes data source for the templates of the application.
		/// </summary>
		public virtual NotesDataSource CreateTemplateNotesDataSource()
		{
			return new DBTemplateNotesDataSource(GetConnection());
		}

		/// <summary>
		/// Creates a data store for the notes of the upcoming job.
		/// </summary>
		/// <param name="iJobID">The id of the upcoming job.</param>
		public virtual DBNotesDataSource CreateCurrentNotesDataSource(int iJobID)
		{
			// The returned source is bound to this job id for its lifetime.
			return new DBCurrentNotesDataSource(GetConnection(), iJobID);
		}
	}
}
