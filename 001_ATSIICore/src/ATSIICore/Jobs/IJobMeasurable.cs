namespace ATSIICore.Jobs
{
    /// <summary>
    /// Knows if a job has the ability to accept colorbar measurements made from the instrument
    /// </summary>
    public interface IJobMeasurable
    {
        /// <summary>
        /// Returns true if job can accept colorbar measurments
        /// </summary>
        /// <returns>True if job can accept colorbar measurements</returns>
        bool IsJobMeasurable();

        /// <summary>
        /// Returns true if job can accept profile measurements
        /// </summary>
        /// <returns>True if job can accept profile measurements</returns>
        bool IsProfileMeasurable();
    }
}
