using System;

namespace ATSIICore.Jobs
{
	/// <summary>
	/// Releases the job lock when it is disposed.
	/// </summary>
	public class JobLock : IJobLock, IDisposable {
		
		private readonly IJobDataSource jobDataSource;

		/// <summary>
		/// The currently locked job
		/// </summary>
		private IJobInfoDB lockedJob;

		/// <summary>
		/// Creates a job lock for the given job.
		/// </summary>
		/// <param name="jobDataSource">The job data source</param>
		/// <param name="lockedJob">The locked job</param>
		public JobLock(IJobDataSource jobDataSource, IJobInfoDB lockedJob) {
			this.jobDataSource = jobDataSource;
			this.lockedJob = lockedJob;
		}

		/// <summary>
		/// Releases the job
		/// </summary>
		public void Dispose() {
			// Dispose only unlocks, so disposing twice or after Unlock does nothing more.
			Unlock();
		}

		/// <summary>
		/// Unlocks the job.
		/// </summary>
		public void Unlock() {
			if(IsLocked) {
				jobDataSource.UnlockJob(lockedJob);
				// Clearing the job after unlocking makes a second Unlock a no-op.
				lockedJob = null;
			}
		}

		/// <summary>
		/// When true, the job is locked; when false, the job is unlocked and this instance may be disposed.
		/// </summary>
		public bool IsLocked {
			get { return lockedJob != null; }
		}
	}
}
