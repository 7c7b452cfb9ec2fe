/*
 * Tests how SheetReportGenerator.Generate drives its collaborators. It fetches job info by job and
 * project name, takes a lock from the locker and picks a translated file-name template. It then
 * initialises the XML builder, asks the report generator to write the report, and exposes the
 * generator's file name afterwards. Strict Rhino mocks record each expected call, so the cases
 * also pin down which calls are skipped. The cases vary the perfecting and front flags and whether
 * locking is required, and cover a failed lock and a throwing generator.
 */
using ATSIICore.Jobs;
using ATSIICore.Report;
using GenericGUI;
using NUnit.Framework;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using AlraLio.Localization;
using AlraLio.Utility.Rhino;

namespace ATSIICore.SheetReport
{
    [TestFixture]
    public class TestSheetReportGenerator : MockTestClass
    {
        /// <summary>
        /// Built in SetupImpl from the generator, data source, locker, XML builder and resource
        /// mocks. The lock, job info and shower mocks are created afterwards and reach it only as
        /// return values or as Generate arguments.
        /// </summary>
        private SheetReportGenerator target;
        private IJobLocker jobLocker;
        private IJobDataSource jobDataSource;
        private IReportGenerator generator;
        private IJobLock jobLock;
        private IJobInfo jobInfo;
        private IResourceBundle resources;
        /// <summary>
        /// A real, empty dictionary; the GenerateReport expectation matches because the same
        /// instance is passed through and Dictionary compares by reference.
        /// </summary>
        private System.Collections.Generic.Dictionary<EAttributeType, bool> attributes;
        private ISheetReportXmlBuilder xmlBuilder;
        private ShowerWaitDialog shower;

        protected override void SetupImpl()
        {
            generator = Mocks.CreateMock<IReportGenerator>();
            jobDataSource = Mocks.CreateMock<IJobDataSource>();
            jobLocker = Mocks.CreateMock<IJobLocker>();
            resources = Mocks.CreateMock<IResourceBundle>();
            xmlBuilder = Mocks.CreateMock<ISheetReportXmlBuilder>();

            target = new SheetReportGenerator(generator, jobDataSource, jobLocker, xmlBuilder, resources);

            jobLock = Mocks.CreateMock<IJobLock>();
            jobInfo = Mocks.CreateMock<IJobInfo>();
            shower = Mocks.CreateMock<ShowerWaitDialog>();
            attributes = new System.Collections.Generic.Dictionary<EAttributeType, bool>();
        }

        [Test]
        public void test_Generate_nonPerfecting_front_locked()
        {
            // With the last Generate argument true, the lock is requested with true and IsLocked
            // is checked before any report work.
            Expect.Call(jobDataSource.GetIJobInfo("jobName", "projectName")).Return(jobInfo);
            Expect.Call(jobLocker.Lock(jobInfo, true)).Return(jobLock);
            Expect.Call(jobLock.IsLocked).Return(true);
            // The translated template is filled with project name, job name and sheet number:
            // "filename_{0}_{1}_{2}" with projectName, jobName and 5 gives
            // "filename_projectName_jobName_5".
            Expect.Call(resources.GetTranslatedString("{0}_{1}_Sheet{2}.html")).Return("filename_{0}_{1}_{2}");
            // Initialize receives the first Generate argument, the sixth argument, the sheet
            // number and the seventh argument.
            xmlBuilder.Initialize(84, true, 5, false);
            // The method group on the mock builder produces a delegate equal to one made from the
            // same target and method, so this expectation matches the delegate the generator
            // passes.
            generator.GenerateReport("filename_projectName_jobName_5", "SheetReport", attributes, xmlBuilder.GetXmlReportElement, "xslFilespec", shower);
            Expect.Call(generator.ReportFileName).Return("reportFilename");
            // The lock is disposed after generation; every case here ends with Dispose, including
            // the failures.
            jobLock.Dispose();

            ReplayAndVerify(() =>
                                {
                                    target.Generate(84, "jobName", "projectName", 5, false, true, false, attributes, "xslFilespec", shower, true);
                                    Assert.AreEqual("reportFilename", target.ReportFileName);
                                });
        }


        [Test]
        public void test_Generate_nonPerfecting_front_noLocking()
        {
            Expect.Call(jobDataSource.GetIJobInfo("jobName", "projectName")).Return(jobInfo);
            // With the last argument false, the lock is requested with false and IsLocked is never
            // read; the strict lock mock would reject that query.
            Expect.Call(jobLocker.Lock(jobInfo, false)).Return(jobLock);
            Expect.Call(resources.GetTranslatedString("{0}_{1}_Sheet{2}.html")).Return("filename_{0}_{1}_{2}");
            xmlBuilder.Initialize(84, true, 5, false);
            generator.GenerateReport("filename_projectName_jobName_5", "SheetReport", attributes, xmlBuilder.GetXmlReportElement, "xslFilespec", shower);
            Expect.Call(generator.ReportFileName).Return("reportFilename");
            jobLock.Dispose();

            ReplayAndVerify(() =>
                                {
                                    target.Generate(84, "jobName", "projectName", 5, false, true, false, attributes, "xslFilespec", shower, false);
                                    Assert.AreEqual("reportFilename", target.ReportFileName);
                                });
        }

