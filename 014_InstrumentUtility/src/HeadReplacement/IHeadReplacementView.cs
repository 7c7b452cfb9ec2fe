/*
 * View contract for the head-replacement wizard. Next, previous, exit, calibrate and reconnect
 * requests arrive as events. The presenter sets a write-only visibility or enable flag for each
 * action, shows one page per step plus a close-tile page, and drives an integer progress bar.
 */
using AlraLio.Utility;

namespace InstrumentUtility.HeadReplacement
{
    public interface IHeadReplacementView
    {
        event GenericEventHandler DoNextEvent;
        event GenericEventHandler DoPreviousEvent;
        event GenericEventHandler ExitProcedureEvent;
        event GenericEventHandler CalibrateNewHeadEvent;
        event GenericEventHandler ReconnectDeviceEvent;

        bool EnablePrevious
        {
            set;
        }

        bool EnableCalibrate
        {
            set;
        }

        bool EnableReconnect
        {
            set;
        }

        /// <summary>
        /// The ActionVisible flags decide which buttons appear and the Enable flags decide whether
        /// they respond. All of them are write-only, so the presenter cannot read them back.
        /// </summary>
        bool NextActionVisible
        {
            set;
        }

        bool ReconnectDeviceActionVisible
        {
            set;
        }

        bool ExitActionVisible
        {
            set;
        }

        bool CalibrateActionVisible
        {
            set;
        }

        /// <summary>
        /// The busy indicator is a separate write-only flag, set apart from the button flags.
        /// </summary>
        bool ShowBusyIndicator
        {
            set;
        }

        bool EnableNext
        {
            set;
        }

        bool EnableExit
        {
            set;
        }

        void CloseProcedure();
        void ShowWarningStep();
        void ShowUnplugDeviceStep();
        void ShowPushInPinsAndRotateStep();
        void ShowDisconnectFlexCableStep();
        void ShowPullOffOldHeadStep();
        void ShowPositionNewHeadStep();
        void ShowAttachNewHeadStep();
        void ShowPlugInFlexCableStep();
        void ShowLowerHeadAndVerifySnapStep();
        void ShowPlugInDeviceStep();
        void ShowOpenCalTileStep();
        void ShowPositionOnCalCrosshairStep();
        void ShowPerformHeadCalibrationStep();
        void ShowCloseCalibrationTileStep();

        /// <summary>
        /// Progress display: the visibility flag, an integer value, and separate reset and
        /// completed calls.
        /// </summary>
        bool ProgressVisible
        {
            set;
        }

        /// <summary>
        /// Takes an int, the same argument type that the model's
        /// IncrementHeadCalibrationProgressEvent carries.
        /// </summary>
        int ProgressBarValue
        {
            set;
        }

        void ResetProgressBar();
        void ProgressBarCompleted();
    }
}
