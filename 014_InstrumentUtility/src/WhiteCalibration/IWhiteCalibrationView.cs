/*
 * View contract for the white-calibration wizard: next, previous, calibrate and exit requests
 * arrive as events, write-only flags set visibility and enablement, and one Show method per step
 * selects the page.
 */
using AlraLio.Utility;

namespace InstrumentUtility.WhiteCalibration
{
    public interface IWhiteCalibrationView
    {
        event GenericEventHandler DoNextEvent;
        event GenericEventHandler DoPreviousEvent;
        event GenericEventHandler PerformCalibrationEvent;
        event GenericEventHandler ExitProcedureEvent;

        bool EnablePrevious
        {
            set;
        }

        bool EnableNext
        {
            set;
        }

        /// <summary>
        /// Calibration, exit and next each have a visibility flag, and calibration and next also
        /// have a separate enable flag.
        /// </summary>
        bool CalibrationActionVisible
        {
            set;
        }

        bool ExitActionVisible
        {
            set;
        }

        bool EnableCalibration
        {
            set;
        }

        /// <summary>
        /// The busy indicator is its own write-only flag, set apart from the button flags.
        /// </summary>
        bool ShowBusyIndicator
        {
            set;
        }

        bool NextActionVisible
        {
            set;
        }

        void ShowOpenCalibrationTileStep();
        void CloseWhiteCalibrationProcedure();
        void ShowAimReadHeadStep();
        void ShowPerformCalibrationStep();
        void ShowCloseCalibrationTileStep();
    }
}
