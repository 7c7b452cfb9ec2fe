using AlraLio.ColorEnumerations;
using ATSIICore.Targets;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// Provides job information
    /// </summary>
    public interface IJobInfo : IJobInfoDB
    {
        /// <summary>
        /// Returns the current sheet side's standard type.
        /// </summary>
        ATSIICore.Targets.EStandardType CurrentSideStandardType { get; }

        /// <summary>
        /// Returns the calibration space type for the job.
        /// </summary>
        ECalSpaceType GetCalibrationSpaceType();
    }
}
