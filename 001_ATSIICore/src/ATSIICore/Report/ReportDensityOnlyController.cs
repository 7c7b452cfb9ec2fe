/*
 * Sets the view's density-only flag from the job database, using a job data source built once in
 * the constructor and queried on each UpdateDensityOnlyView call.
 */
namespace ATSIICore.Report
{
	/// <summary>
	/// Summary description for ReportDensityOnlyController.
	/// </summary>
	public class ReportDensityOnlyController
	{
		private readonly UI.IDensityOnlyAttributes m_view;
		private readonly Jobs.DBJobDataSource m_jobDataSource;
		
		
		public ReportDensityOnlyController(UI.IDensityOnlyAttributes view, Jobs.JobDataSourceFactory jobDataSourceFactory)
		{
			m_view = view;
			m_jobDataSource = jobDataSourceFactory.CreateDBJobDataSource();
		}

		/// <summary>
		/// Leaves both fields null, so the base UpdateDensityOnlyView only works on instances built
		/// through the public constructor.
		/// </summary>
		protected ReportDensityOnlyController()
		{
		}

		public virtual void UpdateDensityOnlyView(int iJobID)
		{
			m_view.SetDensityOnly(m_jobDataSource.IsJobDensityOnlyJob(iJobID));
		}
	}
}
