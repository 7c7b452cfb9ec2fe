/*
 * Model contract that resets, advances and rewinds the current step of the calibration-tile
 * cleaning procedure.
 */
namespace InstrumentUtility.CleanCalibrationTile
{
    public interface ICleanCalibrationTileModel
    {
        void InitializeProcedure();

        ECleanCalibrationTileStep CurrentStep
        {
            get;
        }

        void IncrementStep();
        void DecrementStep();
    }
}
