/*
 * Supplies the directory where calibration check output is written.
 */
namespace AlraLio.Utility
{
    public interface ICalibrationCheckDirectoryHelper
    {
        string GetCalibrationCheckOutputDirectory();
    }
}
