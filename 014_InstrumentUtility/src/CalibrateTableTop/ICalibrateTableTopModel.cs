/*
 * Model contract for table-top calibration: it exposes a read-only CurrentStep that IncrementStep
 * advances, and it offers a completion event and a failure event that carries a string.
 */
using AlraLio.Utility;

namespace InstrumentUtility.CalibrateTableTop
{
    public interface ICalibrateTableTopModel
    {
        ECalibrateTableTopStep CurrentStep
        {
            get;
        }

        void InitializeProcedure();
        void PerformCalibration();
        void IncrementStep();

        event GenericEventHandler CalibrationCompleted;
        event GenericEventWithStringHandler CalibrationFailed;
    }
}
