using AlraLio.ColorEnumerations;

namespace ATSIICore.Jobs
{
    /// <summary>
    /// Provides color settings information for a job
    /// </summary>
    public interface IJobColorSettings
    {
        /// <summary>
        /// Get the current job density status
        /// </summary>
        /// <returns>The current job density status</returns>
        EDensityStatus GetDensityStatus();

        /// <summary>
        /// Get the current job illumination observer
        /// </summary>
        /// <returns>The current job illumination observer</returns>
        EIllumObs GetIllumOBS();

        /// <summary>
        /// Get the current job calibration space type
        /// </summary>
        /// <returns>The current job calibration space type</returns>
        ECalSpaceType GetCalibrationSpaceType();
    }
}
