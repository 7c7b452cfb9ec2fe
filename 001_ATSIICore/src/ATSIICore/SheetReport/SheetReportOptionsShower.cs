/*
 * Opens the sheet report options dialog for a job. It refreshes the density-only view, resets the
 * shared options model with the listed attributes checked, and records the sheet number and
 * perfecting side. It then builds a report generator over a new database job data source and hands
 * it to a SimpleSheetReportController, which is disposed once the modal dialog returns. The
 * two-argument Show uses the front side.
 */
using AlraLio.Localization;
using AlraLio.Utility.IniFile;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using System.Collections.Generic;
using ATSIICore.SheetReport.SheetReportOptions;
using ATSIICore.SheetReport.SheetReportOptions.Data;
using System.Windows.Forms;



namespace ATSIICore.SheetReport
{
    public class SheetReportOptionsShower : ISheetReportOptionsShower
    {
        private readonly SheetReportOptionsController m_controller;
        private readonly GenericGUI.ShowerWaitDialog m_shower;
        private readonly Report.ReportDensityOnlyController _reportDensityOnlyController;
        private readonly INIFileFactory _iniFileFactory;

        public SheetReportOptionsShower(SheetReportOptionsController controller, GenericGUI.ShowerWaitDialog shower, Report.ReportDensityOnlyController reportDensityOnlyController, INIFileFactory iniFileFactory)
        {
            m_controller = controller;
            m_shower = shower;
            _reportDensityOnlyController = reportDensityOnlyController;
            _iniFileFactory = iniFileFactory;
        }

         public void Show(IWin32Window parent, IJobInfo job, bool isFront)
         {
            _reportDensityOnlyController.UpdateDensityOnlyView(job.GetJobID());
             // Each of the twelve attribute types starts as true, so all of them are checked when
             // the model is initialised below.
             Dictionary<EAttributeType, bool> _checkTypesOfAttriType = new Dictionary<EAttributeType, bool>()
             {
                {EAttributeType.ATTRIBUTE_BRIGHTNESS, true},
                {EAttributeType.ATTRIBUTE_DENSITY, true},
                {EAttributeType.ATTRIBUTE_DOT_GAIN, true},
                {EAttributeType.ATTRIBUTE_TRAPPING, true},
                {EAttributeType.ATTRIBUTE_PRINT_CONTRAST, true},
                {EAttributeType.ATTRIBUTE_HUE_ERROR, true},
                {EAttributeType.ATTRIBUTE_GRAY_BALANCE, true},
                {EAttributeType.ATTRIBUTE_DELTAE_CIE2000, true},
                {EAttributeType.ATTRIBUTE_DELTAE_CIE94, true},
                {EAttributeType.ATTRIBUTE_DELTAE_CMC, true},
                {EAttributeType.ATTRIBUTE_DELTAE_LAB, true},
                {EAttributeType.ATTRIBUTE_GRAYNESS, true}
             };
             SheetReportOptionsModel model = m_controller.Model;
             model.InitAttributeInfo(_checkTypesOfAttriType);
             m_controller.ReInit(0, false);
             // GetCurrentIndex is zero-based and the model's sheet number is one-based, so index 2
             // becomes sheet 3. For other job types the sheet number is not set here.
             if (job is IJobSheetInfo)
                 model.SheetNumber = ((IJobSheetInfo)job).SheetController.GetCurrentIndex() + 1;
             model.IsFrontPerfecting = isFront;

             // A new data source, locker, builder and bundle are made on each call. The same
             // jobDataSource and m_shower are shared by the locker, the generator and the simple
             // controller.
             DBJobDataSource jobDataSource = new JobDataSourceFactory().CreateDBJobDataSource();
             IJobLocker locker = new JobLocker(jobDataSource, m_shower);
             ISheetReportXmlBuilder builder = new SheetReportXmlBuilder();
             IResourceBundle bundle = new ResourceBundleATSIICore();
             SheetReportGenerator generator = new SheetReportGenerator(new Report.ReportGenerator("SheetReport"), jobDataSource, locker, builder, bundle);

             // This controller is built before InitializeDialog and ShowDialog, and it is disposed
             // only after the modal dialog closes.
             SimpleSheetReportController simpleReportController =
                 new SimpleSheetReportController(m_controller, generator, job, jobDataSource, m_shower,_iniFileFactory, "SheetReport.ini");

             m_controller.InitializeDialog();
             m_controller.Dialog.ShowDialog(parent);
             simpleReportController.Dispose();
         }

        public void Show(IWin32Window parent, IJobInfo job)
         {
             Show(parent, job, true);
         }

     }
}
