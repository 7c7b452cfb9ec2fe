/*
 * Produces the HTML sheet report for one job side. It looks up the job, optionally locks it, and
 * builds a file name from a translated pattern. It then primes the XML builder and hands that
 * builder's element callback to the report generator, keeping the resulting file name for
 * ReportFileName.
 */
using AlraLio.Localization;

using ATSIICore.Jobs;
using ATSIICore.Report;

using GenericGUI;

namespace ATSIICore.SheetReport
{
	public class SheetReportGenerator
	{
		private readonly IReportGenerator m_generator;
		private readonly IJobDataSource m_jobDataSource;
		private readonly IJobLocker jobLocker;
		private readonly ISheetReportXmlBuilder xmlBuilder;
		private readonly IResourceBundle resources;
		private string m_reportFileName;

		public SheetReportGenerator(IReportGenerator generator, IJobDataSource jobDataSource, IJobLocker jobLocker,
			ISheetReportXmlBuilder xmlBuilder, IResourceBundle resources)
		{
			m_generator = generator;
			m_jobDataSource = jobDataSource;
			this.jobLocker = jobLocker;
			this.xmlBuilder = xmlBuilder;
			this.resources = resources;
		}

		protected SheetReportGenerator()
		{
		}

		/// <summary>
		/// Holds the name from the last successful Generate; it is null before any run and
		/// unchanged after a failed or skipped one.
		/// </summary>
		public virtual string ReportFileName
		{
			get { return m_reportFileName; }
		}

		public virtual void Generate(int jobId, string jobName, string projectName,
			int sheetNumber, bool perfecting, bool front, bool actualMode,
			System.Collections.Generic.Dictionary<EAttributeType, bool> attributes,
			string xslFileSpec, ShowerWaitDialog shower, bool lockJob)
		{
			IJobInfoDB jobInfoDB = null;
			jobInfoDB = m_jobDataSource.GetIJobInfo(jobName, projectName);

			using (IJobLock jobLock = jobLocker.Lock(jobInfoDB, lockJob))
			{
				// Without lockJob the report runs whatever the lock state; with lockJob, a lock
				// that was not obtained skips the report silently.
				if (!lockJob || jobLock.IsLocked)
				{
					try
					{
						string reportFileName;
						// Example: project P, job J, sheet 2, perfecting back side gives
						// P_J_Sheet2_Bottom.html when the translated pattern is unchanged.
						if (perfecting)
						{
							if (front)
							{
								reportFileName = string.Format(resources.GetTranslatedString("{0}_{1}_Sheet{2}_Top.html"),
									projectName, jobName, sheetNumber);
							}
							else
							{
								reportFileName = string.Format(resources.GetTranslatedString("{0}_{1}_Sheet{2}_Bottom.html"),
									projectName, jobName, sheetNumber);
							}
						}
						else
						{
							reportFileName = string.Format(resources.GetTranslatedString("{0}_{1}_Sheet{2}.html"), projectName,
								jobName, sheetNumber);
						}

						// Initialize must run first because GenerateReport calls back into
						// xmlBuilder.GetXmlReportElement.
						xmlBuilder.Initialize(jobId, front, sheetNumber, actualMode);
						m_generator.GenerateReport(reportFileName, "SheetReport", attributes,
							xmlBuilder.GetXmlReportElement, xslFileSpec, shower);

						m_reportFileName = m_generator.ReportFileName;
					}
					catch (System.Exception e)
					{
						// Errors are shown to the user and not rethrown.
						shower.PopupErrorMessageBox(e);
					}
				}
			}
		}
	}
}
