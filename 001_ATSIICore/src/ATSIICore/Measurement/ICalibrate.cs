using System;
using AlraLio.Utility;

namespace ATSIICore.Measurement
{
    /// <summary>
    /// Exposes calibration via a single inteface.
    /// </summary>
    public interface ICalibrate
    {
        /// <summary>
        /// Begin the calibration
        /// </summary>
        /// <returns>
        /// True if the calibration was a success
        /// </returns>
        bool SetupCalibration();

        /// <summary>
        /// Performs calibration
        /// </summary>
        /// <returns>
        /// True if the calibration was a success
        /// </returns>
        bool Calibrate();

        /// <summary>
        /// Returns the date the last calibration was preformed if greater than -1 hours.
        /// </summary>
        DateTime GetLastCalibratedTime();

        /// <summary>
        /// Raised when calibration succeeds.
        /// </summary>
        event GenericEventHandler CalibrationSucceeded;
    };
}
