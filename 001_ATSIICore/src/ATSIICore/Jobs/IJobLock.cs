using System;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// Represents a locked job
    /// </summary>
    public interface IJobLock : IDisposable
    {
        /// <summary>
        /// Unlocks the job.  Should be called when the job is not longer in use.
        /// It should also be safe to call this method even if the job is already unlocked.
        /// </summary>
        void Unlock();

        /// <summary>
        /// Returns wether the job is locked or not.  Calling IJobLock.Unlock or IDisposable.Dispose
        /// will result in IsLocked returning false.
        /// </summary>
        bool IsLocked { get; }
    };
}
