/*
 * View contract for table-top calibration: it raises calibrate and exit requests as events, takes
 * write-only busy and button flags, and shows the calibration page or the completed page before
 * closing.
 */
using AlraLio.Utility;

namespace InstrumentUtility.CalibrateTableTop
{
    public interface ICalibrateTableTopView
    {
        event GenericEventHandler DoCalibrationEvent;
        event GenericEventHandler DoExitProcedureEvent;

        bool ShowBusyIndicator
        {
            set;
        }

        bool CalibrateButtonEnabled
        {
            set;
        }

        void ShowCalibrationStep();
        void ShowCompletedStep();
        void CloseCalibrateTableTopProcedure();
    }
}
