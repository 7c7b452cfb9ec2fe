namespace ATSIICore.Jobs
{
    /// <summary>
    /// Provides perfecting information about a job
    /// </summary>
    public interface IJobPerfectingType
    {
        /// <summary>
        /// Get the perfecting type of the job
        /// </summary>
        /// <returns>The perfecting type of the job</returns>
        EJobPerfectingType GetJobPerfectingType();
    }
}
