namespace ATSIICore.Jobs
{
    /// <summary>
    /// Provides density information about a job
    /// </summary>
    public interface IJobDensityInformation
    {
        /// <summary>
        /// Returns whether a job is a density only job job
        /// </summary>
        bool DensityOnlyJob { get; }
    };
}
