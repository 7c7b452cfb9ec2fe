/*
 * Ten ordered tile-replacement steps, from UnScrewOldTile (0) to Complete (9), numbered by their
 * declaration order.
 */
namespace InstrumentUtility.CalibrationTileReplacement
{
    public enum ECalibrationTileReplacement
    {
        UnScrewOldTile,
        RemoveOldTile,
        InsertNewTile,
        ScrewNewTile,
        InsertCD,
        LoadNewCalReferenceValues,
        OpenCalTile,
        PositionOnCalCrosshair,
        PerformCalibration,
        Complete
    }
}
