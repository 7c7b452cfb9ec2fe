/*
 * Two-step table-top calibration sequence: Calibrate is 0 and Completed is 1.
 */
namespace InstrumentUtility.CalibrateTableTop
{
    public enum ECalibrateTableTopStep
    {
        Calibrate,
        Completed
    }
}
