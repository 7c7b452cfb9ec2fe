/*
 * Four ordered white-calibration steps: Open (0), Aim (1), Calibrate (2) and Close (3).
 */
namespace InstrumentUtility.WhiteCalibration
{
    public enum EWhiteCalibrationStep
    {
        Open,
        Aim,
        Calibrate,
        Close
    }
}
