using System.Data.SqlClient;
using AlraLio.Utility;
using AlraLio.Utility.DB;

namespace PressLibrary.Data
{
	/// <summary>
	/// Required by any data source that needs to know how to
	/// create press data sources.
	/// </summary>
	public class PressDataSourceFactory
	{
		public PressDataSourceFactory()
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
		/// Creates a press data source for the templates of the application.
		/// </summary>
		public virtual PressDataSource CreateTemplatePressDataSource()
		{
			return new DBTemplatePressDataSource(GetConnection());
		}

		/// <summary>
		/// Creates a data store for the press definitions of the upcoming job.
		/// </summary>
		/// <param name="iJobID">The id of the upcoming job.</param>
		public virtual DBPressDataSource CreateCurrentPressDataSource(int iJobID)
		{
			// Bound to the given job id.
			return new DBCurrentPressDataSource(GetConnection(), iJobID);
		}

		/// <summary>
		/// Creates an xml data source for presses.
		/// </summary>
		public virtual XMLPressDataSource CreateXMLPressDataSource(string strFileName)
		{
			return new XMLTemplatePressDataSource(strFileName);
		}

		/// <summary>
		/// Concrete XML press source with no extra behaviour.
		/// </summary>
		private class XMLTemplatePressDataSource : XMLPressDataSource
		{
			public XMLTemplatePressDataSource(string str):
				base(str)
			{
			}
		}

	}
}
