/*
 * View contract for the lamp-replacement wizard. Next, previous, exit, calibrate and reconnect
 * requests arrive as events. The presenter sets write-only visibility and enable flags, shows one
 * page per step through twenty-two Show methods, and drives an integer progress bar.
 */
using AlraLio.Utility;

namespace InstrumentUtility.LampReplacement
{
    public interface ILampReplacementView
    {
        event GenericEventHandler DoNextEvent;
        event GenericEventHandler DoPreviousEvent;
        event GenericEventHandler ExitProcedureEvent;
        event GenericEventHandler CalibrateNewLampEvent;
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
        /// The ActionVisible flags decide which buttons appear, while EnablePrevious,
        /// EnableCalibrate and EnableReconnect decide whether those buttons respond. None of the
        /// flags can be read back.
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
        /// The busy indicator is its own write-only flag, set apart from the button flags.
        /// </summary>
        bool ShowBusyIndicator
        {
            set;
        }

        void CloseProcedure();
        void ShowWarningStep();
        void ShowUnplugDeviceStep();
        void ShowPushInPinsAndRotateStep();
        void ShowRemoveCoverScrewsStep();
        void ShowLowerHeadStep();
        void ShowRemoveCoverStep();
        void ShowDisconnectWireStep();
        void ShowRemoveRetainerRingStep();
        void ShowRemoveLampAssemblyStep();
        void ShowRemoveNewAssemblyCapStep();
        void ShowInsertNewLampAssemblyStep();
        void ShowAttachRetainerRingStep();
        void ShowConnectWireStep();
        void ShowPutCoverOnStep();
        void ShowAttachCoverScrewsStep();
        void ShowLowerHeadAndVerifySnapStep();
        void ShowPlugInDeviceStep();
        void ShowOpenCalTileStep();
        void ShowPositionHeadOnCrosshairStep();
        void ShowPerformNewLampCalibrationStep();
        void ShowProcedureCompletedStep();
        /// <summary>
        /// ShowRaiseHeadStep is declared last even though RaiseHead is step 14, so the order of the
        /// Show methods does not follow the step order.
        /// </summary>
        void ShowRaiseHeadStep();

        bool ProgressVisible
        {
            set;
        }

        /// <summary>
        /// Takes an int, the same argument type that the model's
        /// IncrementLampCalibrationProgressEvent carries.
        /// </summary>
        int ProgressBarValue
        {
            set;
        }

        void ResetProgressBar();
        void ProgressBarCompleted();
    }
}
