namespace ATSIICore.Jobs
{
    /// <summary>
    /// Provides perfecting information about a job
    /// </summary>
    public interface IPerfecting
    {
        /// <summary>
        /// Test if the job is a perfecting job
        /// </summary>
        /// <param name="iJobID">The system ID for the job</param>
        /// <returns>Test result</returns>
        bool IsJobPerfecting(int iJobID);
    }
}
