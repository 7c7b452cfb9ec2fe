/*
 * Loads a press by name from the current-press data source of the job given at construction,
 * obtained through a PressDataSourceFactory.
 */
using System.Data.SqlClient;
using PressLibrary.Data;
using PressInterface;

namespace ATSIICore.JobLoading
{
	public class DBCurrentPressLoader : PressLoader
	{
        private PressDataSourceFactory m_PpressDSFactory = null;
        private int m_iJobID;

		public DBCurrentPressLoader(int iJobID)
		{
			this.m_iJobID = iJobID;
            this.m_PpressDSFactory = new PressDataSourceFactory();
		}

		public override Press LoadPress(string strPressName)
		{
			return this.GetPressDataSource().LoadPress(strPressName);
		}

		/// <summary>
		/// Asks the factory again on every call; both steps are virtual so subclasses can replace
		/// the source.
		/// </summary>
		protected virtual PressDataSource GetPressDataSource()
		{
			return this.GetPressDataSourceFactory()
				.CreateCurrentPressDataSource(m_iJobID);
		}

        protected virtual PressDataSourceFactory GetPressDataSourceFactory()
        {
            return m_PpressDSFactory;
        }
	}
}
