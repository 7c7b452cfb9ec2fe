using ATSIICore.Inks;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// Tracks the most recent ink well values and key status for a job.
    /// </summary>
    public interface IJobInkWellsTracker
    {
        /// <summary>
        /// Get the last known ink wells values for the job
        /// </summary>
        /// <returns>The last known ink wells values for the job</returns>
        InkWellsInterface GetInkWellsInterface();

        /// <summary>
        /// Set the last known ink wells values for the job
        /// </summary>
        /// <param name="newInkWells">The known ink wells for the job</param>
        void SetInkWellsInterface(InkWellsInterface newInkWells);

        /// <summary>
        /// Get the job's InkWellKeyStatusTracker
        /// </summary>
        /// <returns></returns>
        InkWellKeyStatusTracker GetInkWellKeyStatusTracker();
    }
}
