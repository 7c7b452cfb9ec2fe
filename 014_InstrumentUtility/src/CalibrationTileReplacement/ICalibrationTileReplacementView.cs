/*
 * View contract for the tile-replacement wizard. The next, previous, load, calibrate and exit
 * actions arrive as events. The presenter drives the screen through write-only show and enable
 * flags, one Show method per page, and a progress bar.
 */
using AlraLio.Utility;

namespace InstrumentUtility.CalibrationTileReplacement
{
    public interface ICalibrationTileReplacementView
    {
        event GenericEventHandler DoNextEvent;
        event GenericEventHandler DoPreviousEvent;
        event GenericEventHandler DoLoadNewCalReferenceValues;
        event GenericEventHandler DoExitEvent;
        event GenericEventHandler DoCalibrateEvent;

        bool EnablePrevious
        {
            set;
        }

        bool EnableNext
        {
            set;
        }

        bool EnableLoadCalReferenceValues
        {
            set;
        }

        /// <summary>
        /// Show flags set whether a button appears and the matching Enable flags set whether it
        /// responds. None of them can be read back, so the presenter has to keep its own copy of
        /// that state.
        /// </summary>
        bool ShowNext
        {
            set;
        }

        bool ShowLoad
        {
            set;
        }

        bool ShowCalibrate
        {
            set;
        }

        bool EnableCalibrate
        {
            set;
        }

        bool ShowExit
        {
            set;
        }

        bool EnableExit
        {
            set;
        }

        bool ShowBusyIndicator
        {
            set;
        }

        void ShowUnScrewOldTileStep();
        void ShowRemoveOldTileStep();
        void ShowInsertNewTileStep();
        void ShowScrewNewTileStep();
        void ShowLoadNewCalReferenceValuesStep();
        void CloseProcedure();
        void ShowInsertCDStep();
        void ShowOpenCalTileStep();
        void ShowPositionOnCalCrosshairStep();
        void ShowPerformCalibrationStep();
        void ShowCloseCalibrationTileStep();

        /// <summary>
        /// Progress display: ProgressVisible hides or shows the bar, ProgressBarValue sets its
        /// integer position, and the reset and completed calls set its start and end states.
        /// </summary>
        bool ProgressVisible
        {
            set;
        }

        /// <summary>
        /// Takes an int, the same argument type that the model's IncrementCalibrationProgressEvent
        /// carries.
        /// </summary>
        int ProgressBarValue
        {
            set;
        }

        void ResetProgressBar();
        void ProgressBarCompleted();
    }
}
