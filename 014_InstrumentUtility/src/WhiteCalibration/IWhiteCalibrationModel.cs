/*
 * Model contract for white calibration: it resets and moves CurrentStep, runs PerformCalibration,
 * and signals completion or a failure message through events.
 */
using AlraLio.Utility;

namespace InstrumentUtility.WhiteCalibration
{
    public interface IWhiteCalibrationModel
    {
        event GenericEventHandler CalibrationCompleted;
        event GenericEventWithStringHandler CalibrationFailed;

        EWhiteCalibrationStep CurrentStep
        {
            get;
        }

        void InitializeProcedure();
        void DecrementStep();
        void IncrementStep();
        void PerformCalibration();
    }
}
