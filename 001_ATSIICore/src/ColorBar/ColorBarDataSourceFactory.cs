using AlraLio.Utility;
using System.Data.SqlClient;
using AlraLio.Utility.DB;


namespace ColorBar
{
	public class ColorBarDataSourceFactory
	{
		public ColorBarDataSourceFactory()
		{
		}

		/// <summary>
		/// All database sources from this factory share the singleton connection; override to
		/// inject a different one.
		/// </summary>
		protected virtual SqlConnection GetConnection()
		{
			return DataBaseConnectionSingleton.GetSqlConnection();
		}

		/// <summary>
		/// Creates a colorbar data source for the templates of the application.
		/// </summary>
		public virtual ColorBarDataSource CreateTemplateColorBarDataSource()
		{
			return new ColorBarEditor.DBTemplateColorBarDataSource(GetConnection());
		}

		/// <summary>
		/// Creates a data store for the job definitions of the upcoming job.
		/// </summary>
		/// <param name="iJobID">The id of the upcoming job.</param>
		public virtual ColorBarEditor.DBColorBarDataSource CreateCurrentColorBarDataSource(int iJobID)
		{
			// Bound to the given job id.
			return new ColorBarEditor.DBCurrentColorBarDataSource(GetConnection(), iJobID);
		}

		public virtual XMLColorBarDataSource CreateXMLColorBarDataSource(string str)
		{
			return new XMLTemplateColorBarDataSource(str);
		}

		/// <summary>
		/// Concrete XML source using TestableApplicationOptions as its application settings.
		/// </summary>
		private class XMLTemplateColorBarDataSource : XMLColorBarDataSource
		{
			public XMLTemplateColorBarDataSource(string str) :
				base(str, new ATSIICore.TestableApplicationOptions())
			{
			}
		}

	}
}
