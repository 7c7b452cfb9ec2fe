/*
 * Three ordered cleaning steps: OpenCover (0), Clean (1) and CloseCover (2).
 */
namespace InstrumentUtility.CleanCalibrationTile
{
    public enum ECleanCalibrationTileStep
    {
        OpenCover,
        Clean,
        CloseCover
    }
}
