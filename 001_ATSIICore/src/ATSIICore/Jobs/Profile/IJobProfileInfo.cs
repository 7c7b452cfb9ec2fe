using ATSIICore.Profiling;
using AlraLio.ColorEnumerations;

namespace ATSIICore.Jobs.Profile
{
    /// <summary>
    /// Provides profiling information for a job
    /// </summary>
    public interface IJobProfileInfo
    {
        /// <summary>
        /// Returns profiling target item for the job
        /// </summary>
        ProfilingTargetItem ProfilingTarget { get; set; }

        /// <summary>
        /// Returns profiling environment item for the job
        /// </summary>
        ProfilingEnvironmentItem ProfilingEnvironment { get; set; }

        /// <summary>
        /// Returns profiling options item for the job
        /// </summary>
        ProfilingOptionsItem ProfilingOptions{get; set;}

        /// <summary>
        /// Returns profiling option for Illumant Observer
        /// </summary>
        /// <returns>The profiling option for Illumant Observer</returns>
        EIllumObs GetIllumOBS();
    }
}
