/*
 * NUnit tests, using Rhino Mocks strict mocks, check that JobCurrentModeLoader sets the sheet
 * state it was built with as the job's current mode. A non-perfecting job gets one SetCurrentMode
 * call. A perfecting job gets one call for each side. The two fixtures repeat the same cases for
 * EMakeReady and EProduction.
 */
using ATSIICore.JobLoading;
using ATSIICore.Jobs;
using ATSIICore.Sheets;
using NUnit.Framework;
using Rhino.Mocks;
using AlraLio.Utility.Rhino;

namespace ATSIICore
{
    [TestFixture]
    public class TestJobCurrentModeLoader : MockTestClass
    {
        private JobCurrentModeLoader m_target;

        protected override void SetupImpl()
        {
            m_target = new JobCurrentModeLoader(ESheetState.EMakeReady);
        }
        
        [Test]
        public void SetsCurrentModeOfNonPerfectingJob()
        {
            Job job = Mocks.CreateMock<Job>();

            Expect.Call(job.IsPerfecting()).Return(false);
            // Called before replay, this records an expected call rather than setting anything.
            // The strict mock fails on any call that was not recorded.
            job.SetCurrentMode(ESheetState.EMakeReady);

            ReplayAndVerify(delegate
                                {
                                    m_target.LoadCurrentModeForAJob(job);
                                });
        }

        [Test]
        public void SetsCurrentModeOfPerfectingJob()
        {
            JobPerfecting job = Mocks.CreateMock<JobPerfecting>();

            Expect.Call(job.IsPerfecting()).Return(true);
            // Both sides, true and false, must receive the mode. A missing call fails
            // verification.
            job.SetCurrentMode(ESheetState.EMakeReady, true);
            job.SetCurrentMode(ESheetState.EMakeReady, false);

            ReplayAndVerify(delegate
                                {
                                    m_target.LoadCurrentModeForAJob(job);
                                });
        }
    }

    [TestFixture]
    public class TestJobCurrentModeLoaderProduction : MockTestClass
    {
        private JobCurrentModeLoader m_target;

        protected override void SetupImpl()
        {
            m_target = new JobCurrentModeLoader(ESheetState.EProduction);
        }

        [Test]
        public void SetsCurrentModeOfNonPerfectingJob()
        {
            Job job = Mocks.CreateMock<Job>();

            Expect.Call(job.IsPerfecting()).Return(false);
            // Same expectation as the make-ready fixture, now with the EProduction state passed to
            // the constructor.
            job.SetCurrentMode(ESheetState.EProduction);

            ReplayAndVerify(delegate
                                {
                                    m_target.LoadCurrentModeForAJob(job);
                                });
        }

        [Test]
        public void SetsCurrentModeOfPerfectingJob()
        {
            JobPerfecting job = Mocks.CreateMock<JobPerfecting>();

            Expect.Call(job.IsPerfecting()).Return(true);
            // For a perfecting job in production, both side-specific calls are required, just as
            // in the make-ready case.
            job.SetCurrentMode(ESheetState.EProduction, true);
            job.SetCurrentMode(ESheetState.EProduction, false);

            ReplayAndVerify(delegate
                                {
                                    m_target.LoadCurrentModeForAJob(job);
                                });
        }
    }
}
