/*
 * Model contract for calibration-tile replacement: it resets CurrentStep and moves it forward or
 * back, parses reference values from a file, then loads them and calibrates, with every outcome
 * reported through events.
 */
using AlraLio.Utility;

namespace InstrumentUtility.CalibrationTileReplacement
{
    public interface ICalibrationTileReplacementModel
    {
        event GenericEventHandler ParseCalReferenceValuesCompleteEvent;
        event GenericEventHandler LoadCalibrationTileFilesAndCalibrateCompleteEvent;
        event GenericEventHandler CalReferenceValuesLoadFailedEvent;
        event GenericEventHandler CalReferenceValuesParseFailedEvent;
        event GenericEventWithArgumentHandler<int> IncrementCalibrationProgressEvent;

        ECalibrationTileReplacement CurrentStep
        {
            get;
        }

        void InitializeProcedure();
        void IncrementStep();
        void DecrementStep();
        /// <summary>
        /// The method returns nothing, so parse success or failure can only be seen through the
        /// parse events.
        /// </summary>
        void ParseCalibrationTileValues(string xrcFilePath);
        /// <summary>
        /// Progress arrives as integers through IncrementCalibrationProgressEvent, and the end of
        /// the run through LoadCalibrationTileFilesAndCalibrateCompleteEvent.
        /// </summary>
        void LoadCalibrationTileValuesAndCalibrate();
    }
}