        [Test]
        public void test_Generate_perfecting_front_locked()
        {
            Expect.Call(jobDataSource.GetIJobInfo("jobName", "projectName")).Return(jobInfo);
            Expect.Call(jobLocker.Lock(jobInfo, true)).Return(jobLock);
            Expect.Call(jobLock.IsLocked).Return(true);
            // Fifth argument true with sixth true selects the _Top template, whereas fifth false
            // picks the plain template.
            Expect.Call(resources.GetTranslatedString("{0}_{1}_Sheet{2}_Top.html")).Return("filename_{0}_{1}_{2}");
            xmlBuilder.Initialize(84, true, 5, false);
            generator.GenerateReport("filename_projectName_jobName_5", "SheetReport", attributes, xmlBuilder.GetXmlReportElement, "xslFilespec", shower);
            Expect.Call(generator.ReportFileName).Return("reportFilename");
            jobLock.Dispose();

            ReplayAndVerify(() =>
                                {
                                    target.Generate(84, "jobName", "projectName", 5, true, true, false, attributes, "xslFilespec", shower, true);
                                    Assert.AreEqual("reportFilename", target.ReportFileName);
                                });
        }

        [Test]
        public void test_Generate_perfecting_back_locked()
        {
            Expect.Call(jobDataSource.GetIJobInfo("jobName", "projectName")).Return(jobInfo);
            Expect.Call(jobLocker.Lock(jobInfo, true)).Return(jobLock);
            Expect.Call(jobLock.IsLocked).Return(true);
            // Fifth true with sixth false selects the _Bottom template, and false reaches
            // Initialize.
            Expect.Call(resources.GetTranslatedString("{0}_{1}_Sheet{2}_Bottom.html")).Return("filename_{0}_{1}_{2}");
            xmlBuilder.Initialize(84, false, 5, false);
            generator.GenerateReport("filename_projectName_jobName_5", "SheetReport", attributes, xmlBuilder.GetXmlReportElement, "xslFilespec", shower);
            Expect.Call(generator.ReportFileName).Return("reportFilename");
            jobLock.Dispose();

            ReplayAndVerify(() =>
                                {
                                    target.Generate(84, "jobName", "projectName", 5, true, false, false, attributes, "xslFilespec", shower, true);
                                    Assert.AreEqual("reportFilename", target.ReportFileName);
                                });
        }


        [Test]
        public void test_GenerateReport_lockingFails()
        {
            Expect.Call(jobDataSource.GetIJobInfo("jobName", "projectName")).Return(jobInfo);
            Expect.Call(jobLocker.Lock(jobInfo, true)).Return(jobLock);
            // When IsLocked is false, no template lookup or generation happens and ReportFileName
            // stays null, yet the lock is still disposed.
            Expect.Call(jobLock.IsLocked).Return(false);
            jobLock.Dispose();

            ReplayAndVerify(() =>
                                {
                                    target.Generate(84, "jobName", "projectName", 5, false, true, false, attributes, "xslFilespec", shower, true);
                                    Assert.IsNull(target.ReportFileName);
                                });
        }


        [Test]
        public void test_GenerateReport_generationThrows()
        {
            Expect.Call(jobDataSource.GetIJobInfo("jobName", "projectName")).Return(jobInfo);
            Expect.Call(jobLocker.Lock(jobInfo, true)).Return(jobLock);
            Expect.Call(jobLock.IsLocked).Return(true);
            Expect.Call(resources.GetTranslatedString("{0}_{1}_Sheet{2}.html")).Return("filename_{0}_{1}_{2}");
            xmlBuilder.Initialize(84, true, 5, false);
            var ex = new System.Exception();
            generator.GenerateReport("filename_projectName_jobName_5", "SheetReport", attributes, xmlBuilder.GetXmlReportElement, "xslFilespec", shower);
            // The exception from GenerateReport does not escape Generate; it goes to the shower's
            // popup, generator.ReportFileName is not read, and the target's ReportFileName stays
            // null.
            LastCall.Throw(ex);
            shower.PopupErrorMessageBox(ex);
            jobLock.Dispose();

            ReplayAndVerify(() =>
                                {
                                    target.Generate(84, "jobName", "projectName", 5, false, true, false, attributes, "xslFilespec", shower, true);
                                    Assert.IsNull(target.ReportFileName);
                                });
        }
    }
}
